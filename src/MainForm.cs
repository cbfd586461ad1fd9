using ScreenOCR.AutoUpdate;
using ScreenOCR.Extension;
using ScreenOCR.Forms;
using ScreenOCR.Helper;
using Shortcut;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Net.NetworkInformation;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace ScreenOCR
{
    /// <summary>
    /// The hidden main window: it lives in the notification area, and its menu and the capture
    /// hotkey start every job.
    /// </summary>
    public class MainForm : Form
    {
        internal NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuCapture;
        private ToolStripMenuItem menuUpload;
        private ToolStripMenuItem menuPreferences;
        private ToolStripMenuItem menuActivate;
        private ToolStripMenuItem menuExit;
        private readonly HotkeyBinder hotkeyBinder = new HotkeyBinder();
        private Hotkey boundHotkey;

        public MainForm()
        {
            InitializeComponent();
            UpdateMainFormLanguage();
            Appsettings.GoogleLanguageValue = Settings.Default.ReconLanguage;
            Appsettings.BaiduLanguageValue = Settings.Default.BaiduReconLanguage;
            Appsettings.TransLanValue = Settings.Default.TranslateLanguage;
            Appsettings.ScreenString = ConfigurationManager.AppSettings["VisionApiKey"];
            Appsettings.screenTempPath = Path.GetTempPath() + "ScreenOCR_capture.png";
            if (AppHelper.GetTimeSpan())
            {
                Settings.Default.Esquerda = int.Parse((string)Settings.Default.Properties["Esquerda"].DefaultValue);
                Settings.Default.Tempo = DateTime.Now;
            }
            WriteSubscription.GetUsrInfo();
            if (WriteSubscription.usrInfoExist)
            {
                AppHelper.ProductID = WriteSubscription.productID;
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    notifyIcon.ShowBalloonTip(NoNetwork.tipShowMilliseconds, NoNetwork.tipTitle, NoNetwork.tipContent(), NoNetwork.tipType);
                }
                else
                {
                    Settings.Default.Status = LibTest.Reg(WriteSubscription.licenseKey, WriteSubscription.emailAddress, "check", AppHelper.ProductID);
                }
            }
            else
            {
                Settings.Default.Status = false;
            }
            Settings.Default.Save();
            if (!Settings.Default.NoPopUp)
            {
                notifyIcon.ShowBalloonTip(Notify_Begin.tipShowMilliseconds, Notify_Begin.tipTitle, Notify_Begin.tipContent(), Notify_Begin.tipType);
            }
            if (AutoUpdated.CheckForUpdate())
            {
                if (File.Exists(updateConfig.updater))
                {
                    Process.Start(updateConfig.updater);
                    Environment.Exit(0);
                }
                MessageBox.Show("The updater " + updateConfig.updater + " is missing.", "Update Check", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            BindCaptureHotkey();
        }

        /// <summary>
        /// Keeps the main window hidden; only the notification icon shows.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            base.SetVisibleCore(false);
        }

        private void UpdateMainFormLanguage()
        {
            Thread.CurrentThread.CurrentUICulture = AppHelper.GetCultureInfo(AppHelper.GetLanguageName(Settings.Default.InterfaceLanguageIndex));
            ResourceManager rm = new ResourceManager(typeof(MainForm));
            menuCapture.Text = rm.GetString("menu_Capture");
            menuUpload.Text = rm.GetString("menu_Upload");
            menuPreferences.Text = rm.GetString("menu_Preferences");
            menuActivate.Text = rm.GetString("menu_Activate");
            menuExit.Text = rm.GetString("menu_Exit");
        }

        private void BindCaptureHotkey()
        {
            if (boundHotkey != null)
            {
                hotkeyBinder.Unbind(boundHotkey);
            }
            boundHotkey = Settings.Default.CaptureAreaHotkey;
            if (boundHotkey != null)
            {
                hotkeyBinder.Bind(boundHotkey, CaptureArea);
            }
        }

        private void CaptureArea()
        {
            CaptureForm captureForm = new CaptureForm();
            captureForm.Captured += Captured;
            captureForm.Show();
            captureForm.Activate();
        }

        /// <summary>
        /// Receives the selected area, or null when the selection has no area.
        /// </summary>
        private void Captured(Bitmap capture)
        {
            if (capture == null)
            {
                notifyIcon.ShowBalloonTip(ScreenInvalid.tipShowMilliseconds, ScreenInvalid.tipTitle, ScreenInvalid.tipContent(), ScreenInvalid.tipType);
                return;
            }
            Appsettings.imageWidth = capture.Width;
            Appsettings.imageHeight = capture.Height;
            capture.Save(Appsettings.screenTempPath, ImageFormat.Png);
            if (Settings.Default.SaveImage)
            {
                ImageFormat format = Settings.Default.SaveFormat;
                capture.Save(Path.Combine(Settings.Default.SaveDirectory, DateTime.Now.ToFileTime() + "." + format.ToString().ToLower()), format);
            }
            if (Settings.Default.SavePDF)
            {
                new GeneratePDF().imagetoPDF();
            }
            if (Settings.Default.EnableSoundEffect)
            {
                SystemSounds.Asterisk.Play();
            }
            PictureForm pictureForm = new PictureForm(capture, 0) { Owner = this };
            pictureForm.Show();
        }

        private void menuUpload_Click(object sender, EventArgs e)
        {
            PictureForm pictureForm = new PictureForm(null, 1) { Owner = this };
            pictureForm.Show();
        }

        private void menuPreferences_Click(object sender, EventArgs e)
        {
            PreferencesForm preferencesForm = new PreferencesForm();
            preferencesForm.changeLanguage += delegate
            {
                UpdateMainFormLanguage();
                BindCaptureHotkey();
            };
            preferencesForm.Show();
        }

        private void menuActivate_Click(object sender, EventArgs e)
        {
            new ActivateForm().ShowDialog();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hotkeyBinder.Dispose();
                notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.notifyIcon = new NotifyIcon();
            this.contextMenu = new ContextMenuStrip();
            this.menuCapture = new ToolStripMenuItem("Capture area", null, delegate { CaptureArea(); });
            this.menuUpload = new ToolStripMenuItem("Upload image", null, this.menuUpload_Click);
            this.menuPreferences = new ToolStripMenuItem("Preferences", null, this.menuPreferences_Click);
            this.menuActivate = new ToolStripMenuItem("Activate", null, this.menuActivate_Click);
            this.menuExit = new ToolStripMenuItem("Exit", null, this.menuExit_Click);
            this.contextMenu.Items.AddRange(new ToolStripItem[] { this.menuCapture, this.menuUpload, this.menuPreferences, this.menuActivate, new ToolStripSeparator(), this.menuExit });
            this.notifyIcon.ContextMenuStrip = this.contextMenu;
            this.notifyIcon.Icon = SystemIcons.Application;
            this.notifyIcon.Text = "ScreenOCR";
            this.notifyIcon.Visible = true;
            this.ShowInTaskbar = false;
            this.Text = "ScreenOCR";
        }
    }
}
