/*
 * Shows a captured screenshot or a dropped image file, runs text recognition on it on a background
 * thread, and then shows, copies and optionally translates the result. Recognition starts from the
 * OCR button or automatically on the screenshot path through checkSubscriptionAndProcessOCR, and
 * from a single dropped file through checkSubscriptionAndProcessImageOCR. Settings.Default.OCRMode
 * picks the worker: "0" sends base64 text through OCRTransfer.GetText, and "1" sends JPEG bytes
 * through GetBaiduOCRText. Workers read the shared img, imageBase64, byData and uploadImagePath
 * fields, so these must be filled before the thread starts. Workers that finish without a reported
 * error call UpdateUIStatus, which posts every control change back through BeginInvoke, and then
 * CoolOCR.saveTc.
 */
using Microsoft.Win32;
using ScreenOCR.Helper;
using ScreenOCR.Mode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ScreenOCR.Forms
{
    public partial class PictureForm : Form
    {
        private AccessToken accessToken = null;
        private string uploadImagePath { get; set; }
        /// <summary>
        /// Supplies the endpoint, credentials and language pair for ProcessBaiDuTranslate and is
        /// passed to every GetBaiduOCRText call, so both features read the same settings object.
        /// </summary>
        private BaiduMode baiduMode = new BaiduMode();
        private string bai_accessToken;
        /// <summary>
        /// Image the current recognition run reads; it is set on the UI thread in StartProcessOCR,
        /// or on the worker thread in startBaiImageOCR, before GetByData encodes it.
        /// </summary>
        private Image img;
        /// <summary>
        /// Filled by StartProcessOCR before the mode "0" worker starts; startOCR sends it as it is
        /// rather than encoding img again.
        /// </summary>
        private string imageBase64;
        private string ResultJsonString = "";
        private string ResultTextString = "";
        /// <summary>
        /// JPEG bytes built by GetByData from img; both mode "1" workers send this array, so
        /// GetByData must run before GetBaiduOCRText.
        /// </summary>
        private byte[] byData;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage2;
        private Telerik.WinControls.UI.RadTextBox textBox;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private TabPage tabPage1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private PictureBox pictureBox1;
        private Telerik.WinControls.RoundRectShape roundRectShape1;
        private Telerik.WinControls.UI.RadButton radButton2;
        private TabPage tabPage3;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Panel panel1;
        private UserControl1 userControl11;
        private UserControl1 userControl12;
        private Label labelCopy;
        private ImageList imageList1;
        private Telerik.WinControls.UI.RadButton btnTranslate;

        /// <summary>
        /// functionNum 0 shows the passed screenshot and may start recognition at once; 1 opens the
        /// drag-and-drop tab and leaves the picture empty; any other value does neither.
        /// </summary>
        public PictureForm(Bitmap transferScreenshot, int functionNum)
        {
            InitializeComponent();
            accessToken = new AccessToken(baiduMode);
            screenLocation();
            if (functionNum == 0)
            {
                pictureBox1.Image = transferScreenshot;
            }
            if (functionNum == 1)
            {
                tabControl1.SelectedTab = tabPage3;
            }
            if (Settings.Default.AutomaticOCR && functionNum == 0)
            {
                checkSubscriptionAndProcessOCR();
            }
            // The UI culture is set before UpdatePictureFormLanguage so that its ResourceManager
            // lookups return strings for the chosen interface language.
            Thread.CurrentThread.CurrentUICulture = AppHelper.GetCultureInfo(AppHelper.GetLanguageName(Settings.Default.InterfaceLanguageIndex));
            UpdatePictureFormLanguage();
            Appsettings.TransLanValue = Settings.Default.TranslateLanguage;
            Appsettings.GoogleLanguageValue = Settings.Default.ReconLanguage;
            radButton1.Text = "OCR ("+ CurrentOCRLanguages() + ")";
        }
        /// <summary>
        /// Builds the button suffix from the active mode: "0" uses ReconLanguage, "1" uses
        /// BaiduReconLanguage, and any other mode gives an empty string. Example: mode "1" with
        /// BaiduReconLanguage "eng" makes the button read "OCR (Mode 2: eng)".
        /// </summary>
        private string CurrentOCRLanguages()
        {
            string ocrLanguages = "";
            var OCRMode = Settings.Default.OCRMode;
            if (OCRMode == "0")
            {
                ocrLanguages = "Mode 1: " + Settings.Default.ReconLanguage;
            }
            else if (OCRMode == "1")
            {
                ocrLanguages = "Mode 2: " + Settings.Default.BaiduReconLanguage;
            }
            return ocrLanguages;
        }
        private void CloseWindow()
        {
            this.Close();
        }
        private void UpdatePictureFormLanguage()
        {
            System.Resources.ResourceManager resource = new System.Resources.ResourceManager(typeof(PictureForm));
            UpdateLanguage(resource);
        }
        /// <summary>
        /// Tab pages are addressed by index, so the three keys must follow the designer order of
        /// the tabs; GetString returns null for a key the resources lack.
        /// </summary>
        private void UpdateLanguage(System.Resources.ResourceManager rm)
        {
            this.tabControl1.TabPages[0].Text = rm.GetString("tab_Screenshot");
            this.tabControl1.TabPages[1].Text = rm.GetString("tab_Image");
            this.tabControl1.TabPages[2].Text = rm.GetString("tab_Copytext");
            this.radLabel1.Text = rm.GetString("label_Tip");
            this.labelCopy.Text = rm.GetString("string_Copied");
            this.radButton2.Text = rm.GetString("button_Copy");
        }
        /// <summary>
        /// Places the form so that its current size fits into the bottom-right corner of the
        /// primary screen's working area. Example: a 1920x1040 working area and a 400x300 form give
        /// the location (1520, 740).
        /// </summary>
        private void screenLocation()
        {
            var limitX = Screen.PrimaryScreen.WorkingArea.Size.Width - this.Width;
            var limitY = Screen.PrimaryScreen.WorkingArea.Size.Height - this.Height;
            var curPoint = new Point(limitX, limitY);
            this.PointToScreen(curPoint);
            this.Location = curPoint;
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            checkSubscriptionAndProcessOCR();
        }

        /// <summary>
        /// A set Status skips the trial check. Otherwise CoolOCR.GetTc decides. The button stays
        /// disabled until UpdateUIStatus re-enables it.
        /// </summary>
        private void checkSubscriptionAndProcessOCR()
        {
            if (Settings.Default.Status)
            {
                radButton1.Enabled = false;
                StartProcessOCR();
            }
            else
            {
                if (CoolOCR.GetTc())
                {
                    radButton1.Enabled = false;
                    StartProcessOCR();
                }
                else
                {
                    MessageBox.Show(Notify_NoTrial.tipContent(), "Wrong", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    radButton1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread: it copies the shown picture into img, prepares the input that the
        /// chosen mode needs, and starts one background thread. The loader and button are restored
        /// here only when no thread is created; otherwise the worker restores them.
        /// </summary>
        private void StartProcessOCR()
        {
            if (pictureBox1.Image == null)
            {
                MessageBox.Show(UploadImageNull.tipContent(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                radButton1.Enabled = true;
                return;
            }
            img = pictureBox1.Image;
            userControl11.ShowLoad();
            Thread thread = null;
            if (Settings.Default.OCRMode == "0")
            {
                imageBase64 = Appsettings.base64Code(img);
                // Mode "0" starts only when AppHelper.Esquerda returns a positive value or the
                // product ID matches; otherwise the message is shown, thread stays null, and the
                // check below ends the call.
                if (AppHelper.Esquerda() > 0 || AppHelper.ProductID == "EasyScreenOCR")
                {
                    thread = new Thread(startOCR);
                }
                else
                    MessageBox.Show("Frequently used, please try again after a while or swtich to OCR Mode 2 Engine.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if (Settings.Default.OCRMode == "1")
            {
                 // byData must be built from img here, on the UI thread, because startBaiOCR only
                 // reads it.
                 GetByData();
                thread = new Thread(startBaiOCR);
            }
            if (thread == null)
            {
                userControl11.HideLoad();
                radButton1.Enabled = true;
                return;
            }
            // A background thread does not keep the process alive, so closing the application ends
            // a pending request.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Encodes img as JPEG into memory and copies the whole stream into byData; Position is
        /// reset because Save leaves it at the end of the stream. A null img throws.
        /// </summary>
        private void GetByData()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            img.Save(stream, ImageFormat.Jpeg);
            byData = new byte[stream.Length];
            stream.Position = 0; stream.Read(byData, 0, byData.Length); stream.Close();
        }
        /// <summary>
        /// Runs on the worker thread. No error is checked here, so whatever TextResult holds goes
        /// to UpdateUIStatus and saveTc is called.
        /// </summary>
        private void startBaiOCR()
        {
            if (img == null)
            {
                return;
            }
            OCRTransfer og = new OCRTransfer();
            og.GetBaiduOCRText(byData, baiduMode);
            UpdateUIStatus(og.TextResult);
            CoolOCR.saveTc();
        }
        /// <summary>
        /// Called from worker threads, so each control change is queued with BeginInvoke. The
        /// delegates run in the order they were posted: switch to the text tab, hide both loaders,
        /// fill the text, then copy it. The clipboard call is queued as well because it must run on
        /// the UI thread.
        /// </summary>
        private void UpdateUIStatus(string ResultedText)
        {
            Action action = delegate () { tabControl1.SelectedTab = tabPage2; };
            this.BeginInvoke(action);
            Action actionHide = delegate () { userControl11.HideLoad(); };
            this.BeginInvoke(actionHide);
            Action action2 = delegate () { textBox.Text = ResultedText; };
            this.BeginInvoke(action2);
            Action action3 = delegate () { userControl12.HideLoad(); };
            this.BeginInvoke(action3);
            // An empty result skips the clipboard and the copied label, so the clipboard keeps its
            // previous content.
            if (ResultedText != "")
            {
                // Reads textBox.Text rather than ResultedText; it holds the same value because
                // action2 was posted earlier and runs first.
                Action action4 = delegate () { Clipboard.SetDataObject(textBox.Text); };
                this.BeginInvoke(action4);
                Action action5 = delegate () { labelCopy.Visible = true; };
                this.BeginInvoke(action5);
            }
            Action action6 = delegate () { radButton1.Enabled = true; };
            this.BeginInvoke(action6);
        }

        private void rbJson_CheckedChanged(object sender, EventArgs e)
        {
            // The verbatim patterns remove the literal two-character sequences backslash-r and
            // backslash-n, not real line breaks.
            this.textBox.Text = ResultJsonString.Replace(@"\r", "").Replace(@"\n", "");
        }

        internal void startOCR()
        {
            if (img == null)
            {
                return;
            }
            OCRTransfer og = new OCRTransfer();
            // An empty language string is sent when GoogleLanguageValue is null.
            og.GetText(imageBase64, Appsettings.GoogleLanguageValue?.ToString() ?? "", Appsettings.ScreenString);
            // On error, UpdateUIStatus and CoolOCR.saveTc are both skipped; the loader and button
            // are put back.
            if (!string.IsNullOrEmpty(og.Error))
            {
                this.BeginInvoke((Action)delegate () { userControl11.HideLoad(); radButton1.Enabled = true; });
                // This MessageBox is shown from the worker thread, so it blocks that thread until
                // dismissed while the form stays responsive.
                MessageBox.Show($"ERROR: {og.Error}");
                return;
            }
            UpdateUIStatus(og.TextResult);
            CoolOCR.saveTc();
        }

        private void PictureForm_Load(object sender, EventArgs e)
        {
            TopMost = Settings.Default.StickTop;
            if (Settings.Default.Transparence)
            {
                // TransValue is a percentage string: "80" gives an Opacity of 0.8. A non-numeric
                // value makes double.Parse throw.
                Opacity = double.Parse(Settings.Default.TransValue) / 100;
            }
            panel1.BackgroundImage = AppHelper.BgImage_Drag(Settings.Default.InterfaceLanguageIndex);
        }

        private void PictureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Owner must be a MainForm or null; any other owner makes the cast throw. A null owner
            // fails only when the balloon branch is reached.
            MainForm mainForm = (MainForm)Owner;
            if (!Settings.Default.NoPopUp)
            {
                // FormCloseNotify counts the balloons still to show. Each close decrements and
                // saves it, so a stored 3 gives three balloons over three closes and then none.
                var remaining = Settings.Default.FormCloseNotify;
                if (remaining > 0)
                {
                    mainForm.notifyIcon.ShowBalloonTip(Notify_ClosePictureForm.tipShowMilliseconds, Notify_ClosePictureForm.tipTitle, Notify_ClosePictureForm.tipContent, Notify_ClosePictureForm.tipType);
                    remaining--;
                    Settings.Default.FormCloseNotify = remaining;
                    Settings.Default.Save();
                }
            }
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            if (textBox.Text != "")
            {
                Clipboard.SetDataObject(textBox.Text);
                // Replaces the localized text from UpdateLanguage with a fixed English string.
                labelCopy.Visible = true; labelCopy.Text = "Copied";
            }
        }

        private void panel1_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts every drop effect without checking the data; filtering happens in
            // panel1_DragDrop.
            e.Effect = DragDropEffects.All;
            panel1.BackgroundImage = AppHelper.BgImage_Drop(Settings.Default.InterfaceLanguageIndex);
        }

        private void panel1_DragLeave(object sender, EventArgs e)
        {
            panel1.BackgroundImage = AppHelper.BgImage_Drag(Settings.Default.InterfaceLanguageIndex);
        }

        /// <summary>
        /// Accepts exactly one existing file whose header passes IsPicture. No existing file only
        /// restores the panel; more than one file, or a file that fails the check, shows a message
        /// first. Missing paths are dropped before counting, so a drop of two paths with one
        /// missing counts as one.
        /// </summary>
        private void panel1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                List<string> imageFiles = new List<string>();
                foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    if (File.Exists(file))
                    {
                        imageFiles.Add(file);
                    }
                }
                if (imageFiles.Count == 0)
                {
                    panel1.BackgroundImage = AppHelper.BgImage_Drag(Settings.Default.InterfaceLanguageIndex);
                    return;
                }
                if (imageFiles.Count > 1)
                {
                    MessageBox.Show(UploadImageError.tipContent(), "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    panel1.BackgroundImage = AppHelper.BgImage_Drag(Settings.Default.InterfaceLanguageIndex);
                    return;
                }
                var isPic = IsPicture(imageFiles[0]);
                if (!isPic)
                {
                    MessageBox.Show(UploadImageFormatError.tipContent(), "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    panel1.BackgroundImage = AppHelper.BgImage_Drag(Settings.Default.InterfaceLanguageIndex);
                    return;
                }
                // The workers receive only this path and open the file themselves on their own
                // thread.
                uploadImagePath = imageFiles[0];
                this.checkSubscriptionAndProcessImageOCR();
                // Runs as soon as the worker starts, so the panel image resets without waiting for
                // the result.
                panel1.BackgroundImage = AppHelper.BgImage_Drag(Settings.Default.InterfaceLanguageIndex);
            }
        }

        /// <summary>
        /// Follows checkSubscriptionAndProcessOCR, but it never disables radButton1 and does not
        /// check pictureBox1, because its input is the path checked in panel1_DragDrop.
        /// </summary>
        private void checkSubscriptionAndProcessImageOCR()
        {
            if (Settings.Default.Status)
            {
                StartProcessImageOCR();
            }
            else
            {
                if (CoolOCR.GetTc())
                {
                    StartProcessImageOCR();
                }
                else
                {
                    MessageBox.Show(Notify_NoTrial.tipContent(), "Wrong", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    radButton1.Enabled = true;
                }
            }
        }
        /// <summary>
        /// No input is prepared here, unlike in StartProcessOCR; each worker loads uploadImagePath
        /// itself. userControl12 is the loader, and UpdateUIStatus hides it.
        /// </summary>
        private void StartProcessImageOCR()
        {
            userControl12.ShowLoad();
            Thread thread = null;
            if (Settings.Default.OCRMode == "0")
            {
                thread = new Thread(startImageOCR);
            }
            else if (Settings.Default.OCRMode == "1")
            {
                thread = new Thread(startBaiImageOCR);
            }
            thread.IsBackground = true;
            thread.Start();
        }

        internal void startBaiImageOCR()
        {
            // The file is loaded into the shared img field so that GetByData can encode it; the
            // loaded image is disposed once byData holds its bytes.
            Image upload = img = Image.FromFile(uploadImagePath);
            if (img == null)
            {
                return;
            }
            GetByData();
            upload.Dispose();
            OCRTransfer og = new OCRTransfer();
            og.GetBaiduOCRText(byData, baiduMode);
            UpdateUIStatus(og.TextResult);
            CoolOCR.saveTc();
        }
        internal void startImageOCR()
        {
            // The bitmap is disposed right after GetText, so the file is released before the UI is
            // updated.
            Bitmap img_Upload = new Bitmap(uploadImagePath);
            if (img_Upload == null)
            {
                return;
            }
            OCRTransfer og = new OCRTransfer();
            og.GetText(Appsettings.base64Code(img_Upload), Appsettings.GoogleLanguageValue?.ToString() ?? "", Appsettings.ScreenString);
            img_Upload.Dispose();
            if (!string.IsNullOrEmpty(og.Error))
            {
                // Only the image tab loader is hidden on error; radButton1 is left alone because
                // this path never disabled it.
                this.BeginInvoke((Action)delegate () { userControl12.HideLoad(); });
                MessageBox.Show($"ERROR: {og.Error}");
                return;
            }
            UpdateUIStatus(og.TextResult);
            CoolOCR.saveTc();
        }
        /// <summary>
        /// 判断文件是否真为图片
        /// </summary>
        bool IsPicture(string filePath)
        {
            try
            {
                using FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                BinaryReader read = new BinaryReader(file);
                string str = "";
                // Concatenates the decimal values of the first two bytes and compares that text
                // with three fixed strings. A read failure, including a file shorter than two
                // bytes, reaches the catch and returns false.
                byte reads = read.ReadByte();
                str = reads.ToString();
                reads = read.ReadByte();
                str += reads.ToString();
                read.Close();
                file.Close();
                if (((str == "255216") || (str == "6677") || (str == "13780")))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelCopy.Visible = false;
        }

        /// <summary>
        /// The await resumes on the UI thread, so the code after it can set controls directly. Both
        /// buttons stay disabled while the request runs, so they cannot be clicked again until it
        /// ends.
        /// </summary>
        private async void btnTranslate_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBox.Text))
            {
                radButton2.Enabled = false;
                btnTranslate.Enabled = false;
                labelCopy.Show();
                labelCopy.Text = "Translating";
                var translatedResult = "";
                try
                {
                    // If the request or parsing fails, the message is shown, the buttons come back
                    // and nothing is appended.
                    translatedResult = await ProcessBaiDuTranslate(textBox.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    radButton2.Enabled = true;
                    btnTranslate.Enabled = true;
                    labelCopy.Hide();
                    return;
                }
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(translatedResult);
                // The translation is appended below the recognized text instead of replacing it,
                // and AppendLine adds a trailing break. Example: "abc" with the translation "xyz"
                // becomes "abc\r\nxyz\r\n".
                textBox.Text = textBox.Text + "\r\n" + sb.ToString();
                radButton2.Enabled = true;
                btnTranslate.Enabled = true;
                labelCopy.Text = "Translated!";
            }
        }

        private async Task<string> ProcessBaiDuTranslate(string inputText)
        {
            // Builds a GET query from baiduMode fields: appid, from, to, the escaped text, a
            // random salt, and sign, which is the lowercase MD5 hex of APPID, text, salt and KEY.
            // The sign is computed over the raw text, while the URL carries the escaped text.
            string url = baiduMode.URL + "?appid=" + baiduMode.APPID + "&from=" + baiduMode.ORIGINALLAN + "&to=" + baiduMode.TARGETLAN +"&";
            url = url + "q=" + Uri.EscapeDataString(inputText);
            Random rd = new Random();
            string salt = "";
            // Each pass appends a number from 1 to 10, so the salt is 10 to 20 digits long; for
            // example, 3, 10 and 1 start it as "3101".
            for (int i = 0; i < 10; i++)
            {
                salt = salt + rd.Next(1, 11).ToString();
            }
            url = url + "&salt=" + salt;
            string sign = GetMd5Hash(baiduMode.APPID + inputText + salt + baiduMode.KEY).ToLower();
            url = url + "&sign=" + sign;
            using HttpClient client = new HttpClient();
            var content = await client.GetStringAsync(url);
            var transText = "";
            // Joins every dst without separators. A failed request throws from GetStringAsync, and
            // a missing trans_result throws inside foreach; btnTranslate_Click catches both and
            // shows the message.
            foreach (var item in Newtonsoft.Json.JsonConvert.DeserializeObject<TranslateJson>(content).trans_result)
            {
                transText = transText + item.dst;
            }
            return transText;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of input and writes each of the 16 bytes with "x2", which gives
        /// 32 lowercase hex characters; a null input returns null.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            if (input == null)
            {
                return null;
            }
            var md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the DataGridView form modally, passing it the current text.
            DataGridView dataGridView = new DataGridView(textBox.Text);
            dataGridView.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Holds two callback fields, typed by nested delegates that take no arguments and return
    /// nothing.
    /// </summary>
    class ProcessOCR
    {
        internal delegate void UpdateUI();
        internal UpdateUI UpdateUIDelegate;
        internal delegate void AccomplishTask();
        internal AccomplishTask TaskCallBack;
    }
}
