using iTextSharp.text.pdf;
using ScreenOCR.Extension;
using ScreenOCR.Forms;
using ScreenOCR.Helper;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Telerik.WinControls.UI;
using Xunit;

namespace ScreenOCR.Tests
{
    public class RulesTests
    {
        [Fact]
        public void The_trial_refuses_the_21st_run()
        {
            // Starts from no stored count, so the trial has its full 20 runs.
            File.Delete(AccessToken.GetPath() + "\\Tc.dat");
            // Each of the 20 allowed runs is checked, then recorded with saveTc. The 21st check
            // below must then fail.
            for (int i = 0; i < 20; i++)
            {
                Assert.True(CoolOCR.GetTc());
                CoolOCR.saveTc();
            }
            Assert.False(CoolOCR.GetTc());
            // Status false makes the form go down the trial path.
            Settings.Default.Status = false;
            var form = Ui.Open(new Bitmap(40, 20), 0);
            // Posted, not invoked, because the click opens a modal message box that would block
            // the UI thread.
            Ui.Post(() => Ui.Field<RadButton>(form, "radButton1").PerformClick());
            Assert.Equal(Notify_NoTrial.tipContent(), Ui.CloseMessageBox());
            // A refused run must leave the button usable again.
            Assert.True(Ui.Do(() => Ui.Field<RadButton>(form, "radButton1").Enabled));
            // Unreadable contents are refused just like a used-up count.
            File.WriteAllText(AccessToken.GetPath() + "\\Tc.dat", "damaged");
            Assert.False(CoolOCR.GetTc());
            File.Delete(AccessToken.GetPath() + "\\Tc.dat");
        }

        [Fact]
        public void Licence_details_round_trip_and_a_damaged_file_is_refused()
        {
            WriteSubscription.ValidateUsrInfo("KEY-123", "user@mail.example", "pid-1", true);
            WriteSubscription.GetUsrInfo();
            Assert.True(WriteSubscription.usrInfoExist);
            Assert.Equal("user@mail.example", WriteSubscription.emailAddress);
            Assert.Equal("KEY-123", WriteSubscription.licenseKey);
            Assert.Equal("pid-1", WriteSubscription.productID);
            // The stored machineCode must equal GetMi on this machine.
            Assert.Equal(WriteSubscription.GetMi(), WriteSubscription.machineCode);

            string path = WriteSubscription.CoolConfig.usrInfoPath;
            char[] text = File.ReadAllText(path).ToCharArray();
            // Swaps the middle character for a different one, so the file always changes. 'A'
            // becomes 'B', and anything else becomes 'A'.
            text[text.Length / 2] = text[text.Length / 2] == 'A' ? 'B' : 'A';
            File.WriteAllText(path, new string(text));
            WriteSubscription.GetUsrInfo();
            Assert.False(WriteSubscription.usrInfoExist);
            // A missing file must be reported as absent, just like a damaged one.
            File.Delete(path);
            WriteSubscription.GetUsrInfo();
            Assert.False(WriteSubscription.usrInfoExist);
        }

        [Fact]
        public void Settings_that_keep_their_defaults_survive_a_save()
        {
            // Removes every stored user.config so the new Settings below can only read defaults.
            foreach (var file in Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).GetFiles("user.config", SearchOption.AllDirectories))
            {
                file.Delete();
            }
            // Saves with one value changed from its default. The untouched values must still read
            // back as defaults.
            new Settings { Status = false }.Save();
            var saved = new Settings();
            Assert.Equal("0", saved.OCRMode);
            Assert.Equal("en", saved.ReconLanguage);
            Assert.Equal(ImageFormat.Png, saved.SaveFormat);
            Assert.Equal(Settings.Default.CaptureAreaHotkey, saved.CaptureAreaHotkey);
            Assert.Equal(3, saved.FormCloseNotify);
        }

        [Fact]
        public void The_pdf_page_has_the_size_of_the_capture()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Appsettings.screenTempPath = Path.Combine(folder, "capture.png");
            new Bitmap(320, 200).Save(Appsettings.screenTempPath, ImageFormat.Png);
            Appsettings.imageWidth = 320;
            Appsettings.imageHeight = 200;
            Settings.Default.SavePDFDirectory = folder;
            new GeneratePDF().imagetoPDF();
            // The page size is expected to equal the capture's pixel size, 320 x 200.
            var page = new PdfReader(Directory.GetFiles(folder, "*.pdf")[0]).GetPageSize(1);
            Assert.Equal(320, page.Width);
            Assert.Equal(200, page.Height);
            // Settings.Default is shared by all tests, so the changed PDF folder is undone here.
            Settings.Default.Reset();
        }
    }
}
