using Microsoft.Win32;
using ScreenOCR.Forms;
using ScreenOCR.Helper;
using Shortcut;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace ScreenOCR.Tests
{
    public class FormsTests
    {
        [Fact]
        public void PictureForm_shows_its_texts_in_the_interface_language()
        {
            // This must be set before the form opens, because the German texts asserted below are
            // what index 4 gives.
            Settings.Default.InterfaceLanguageIndex = 4;
            var form = Ui.Open(new Bitmap(40, 20), 0);
            var tabs = Ui.Do(() =>
            {
                var control = Ui.Field<TabControl>(form, "tabControl1");
                var texts = control.TabPages[0].Text + "|" + control.TabPages[1].Text + "|" + control.TabPages[2].Text;
                form.Close();
                return texts;
            });
            // Reset before the assert, so a failure does not leave the language set for later
            // tests.
            Settings.Default.Reset();
            Assert.Equal("Bildschirmfoto|Bild|Text kopieren", tabs);
        }

        [Fact]
        public void Preferences_save_what_was_changed_and_start_with_windows()
        {
            // Start from defaults, so that Google OCR is the checked engine.
            Settings.Default.Reset();
            bool raised = false;
            Ui.Do(() =>
            {
                var form = new PreferencesForm();
                form.changeLanguage += () => raised = true;
                form.Show();
                Application.DoEvents();
                Assert.True(Ui.Field<RadRadioButton>(form, "radioGoogleOCR").IsChecked);
                Ui.Field<RadCheckBox>(form, "checkBoxStartWithWindows").IsChecked = true;
                Ui.Field<RadDropDownList>(form, "languageIndex").SelectedIndex = 4;
                Ui.Field<RadRadioButton>(form, "radioBaiOCR").IsChecked = true;
                Ui.Field<RadDropDownList>(form, "translateLanguage").SelectedValue = "spa";
                Ui.Field<ComboBox>(form, "comboBoxSaveFormat").SelectedItem = "Jpeg";
                form.Close();
            });
            // Wait for the form's language event before reading, since a fresh Settings instance
            // reads the stored values rather than Default's.
            Ui.WaitFor(() => raised);
            var saved = new Settings();
            Assert.Equal(4, saved.InterfaceLanguageIndex);
            // Choosing radioBaiOCR is stored as OCRMode "1".
            Assert.Equal("1", saved.OCRMode);
            Assert.Equal("spa", saved.TranslateLanguage);
            Assert.Equal(ImageFormat.Jpeg, saved.SaveFormat);
            // The hotkey was not touched, so the default Ctrl+Alt+A is what is saved.
            Assert.Equal(new Hotkey(Modifiers.Control | Modifiers.Alt, Keys.A), saved.CaptureAreaHotkey);
            using (var run = Registry.CurrentUser.OpenSubKey(Installer.Path))
            {
                Assert.NotNull(run.GetValue(System.AppDomain.CurrentDomain.FriendlyName));
            }
            // This removes the Run entry the checkbox made, so the test leaves no startup entry
            // behind.
            Installer.Uninstall();
            Assert.False(Installer.Installed);
            Settings.Default.Reset();
        }
    }
}
