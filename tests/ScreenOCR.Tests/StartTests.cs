/*
 * Drives the program's MainForm on the shared UI thread through the Ui helpers. The tests set
 * Settings, press real keys with xdotool, and reach private fields and handlers by reflection.
 * Each test starts from reset settings and leaves only MainForm open. Tests that change startup
 * settings restart MainForm so that its startup code reads them.
 */
using iTextSharp.text.pdf;
using ScreenOCR.AutoUpdate;
using ScreenOCR.Extension;
using ScreenOCR.Forms;
using ScreenOCR.Helper;
using Shortcut;
using Shortcut.Forms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace ScreenOCR.Tests
{
    /// <summary>
    /// The start, the menu and the capture, through MainForm as Program starts it.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with default settings
        /// saved to disk.
        /// </summary>
        public StartTests()
        {
            Settings.Default.Reset();
            Settings.Default.Save();
        }

        public void Dispose()
        {
            // MainForm stays open so that later tests reuse it; every other form the test opened
            // is closed.
            Ui.Do(() => Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList().ForEach(f => f.Close()));
        }

        private static void Menu(string item)
        {
            var menu = Ui.Field<ToolStripMenuItem>(Ui.MainForm, item);
            // Post is used instead of Do because the click may open a modal dialog, which would
            // hold a blocking Invoke until the dialog closed.
            Ui.Post(() => menu.PerformClick());
        }

        /// <summary>Drags over the capture overlay, as the mouse does.</summary>
        private static void Drag(int x1, int y1, int x2, int y2)
        {
            // Waits for the overlay that the hotkey or menu opened before sending it events.
            var overlay = Ui.Open<CaptureForm>();
            Ui.Do(() =>
            {
                Ui.Call(overlay, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
                // The move passes through the midpoint; for a drag from (300,300) to (400,360)
                // that is (350,330).
                Ui.Call(overlay, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (x1 + x2) / 2, (y1 + y2) / 2, 0));
                Ui.Call(overlay, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x2, y2, 0));
            });
        }

        /// <summary>
        /// WaitForExit makes sure the key press has been sent before the test goes on; this needs
        /// xdotool and an X display.
        /// </summary>
        private static void Xdotool(string keys) => Process.Start("xdotool", "key " + keys).WaitForExit();

        [Fact]
        public void The_start_shows_the_welcome_and_gives_back_the_daily_quota()
        {
            // The quota is set to 2, the last reset two days back, and Status true, so the
            // restarted MainForm should refill the quota to 50, stamp the time as now and clear
            // Status.
            Settings.Default.Esquerda = 2;
            Settings.Default.Tempo = DateTime.Now.AddDays(-2);
            Settings.Default.Status = true;
            Settings.Default.Save();
            Ui.Restart();
            Ui.Balloon(Notify_Begin.tipContent());
            Assert.Equal(50, Settings.Default.Esquerda);
            Assert.True(DateTime.Now - Settings.Default.Tempo < TimeSpan.FromMinutes(1));
            Assert.False(Settings.Default.Status);
            Assert.Equal("local-vision-key", Appsettings.ScreenString);
        }

        [Fact]
        public void The_hotkey_and_a_drag_open_PictureForm_on_exactly_that_area()
        {
            Assert.NotNull(Ui.MainForm);
            // A red borderless 100x60 form at (300,300) gives a known area, and the sleep lets it
            // paint.
            Ui.Do(() => new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(300, 300, 100, 60), BackColor = Color.Red }.Show());
            System.Threading.Thread.Sleep(500);
            Xdotool("ctrl+alt+a");
            // The drag covers exactly the red form, so the capture should be 100x60 with red at
            // (0,0) and at (99,59).
            Drag(300, 300, 400, 360);
            var image = (Bitmap)Ui.Do(() => Ui.Field<PictureBox>(Ui.Open<PictureForm>(), "pictureBox1").Image);
            Assert.Equal(new Size(100, 60), image.Size);
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(99, 59).ToArgb());
        }

        [Fact]
        public void A_capture_is_saved_as_image_and_pdf()
        {
            // A fresh random folder means Single() sees only this test's files and fails if there
            // are none or several.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Settings.Default.SaveImage = true;
            Settings.Default.SaveFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
            Settings.Default.SaveDirectory = folder;
            Settings.Default.SavePDF = true;
            Settings.Default.SavePDFDirectory = folder;
            Menu("menuCapture");
            // A drag from (10,20) to (130,100) gives a 120x80 area.
            Drag(10, 20, 130, 100);
            // Waiting for PictureForm gives the saving time to finish before the files are read.
            Ui.Open<PictureForm>();
            Assert.Equal(new Size(120, 80), Image.FromFile(Directory.GetFiles(folder, "*.jpeg").Single()).Size);
            var page = new PdfReader(Directory.GetFiles(folder, "*.pdf").Single()).GetPageSize(1);
            // The PDF page size, in points, must equal the capture's pixel size.
            Assert.Equal(new SizeF(120, 80), new SizeF(page.Width, page.Height));
        }

        [Fact]
        public void A_click_without_a_drag_is_an_invalid_screenshot_and_Esc_cancels()
        {
            Menu("menuCapture");
            // A drag of zero size.
            Drag(50, 50, 50, 50);
            Ui.Balloon(ScreenInvalid.tipContent());
            Menu("menuCapture");
            var overlay = Ui.Open<CaptureForm>();
            Ui.Do(() => Ui.Call(overlay, "OnKeyDown", new KeyEventArgs(Keys.Escape)));
            Ui.WaitFor(() => !Application.OpenForms.OfType<CaptureForm>().Any());
            Assert.Empty(Ui.Do(() => Application.OpenForms.OfType<PictureForm>().ToList()));
        }

        [Fact]
        public void Preferences_in_German_relabel_the_menu_and_bind_the_new_hotkey()
        {
            Menu("menuPreferences");
            var preferences = Ui.Open<PreferencesForm>();
            Ui.Do(() =>
            {
                // Index 4 of the language list is expected to be German, which the "Beenden" label
                // checks.
                Ui.Field<RadDropDownList>(preferences, "languageIndex").SelectedIndex = 4;
                Ui.Field<HotkeyTextBox>(preferences, "hotkeyTextBoxCaptureArea").Hotkey = new Hotkey(Modifiers.Control | Modifiers.Alt, Keys.S);
                preferences.Close();
            });
            var menuExit = Ui.Field<ToolStripMenuItem>(Ui.MainForm, "menuExit");
            Ui.WaitFor(() => menuExit.Text == "Beenden");
            // CaptureForm opening after the new keys shows the hotkey was rebound; Ui.Open fails
            // after its 60 second timeout otherwise.
            Xdotool("ctrl+alt+s");
            Ui.Open<CaptureForm>();
        }

        [Fact]
        public void Upload_image_opens_the_image_tab()
        {
            Menu("menuUpload");
            var form = Ui.Open<PictureForm>();
            Assert.Equal("tabPage3", Ui.Do(() => Ui.Field<TabControl>(form, "tabControl1").SelectedTab.Name));
        }

        [Fact]
        public void Activation_is_refused_without_a_licence_server()
        {
            // Deleting the stored user info makes the activation start unlicensed.
            File.Delete(WriteSubscription.CoolConfig.usrInfoPath);
            Menu("menuActivate");
            var form = Ui.Open<ActivateForm>();
            Ui.Post(() => Ui.Field<Button>(form, "buttonActivate").PerformClick());
            Assert.StartsWith("An error occured. Could not activate the license: ", Ui.CloseMessageBox());
            Assert.False(Settings.Default.Status);
            // A failed activation must leave Status false and create no user info file.
            Assert.False(File.Exists(WriteSubscription.CoolConfig.usrInfoPath));
        }

        [Fact]
        public void A_newer_version_in_the_update_information_asks_to_update()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8791/");
            listener.Start();
            Task.Run(() =>
            {
                var context = listener.GetContext();
                using (var writer = new StreamWriter(context.Response.OutputStream))
                {
                    writer.Write("ScreenOCR\n99.0.0.0\n");
                }
            });
            // The private static downloadsurl is pointed at the local server before the restart
            // and put back afterwards, so later tests see the original address.
            var url = typeof(updateInformation).GetField("downloadsurl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object address = url.GetValue(null);
            url.SetValue(null, "http://127.0.0.1:8791/");
            Ui.Restart();
            Assert.Equal(LangHelper.FindNewVersion(0), Ui.CloseMessageBox());
            url.SetValue(null, address);
            listener.Stop();
            Assert.NotNull(Ui.MainForm);
        }

        [Fact]
        public void Closing_PictureForm_reminds_as_often_as_FormCloseNotify_says()
        {
            // With one reminder left, closing PictureForm should show the balloon once and count
            // down to 0.
            Settings.Default.FormCloseNotify = 1;
            Ui.Do(() => Ui.Open(new Bitmap(20, 20), 0).Close());
            Ui.Balloon(Notify_ClosePictureForm.tipContent);
            Assert.Equal(0, Settings.Default.FormCloseNotify);
        }
    }
}
