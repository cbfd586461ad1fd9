using ScreenOCR.Forms;
using ScreenOCR.Helper;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace ScreenOCR.Tests
{
    /// <summary>
    /// PictureForm's jobs, opened as MainForm opens it, against the stand-in service.
    /// </summary>
    public class OcrTests : IDisposable
    {
        /// <summary>
        /// This file counts trial runs, and a missing file counts as zero runs.
        /// </summary>
        private static readonly string TrialFile = AccessToken.GetPath() + "\\Tc.dat";

        /// <summary>
        /// Every test starts with the service up, default settings, no trial file, no saved token
        /// and an empty clipboard.
        /// </summary>
        public OcrTests()
        {
            Service.Start();
            Settings.Default.Reset();
            File.Delete(TrialFile);
            File.Delete(AccessToken.baiduTokenFilePath);
            Ui.Do(() => Clipboard.Clear());
        }

        public void Dispose()
        {
            // Close any PictureForms left open, so the next test finds none of them.
            Ui.Do(() => { foreach (var form in Application.OpenForms.OfType<PictureForm>().ToList()) form.Close(); });
            Service.Start();
        }

        internal static Bitmap TextImage(string text)
        {
            var image = new Bitmap(520, 110);
            using (var graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.White);
                graphics.DrawString(text, new Font(FontFamily.GenericSansSerif, 40), Brushes.Black, 10, 20);
            }
            return image;
        }

        /// <summary>
        /// The click is posted rather than awaited, so a message box it opens leaves the test free
        /// to close it with Ui.CloseMessageBox.
        /// </summary>
        private static void Click(PictureForm form, string button) => Ui.Post(() => Ui.Field<RadButton>(form, button).PerformClick());

        private static string Result(PictureForm form)
        {
            // A run is over when radButton1 is enabled again and the box has text, so callers
            // clear the box first to avoid taking an old result.
            Ui.WaitFor(() => Ui.Field<RadButton>(form, "radButton1").Enabled && Ui.Field<RadTextBox>(form, "textBox").Text != "");
            return Ui.Do(() => Ui.Field<RadTextBox>(form, "textBox").Text);
        }

        private static int TrialCount() => File.Exists(TrialFile) ? int.Parse(File.ReadAllText(TrialFile)) : 0;

        /// <summary>
        /// This calls the drop handler directly with a FileDrop object, because no real drag can be
        /// made here.
        /// </summary>
        private static void Drop(PictureForm form, params string[] files) => Ui.Post(() => Ui.Call(form, "panel1_DragDrop", form,
            new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));

        [Fact]
        public void Screenshot_OCR_in_mode_1_copies_the_text_and_counts_the_run()
        {
            var form = Ui.Open(TextImage("Hello World"), 0);
            Click(form, "radButton1");
            Assert.Equal("Hello World", Result(form).Trim());
            Ui.WaitFor(() => Ui.Field<Label>(form, "labelCopy").Visible);
            Assert.Equal("Hello World", Ui.Do(() => Clipboard.GetText()).Trim());
            Assert.Equal(Ui.Field<TabPage>(form, "tabPage2"), Ui.Do(() => Ui.Field<TabControl>(form, "tabControl1").SelectedTab));
            Ui.WaitFor(() => TrialCount() == 1);
            Assert.Equal(49, Settings.Default.Esquerda);
        }

        [Fact]
        public void Screenshot_OCR_in_mode_2_fetches_the_token_once()
        {
            // OCRMode "1" is what these tests call mode 2, and the default is mode 1.
            Settings.Default.OCRMode = "1";
            var form = Ui.Open(TextImage("Hello World"), 0);
            Click(form, "radButton1");
            Assert.Equal("Hello World", Result(form));
            Ui.WaitFor(() => TrialCount() == 1);
            // The first run saved this token, and the second must reuse it, so the file is
            // unchanged afterwards.
            string token = File.ReadAllText(AccessToken.baiduTokenFilePath);
            Ui.Do(() =>
            {
                Ui.Field<RadTextBox>(form, "textBox").Text = "";
                // The first run switched the form to tabPage2, so this goes back to the first tab
                // it stood on before.
                Ui.Field<TabControl>(form, "tabControl1").SelectedIndex = 0;
            });
            Click(form, "radButton1");
            Assert.Equal("Hello World", Result(form));
            Assert.Equal(token, File.ReadAllText(AccessToken.baiduTokenFilePath));
            Assert.Equal(50, Settings.Default.Esquerda);
        }

        [Fact]
        public void Automatic_OCR_runs_when_the_capture_opens()
        {
            Settings.Default.AutomaticOCR = true;
            Assert.Equal("Hello World", Result(Ui.Open(TextImage("Hello World"), 0)).Trim());
        }

        [Fact]
        public void A_dropped_image_is_read_in_both_modes_and_wrong_drops_start_no_run()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string image = Path.Combine(folder, "text.png"), text = Path.Combine(folder, "text.txt");
            TextImage("Hello World").Save(image, ImageFormat.Png);
            File.WriteAllText(text, "Hello World");
            // Opened without an image, the form starts on tabPage3, where files are dropped.
            var form = Ui.Open(null, 1);
            Assert.Equal(Ui.Field<TabPage>(form, "tabPage3"), Ui.Do(() => Ui.Field<TabControl>(form, "tabControl1").SelectedTab));
            // Two files give UploadImageError and a text file alone gives the format error, and
            // neither starts a counted run.
            Drop(form, image, text);
            Assert.Equal(UploadImageError.tipContent(), Ui.CloseMessageBox());
            Drop(form, text);
            Assert.Equal(UploadImageFormatError.tipContent(), Ui.CloseMessageBox());
            Assert.Equal(0, TrialCount());
            foreach (string mode in new[] { "0", "1" })
            {
                Settings.Default.OCRMode = mode;
                Ui.Do(() => Ui.Field<RadTextBox>(form, "textBox").Text = "");
                Drop(form, image);
                Assert.Equal("Hello World", Result(form).Trim());
            }
            // Each mode adds one counted run, and the wrong drops added none.
            Ui.WaitFor(() => TrialCount() == 2);
        }

        [Fact]
        public void Copy_and_translate_work_on_the_result()
        {
            Settings.Default.TranslateLanguage = "spa";
            var form = Ui.Open(TextImage("Hello"), 1);
            Ui.Do(() =>
            {
                Appsettings.TransLanValue = "spa";
                Ui.Field<TabControl>(form, "tabControl1").SelectedTab = Ui.Field<TabPage>(form, "tabPage2");
                Ui.Field<RadTextBox>(form, "textBox").Text = "Good morning\r\nThe dog is in the house";
            });
            Click(form, "radButton2");
            Ui.WaitFor(() => Clipboard.GetText().Replace("\r", "") == "Good morning\nThe dog is in the house");
            Click(form, "btnTranslate");
            Ui.WaitFor(() => Ui.Field<Label>(form, "labelCopy").Text == "Translated!");
            Assert.Contains("perro", Ui.Do(() => Ui.Field<RadTextBox>(form, "textBox").Text));
        }

        [Fact]
        public void The_table_shows_a_row_for_each_line()
        {
            var form = Ui.Open(null, 1);
            Ui.Do(() =>
            {
                Ui.Field<TabControl>(form, "tabControl1").SelectedTab = Ui.Field<TabPage>(form, "tabPage2");
                Ui.Field<RadTextBox>(form, "textBox").Text = "a\r\nb\r\nc";
            });
            Click(form, "button1");
            Forms.DataGridView table = null;
            Ui.WaitFor(() => (table = Application.OpenForms.OfType<Forms.DataGridView>().FirstOrDefault()) != null);
            Assert.Equal(new[] { "a", "b", "c" }, Ui.Do(() => table.grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray()));
            Ui.Do(() => table.Close());
        }

        [Fact]
        public void Without_the_service_mode_1_shows_the_error_and_mode_2_logs_it()
        {
            // The service is stopped for this test only, and Dispose starts it again.
            Service.Stop();
            var form = Ui.Open(TextImage("Hello"), 0);
            Click(form, "radButton1");
            Assert.Equal("ERROR: " + RequestFailed.tipContent(), Ui.CloseMessageBox());
            // Wait until the run has ended, with userControl11 hidden, before starting the next
            // one.
            Ui.WaitFor(() => Ui.Field<RadButton>(form, "radButton1").Enabled && !Ui.Field<UserControl1>(form, "userControl11").Visible);

            string image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            TextImage("Hello").Save(image, ImageFormat.Png);
            var dropForm = Ui.Open(null, 1);
            Drop(dropForm, image);
            Assert.Equal("ERROR: " + RequestFailed.tipContent(), Ui.CloseMessageBox());
            Ui.WaitFor(() => !Ui.Field<UserControl1>(dropForm, "userControl12").Visible && Ui.Field<RadButton>(form, "radButton1").Enabled);

            // Without a token file, the token request's own error is the one logged.
            Settings.Default.OCRMode = "1";
            // The log is one file per day, and only text written after this length is checked.
            string log = LogHelper.FilePath + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            int logged = File.ReadAllText(log).Length;
            Click(form, "radButton1");
            Assert.Contains("WebException", Ui.CloseMessageBox());
            // A failed run still counts as a trial.
            Ui.WaitFor(() => TrialCount() == 1 && Ui.Field<RadButton>(form, "radButton1").Enabled);
            Assert.Contains("System.Net.WebException: ", File.ReadAllText(log).Substring(logged));

            // This token expires 600 seconds from now, so no token request is made and the OCR
            // request itself is what fails.
            File.WriteAllLines(AccessToken.baiduTokenFilePath, new[] { "token", (AccessToken.CurrentTime2Second() + 600).ToString() });
            Ui.Do(() => Ui.Field<TabControl>(form, "tabControl1").SelectedIndex = 0);
            Click(form, "radButton1");
            Ui.WaitFor(() => TrialCount() == 2);
            Ui.WaitFor(() => Ui.Field<RadButton>(form, "radButton1").Enabled);
            // A failed run leaves the text box empty.
            Assert.Equal("", Ui.Do(() => Ui.Field<RadTextBox>(form, "textBox").Text));
            Assert.Contains("WebException", File.ReadAllText(log));
        }
    }
}
