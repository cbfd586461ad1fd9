/*
 * Lets the user view and edit the application's settings in a tabbed Windows Forms dialog. The
 * constructor binds the three language dropdowns to their lists. It then sets the thread's UI
 * culture from the stored interface-language index and localizes captions through a
 * ResourceManager. On Load, values are copied from Settings.Default into the controls, and the
 * language selections are mirrored into Appsettings. On FormClosed, the same values are written
 * back, startup is installed or uninstalled, settings are saved, and changeLanguage is raised.
 */
using ScreenOCR.Extension;
using ScreenOCR.Helper;
using Shortcut.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
namespace ScreenOCR.Forms
{
	public class PreferencesForm : Form
	{
		/// <summary>
		/// Parameterless callback type for changeLanguage, so handlers learn nothing about which
		/// language was picked and must read settings themselves.
		/// </summary>
		public delegate void SwitchLanguage();
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPageGeneral;
		private TabPage tabPageShortcut;
		private HotkeyTextBox hotkeyTextBoxCaptureArea;
		private Label label2;
		private HotkeyTextBox hotkeyTextBoxCaptureFullscreen;
		private Label label3;
		private HotkeyTextBox hotkeyTextBoxCaptureActiveWindow;
		private TabPage tabPageLocal;
		private CheckBox checkBoxSaveImage;
		private ComboBox comboBoxSaveFormat;
		private Label label6;
		private TextBox textBoxSaveDirectory;
		private Button buttonOpenDirectory;
		private Label label_OcrHotKey;
		private HotkeyTextBox hotkeyTextBoxProcessOCR;
		private TabPage tabPage1;
		private RadLabel radLabel1;
		private Label label8;
		private HotkeyTextBox hotkeyTextBoxCloseWindow;
		private RadDropDownList cmbLanguage;
		private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
		private ImageList imageList;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private Button button1;
		private Label label5;
		private TextBox textBoxSavePDF;
		private CheckBox checkBoxSavePDF;
		private TextBox textBoxTransValue;
		private RadLabel radLabel2;
		private RadLabel radLabel3;
		private RadDropDownList languageIndex;
		private RadLabel radLabel4;
		private RadLabel radLabel5;
		private RadCheckBox checkBoxAutomatic;
		private RadCheckBox checkBoxEnableSoundEffect;
		private RadCheckBox checkBoxStartWithWindows;
		private RadCheckBox checkBoxTrans;
		private RadCheckBox checkBoxPopUp;
		private RadCheckBox checkBoxTop;
		private TabPage tabPageTranslate;
		private Label label1;
		private RadDropDownList translateLanguage;
		private RadRadioButton radRadioButton2;
		private RadDropDownList baiOCRLanguages;
		private RadRadioButton radioBaiOCR;
		private RadRadioButton radioGoogleOCR;
		/// <summary>
		/// Invoked directly at the end of SettingsForm_FormClosed, after Settings.Default.Save, on
		/// every close. At least one handler must be attached before the form closes.
		/// </summary>
		public event PreferencesForm.SwitchLanguage changeLanguage;
		private readonly ExtensionBootstrap extensionBootstrap = new ExtensionBootstrap();
		public PreferencesForm()
		{
			this.InitializeComponent();
			// Each "en" selection is only a default: SettingsForm_Load later replaces it with the
			// saved value from Settings.Default.
			this.cmbLanguage.DataSource = GoogleLanguage.GetAll;
			this.cmbLanguage.ValueMember = "Code";
			this.cmbLanguage.DisplayMember = "Name";
			this.cmbLanguage.SelectedValue = "en";
			this.baiOCRLanguages.DataSource = BaiduOCRLanguage.GetAll;
			this.baiOCRLanguages.ValueMember = "Code";
			this.baiOCRLanguages.DisplayMember = "Name";
			this.baiOCRLanguages.SelectedValue = "en";
			this.translateLanguage.DataSource = BaiduLanguage.GetAll;
			this.translateLanguage.ValueMember = "Code";
			this.translateLanguage.DisplayMember = "Name";
			this.translateLanguage.SelectedValue = "en";
			// The UI culture must be set before UpdatePreferencesFormLanguage, because
			// GetString(name) resolves against CurrentUICulture. This changes the culture of the
			// whole UI thread, not just this form.
			Thread.CurrentThread.CurrentUICulture = AppHelper.GetCultureInfo(AppHelper.GetLanguageName(Settings.Default.InterfaceLanguageIndex));
			this.UpdatePreferencesFormLanguage();
		}
		/// <summary>
		/// A fresh ResourceManager is built on each call. Strings are resolved by key against the
		/// thread's current UI culture, so the culture must be set first.
		/// </summary>
		private void UpdatePreferencesFormLanguage()
		{
			ResourceManager rm = new ResourceManager(typeof(PreferencesForm));
			this.UpdateLanguage(rm);
		}
		/// <summary>
		/// Tabs are addressed by position in the order InitializeComponent adds them: 0 General, 1
		/// Hotkey, 2 Local, 3 tabPage1. The fifth, translate tab is not relabeled and keeps its
		/// designer text. label5 and label6 share the label_Directory key.
		/// </summary>
		private void UpdateLanguage(ResourceManager rm)
		{
			this.tabControl1.TabPages[0].Text = rm.GetString("tab_General");
			this.tabControl1.TabPages[1].Text = rm.GetString("tab_Hotkey");
			this.tabControl1.TabPages[2].Text = rm.GetString("tab_Local");
			this.tabControl1.TabPages[3].Text = rm.GetString("tab_lang");
			this.groupBox1.Text = rm.GetString("group_Basic");
			this.groupBox2.Text = rm.GetString("group_Window");
			this.checkBoxStartWithWindows.Text = rm.GetString("check_Start");
			this.checkBoxEnableSoundEffect.Text = rm.GetString("check_Sound");
			this.checkBoxAutomatic.Text = rm.GetString("check_Auto");
			this.checkBoxTop.Text = rm.GetString("check_Stick");
			this.checkBoxPopUp.Text = rm.GetString("check_Ballon");
			this.checkBoxTrans.Text = rm.GetString("check_Trans");
			this.checkBoxSaveImage.Text = rm.GetString("check_SaveImage");
			this.checkBoxSavePDF.Text = rm.GetString("check_SavePDF");
			this.radLabel5.Text = rm.GetString("textbox_Capture");
			this.label6.Text = rm.GetString("label_Directory");
			this.label5.Text = rm.GetString("label_Directory");
			this.radLabel1.Text = rm.GetString("label_OCRLang");
			this.radLabel4.Text = rm.GetString("label_Lang");
			this.radLabel3.Text = rm.GetString("label_Tip");
		}
		/// <summary>
		/// Runs after the constructor, so saved values override the "en" defaults.
		/// checkBoxStartWithWindows reflects Installer.Installed rather than a stored setting. The
		/// hidden hotkey boxes are still loaded here and saved on close.
		/// </summary>
		private void SettingsForm_Load(object sender, EventArgs e)
		{
			this.checkBoxEnableSoundEffect.Checked = Settings.Default.EnableSoundEffect;
			this.hotkeyTextBoxCaptureArea.Hotkey = Settings.Default.CaptureAreaHotkey;
			this.checkBoxSaveImage.Checked = Settings.Default.SaveImage;
			// Selection works only when the text matches a combo item, which are "Gif", "Jpeg",
			// "Png" and "Bmp". For example, ImageFormat.Png.ToString() yields "Png", and Convert
			// maps it back on close.
			this.comboBoxSaveFormat.SelectedItem = Settings.Default.SaveFormat.ToString();
			this.checkBoxStartWithWindows.Checked = Installer.Installed;
			this.textBoxSaveDirectory.Text = Settings.Default.SaveDirectory;
			Appsettings.GoogleLanguageValue = Settings.Default.ReconLanguage;
			this.cmbLanguage.SelectedValue = Appsettings.GoogleLanguageValue;
			Appsettings.BaiduLanguageValue = Settings.Default.BaiduReconLanguage;
			this.baiOCRLanguages.SelectedValue = Appsettings.BaiduLanguageValue;
			Appsettings.TransLanValue = Settings.Default.TranslateLanguage;
			this.translateLanguage.SelectedValue = Appsettings.TransLanValue;
			// The index follows the order of the items added to languageIndex in
			// InitializeComponent: 0 English through 4 Deutsch.
			this.languageIndex.SelectedIndex = Settings.Default.InterfaceLanguageIndex;
			this.textBoxTransValue.Text = Settings.Default.TransValue;
			this.checkBoxTop.Checked = Settings.Default.StickTop;
			this.checkBoxTrans.Checked = Settings.Default.Transparence;
			this.hotkeyTextBoxCloseWindow.Hotkey = Settings.Default.CloseWindowHotkey;
			this.hotkeyTextBoxProcessOCR.Hotkey = Settings.Default.ProcessOcrHotkey;
			this.textBoxSavePDF.Text = Settings.Default.SavePDFDirectory;
			this.checkBoxSavePDF.Checked = Settings.Default.SavePDF;
			this.checkBoxAutomatic.Checked = Settings.Default.AutomaticOCR;
			this.checkBoxPopUp.Checked = Settings.Default.NoPopUp;
			this.OCRModeEnabled(Settings.Default.OCRMode);
		}
		/// <summary>
		/// "0" checks the Google radio and "1" checks radioBaiOCR. Any other string leaves both
		/// radios untouched, so their dropdowns stay disabled as the designer set them. Changing
		/// IsChecked fires the ToggleStateChanged handlers, which enable the matching dropdown.
		/// </summary>
		private void OCRModeEnabled(string num)
		{
			if (num == "0")
			{
				this.radioGoogleOCR.IsChecked = true;
				this.radioBaiOCR.IsChecked = false;
				return;
			}
			if (num != "1")
			{
				return;
			}
			this.radioGoogleOCR.IsChecked = false;
			this.radioBaiOCR.IsChecked = true;
		}
		/// <summary>
		/// Every dropdown needs a selection here, since SelectedValue.ToString() and
		/// SelectedItem.Index are dereferenced. Install runs before Save, and changeLanguage runs
		/// last, so handlers see the saved values.
		/// </summary>
		private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Settings.Default.EnableSoundEffect = this.checkBoxEnableSoundEffect.Checked;
			Settings.Default.CaptureAreaHotkey = this.hotkeyTextBoxCaptureArea.Hotkey;
			Settings.Default.SaveImage = this.checkBoxSaveImage.Checked;
			// Throws if the combo has no selection or holds an unknown item, which stops the close
			// handler before Save.
			Settings.Default.SaveFormat = this.Convert(this.comboBoxSaveFormat.SelectedItem);
			Settings.Default.SaveDirectory = this.textBoxSaveDirectory.Text;
			Appsettings.GoogleLanguageValue = this.cmbLanguage.SelectedValue;
			Settings.Default.ReconLanguage = this.cmbLanguage.SelectedValue.ToString();
			Appsettings.BaiduLanguageValue = this.baiOCRLanguages.SelectedValue;
			Settings.Default.BaiduReconLanguage = this.baiOCRLanguages.SelectedValue.ToString();
			Appsettings.TransLanValue = this.translateLanguage.SelectedValue;
			Settings.Default.TranslateLanguage = this.translateLanguage.SelectedValue.ToString();
			// Read back only in the constructor, so a new UI language takes effect the next time
			// this form is created.
			Settings.Default.InterfaceLanguageIndex = this.languageIndex.SelectedItem.Index;
			Settings.Default.TransValue = this.textBoxTransValue.Text;
			Settings.Default.StickTop = this.checkBoxTop.Checked;
			Settings.Default.Transparence = this.checkBoxTrans.Checked;
			Settings.Default.SavePDFDirectory = this.textBoxSavePDF.Text;
			Settings.Default.SavePDF = this.checkBoxSavePDF.Checked;
			Settings.Default.AutomaticOCR = this.checkBoxAutomatic.Checked;
			Settings.Default.NoPopUp = this.checkBoxPopUp.Checked;
			Settings.Default.OCRMode = this.ConfirmOCRMode();
			this.Install();
			Settings.Default.Save();
			this.changeLanguage();
		}
		/// <summary>
		/// Returns "0" when the Google radio is checked or the Baidu radio is not, so both
		/// unchecked gives "0". Only the case where Baidu is checked and Google is not gives "1".
		/// </summary>
		private string ConfirmOCRMode()
		{
			int num = 0;
			if (this.radioGoogleOCR.IsChecked || !this.radioBaiOCR.IsChecked)
			{
				num = 0;
			}
			else if (!this.radioGoogleOCR.IsChecked || this.radioBaiOCR.IsChecked)
			{
				num = 1;
			}
			return num.ToString();
		}
		/// <summary>
		/// Inverse of SaveFormat.ToString() in SettingsForm_Load, matching the exact item text;
		/// "Jpeg" gives ImageFormat.Jpeg. Any other text throws NotSupportedException.
		/// </summary>
		private ImageFormat Convert(object selectedItem)
		{
			string text = selectedItem.ToString();
			ImageFormat result;
			if (text == "Png")
			{
				result = ImageFormat.Png;
			}
			else
			{
				if (text == "Jpeg")
				{
					result = ImageFormat.Jpeg;
				}
				else
				{
					if (text == "Bmp")
					{
						result = ImageFormat.Bmp;
					}
					else
					{
						if (text != "Gif")
						{
							throw new NotSupportedException();
						}
						result = ImageFormat.Gif;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Called on every close, so the checkbox state, seeded from Installer.Installed, is
		/// reapplied each time, even when unchanged.
		/// </summary>
		private void Install()
		{
			if (this.checkBoxStartWithWindows.Checked)
			{
				Installer.Install();
				return;
			}
			Installer.Uninstall();
		}
		/// <summary>
		/// textBoxSaveDirectory is ReadOnly, so this dialog is the only way to change it. Cancel
		/// keeps the current path.
		/// </summary>
		private void buttonOpenDirectory_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.textBoxSaveDirectory.Text = folderBrowserDialog.SelectedPath;
			}
			folderBrowserDialog.Dispose();
		}
		private void checkBoxTrans_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxTrans.Checked)
			{
				this.textBoxTransValue.Enabled = true;
				return;
			}
			this.textBoxTransValue.Enabled = false;
		}
		/// <summary>
		/// Same pattern as buttonOpenDirectory_Click, but for the read-only PDF directory box.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.textBoxSavePDF.Text = folderBrowserDialog.SelectedPath;
			}
			folderBrowserDialog.Dispose();
		}
		/// <summary>
		/// The handler wired to checkBoxTrans in InitializeComponent. textBoxTransValue starts
		/// disabled, and setting Checked in SettingsForm_Load fires this handler so its enabled
		/// state matches the saved value.
		/// </summary>
		private void checkBoxTrans_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (this.checkBoxTrans.Checked)
			{
				this.textBoxTransValue.Enabled = true;
				return;
			}
			this.textBoxTransValue.Enabled = false;
		}
		/// <summary>
		/// Each mode's radio enables only its own language dropdown. When one radio turns the other
		/// off, both handlers fire and the other dropdown is disabled.
		/// </summary>
		private void radioGoogleOCR_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (this.radioGoogleOCR.IsChecked)
			{
				this.cmbLanguage.Enabled = true;
				return;
			}
			this.cmbLanguage.Enabled = false;
		}
		private void radioBaiOCR_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (this.radioBaiOCR.IsChecked)
			{
				this.baiOCRLanguages.Enabled = true;
				return;
			}
			this.baiOCRLanguages.Enabled = false;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Only the capture-area hotkey box is visible. The close-window, process-OCR,
		/// active-window and fullscreen boxes and their labels are hidden and disabled, yet their
		/// values still round-trip through settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			RadListDataItem radListDataItem = new RadListDataItem();
			RadListDataItem radListDataItem2 = new RadListDataItem();
			RadListDataItem radListDataItem3 = new RadListDataItem();
			RadListDataItem radListDataItem4 = new RadListDataItem();
			RadListDataItem radListDataItem5 = new RadListDataItem();
			RadListDataItem radListDataItem6 = new RadListDataItem();
			RadListDataItem radListDataItem7 = new RadListDataItem();
			RadListDataItem radListDataItem8 = new RadListDataItem();
			RadListDataItem radListDataItem9 = new RadListDataItem();
			RadListDataItem radListDataItem10 = new RadListDataItem();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PreferencesForm));
			this.tabControl1 = new TabControl();
			this.tabPageGeneral = new TabPage();
			this.groupBox2 = new GroupBox();
			this.checkBoxTrans = new RadCheckBox();
			this.checkBoxPopUp = new RadCheckBox();
			this.checkBoxTop = new RadCheckBox();
			this.radLabel2 = new RadLabel();
			this.textBoxTransValue = new TextBox();
			this.groupBox1 = new GroupBox();
			this.checkBoxAutomatic = new RadCheckBox();
			this.checkBoxEnableSoundEffect = new RadCheckBox();
			this.checkBoxStartWithWindows = new RadCheckBox();
			this.radLabel3 = new RadLabel();
			this.tabPageShortcut = new TabPage();
			this.radLabel5 = new RadLabel();
			this.label8 = new Label();
			this.hotkeyTextBoxCloseWindow = new HotkeyTextBox();
			this.label_OcrHotKey = new Label();
			this.hotkeyTextBoxProcessOCR = new HotkeyTextBox();
			this.label3 = new Label();
			this.hotkeyTextBoxCaptureActiveWindow = new HotkeyTextBox();
			this.label2 = new Label();
			this.hotkeyTextBoxCaptureFullscreen = new HotkeyTextBox();
			this.hotkeyTextBoxCaptureArea = new HotkeyTextBox();
			this.tabPageLocal = new TabPage();
			this.button1 = new Button();
			this.label5 = new Label();
			this.textBoxSavePDF = new TextBox();
			this.checkBoxSavePDF = new CheckBox();
			this.buttonOpenDirectory = new Button();
			this.label6 = new Label();
			this.textBoxSaveDirectory = new TextBox();
			this.comboBoxSaveFormat = new ComboBox();
			this.checkBoxSaveImage = new CheckBox();
			this.tabPage1 = new TabPage();
			this.languageIndex = new RadDropDownList();
			this.cmbLanguage = new RadDropDownList();
			this.radLabel4 = new RadLabel();
			this.radLabel1 = new RadLabel();
			this.tabPageTranslate = new TabPage();
			this.translateLanguage = new RadDropDownList();
			this.label1 = new Label();
			this.imageList = new ImageList(this.components);
			this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
			this.radioGoogleOCR = new RadRadioButton();
			this.radioBaiOCR = new RadRadioButton();
			this.baiOCRLanguages = new RadDropDownList();
			this.radRadioButton2 = new RadRadioButton();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.checkBoxTrans.BeginInit();
			this.checkBoxPopUp.BeginInit();
			this.checkBoxTop.BeginInit();
			this.radLabel2.BeginInit();
			this.groupBox1.SuspendLayout();
			this.checkBoxAutomatic.BeginInit();
			this.checkBoxEnableSoundEffect.BeginInit();
			this.checkBoxStartWithWindows.BeginInit();
			this.radLabel3.BeginInit();
			this.tabPageShortcut.SuspendLayout();
			this.radLabel5.BeginInit();
			this.tabPageLocal.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.languageIndex.BeginInit();
			this.cmbLanguage.BeginInit();
			this.radLabel4.BeginInit();
			this.radLabel1.BeginInit();
			this.tabPageTranslate.SuspendLayout();
			this.translateLanguage.BeginInit();
			this.radioGoogleOCR.BeginInit();
			this.radioBaiOCR.BeginInit();
			this.baiOCRLanguages.BeginInit();
			this.radRadioButton2.BeginInit();
			base.SuspendLayout();
			this.tabControl1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabPageShortcut);
			this.tabControl1.Controls.Add(this.tabPageLocal);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPageTranslate);
			this.tabControl1.ImageList = this.imageList;
			this.tabControl1.ItemSize = new Size(95, 30);
			this.tabControl1.Location = new Point(0, -1);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(505, 298);
			this.tabControl1.SizeMode = TabSizeMode.Fixed;
			this.tabControl1.TabIndex = 1;
			this.tabPageGeneral.Controls.Add(this.groupBox2);
			this.tabPageGeneral.Controls.Add(this.groupBox1);
			this.tabPageGeneral.ImageIndex = 0;
			this.tabPageGeneral.Location = new Point(4, 34);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new Size(497, 260);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "GENERAL   ";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			this.groupBox2.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.checkBoxTrans);
			this.groupBox2.Controls.Add(this.checkBoxPopUp);
			this.groupBox2.Controls.Add(this.checkBoxTop);
			this.groupBox2.Controls.Add(this.radLabel2);
			this.groupBox2.Controls.Add(this.textBoxTransValue);
			this.groupBox2.Location = new Point(8, 128);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(479, 121);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Window";
			this.checkBoxTrans.Location = new Point(50, 61);
			this.checkBoxTrans.Name = "checkBoxTrans";
			this.checkBoxTrans.Size = new Size(92, 18);
			this.checkBoxTrans.TabIndex = 11;
			this.checkBoxTrans.Text = "Transparency:";
			this.checkBoxTrans.ThemeName = "Office2013Light";
			this.checkBoxTrans.ToggleStateChanged += new StateChangedEventHandler(this.checkBoxTrans_ToggleStateChanged);
			this.checkBoxPopUp.Location = new Point(213, 30);
			this.checkBoxPopUp.Name = "checkBoxPopUp";
			this.checkBoxPopUp.Size = new Size(94, 18);
			this.checkBoxPopUp.TabIndex = 10;
			this.checkBoxPopUp.Text = "No BalloonTip";
			this.checkBoxPopUp.ThemeName = "Office2013Light";
			this.checkBoxTop.Location = new Point(50, 30);
			this.checkBoxTop.Name = "checkBoxTop";
			this.checkBoxTop.Size = new Size(100, 18);
			this.checkBoxTop.TabIndex = 9;
			this.checkBoxTop.Text = "Stick to the top";
			this.checkBoxTop.ThemeName = "Office2013Light";
			this.radLabel2.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.radLabel2.ForeColor = Color.DarkGray;
			this.radLabel2.Location = new Point(130, 88);
			this.radLabel2.Name = "radLabel2";
			this.radLabel2.Size = new Size(49, 19);
			this.radLabel2.TabIndex = 7;
			this.radLabel2.Text = "(1~100)";
			this.textBoxTransValue.Enabled = false;
			this.textBoxTransValue.Location = new Point(74, 87);
			this.textBoxTransValue.Name = "textBoxTransValue";
			this.textBoxTransValue.Size = new Size(49, 22);
			this.textBoxTransValue.TabIndex = 6;
			this.textBoxTransValue.Text = "100";
			this.groupBox1.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.checkBoxAutomatic);
			this.groupBox1.Controls.Add(this.checkBoxEnableSoundEffect);
			this.groupBox1.Controls.Add(this.checkBoxStartWithWindows);
			this.groupBox1.Controls.Add(this.radLabel3);
			this.groupBox1.Font = new Font("Segoe UI", 9f);
			this.groupBox1.Location = new Point(8, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(479, 113);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Basic";
			this.checkBoxAutomatic.Location = new Point(50, 62);
			this.checkBoxAutomatic.Name = "checkBoxAutomatic";
			this.checkBoxAutomatic.Size = new Size(151, 19);
			this.checkBoxAutomatic.TabIndex = 8;
			this.checkBoxAutomatic.Text = "Automatic OCR + Copy";
			this.checkBoxAutomatic.ThemeName = "Office2013Light";
			this.checkBoxEnableSoundEffect.Location = new Point(213, 29);
			this.checkBoxEnableSoundEffect.Name = "checkBoxEnableSoundEffect";
			this.checkBoxEnableSoundEffect.Size = new Size(131, 19);
			this.checkBoxEnableSoundEffect.TabIndex = 7;
			this.checkBoxEnableSoundEffect.Text = "Enable sound effect";
			this.checkBoxEnableSoundEffect.ThemeName = "Office2013Light";
			this.checkBoxStartWithWindows.Location = new Point(50, 29);
			this.checkBoxStartWithWindows.Name = "checkBoxStartWithWindows";
			this.checkBoxStartWithWindows.Size = new Size(129, 19);
			this.checkBoxStartWithWindows.TabIndex = 6;
			this.checkBoxStartWithWindows.Text = "Start with Windows";
			this.checkBoxStartWithWindows.ThemeName = "Office2013Light";
			this.radLabel3.ForeColor = Color.DimGray;
			this.radLabel3.Location = new Point(63, 82);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new Size(195, 18);
			this.radLabel3.TabIndex = 5;
			this.radLabel3.Text = "(Capture and start OCR automatically)";
			this.tabPageShortcut.Controls.Add(this.radLabel5);
			this.tabPageShortcut.Controls.Add(this.label8);
			this.tabPageShortcut.Controls.Add(this.hotkeyTextBoxCloseWindow);
			this.tabPageShortcut.Controls.Add(this.label_OcrHotKey);
			this.tabPageShortcut.Controls.Add(this.hotkeyTextBoxProcessOCR);
			this.tabPageShortcut.Controls.Add(this.label3);
			this.tabPageShortcut.Controls.Add(this.hotkeyTextBoxCaptureActiveWindow);
			this.tabPageShortcut.Controls.Add(this.label2);
			this.tabPageShortcut.Controls.Add(this.hotkeyTextBoxCaptureFullscreen);
			this.tabPageShortcut.Controls.Add(this.hotkeyTextBoxCaptureArea);
			this.tabPageShortcut.ImageIndex = 1;
			this.tabPageShortcut.Location = new Point(4, 34);
			this.tabPageShortcut.Name = "tabPageShortcut";
			this.tabPageShortcut.Padding = new Padding(3);
			this.tabPageShortcut.Size = new Size(497, 260);
			this.tabPageShortcut.TabIndex = 1;
			this.tabPageShortcut.Text = "HOTKEY   ";
			this.tabPageShortcut.UseVisualStyleBackColor = true;
			this.radLabel5.AutoSize = false;
			this.radLabel5.Font = new Font("Segoe UI", 9.5f);
			this.radLabel5.Location = new Point(92, 100);
			this.radLabel5.Name = "radLabel5";
			this.radLabel5.Size = new Size(94, 18);
			this.radLabel5.TabIndex = 10;
			this.radLabel5.Text = "Capture area:";
			this.radLabel5.TextAlignment = ContentAlignment.TopRight;
			this.label8.AutoSize = true;
			this.label8.Enabled = false;
			this.label8.Font = new Font("Segoe UI", 9.5f);
			this.label8.Location = new Point(25, 140);
			this.label8.Name = "label8";
			this.label8.Size = new Size(94, 17);
			this.label8.TabIndex = 9;
			this.label8.Text = "Close Window:";
			this.label8.Visible = false;
			this.hotkeyTextBoxCloseWindow.Enabled = false;
			this.hotkeyTextBoxCloseWindow.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.hotkeyTextBoxCloseWindow.Hotkey = null;
			this.hotkeyTextBoxCloseWindow.Location = new Point(28, 160);
			this.hotkeyTextBoxCloseWindow.Name = "hotkeyTextBoxCloseWindow";
			this.hotkeyTextBoxCloseWindow.Size = new Size(199, 25);
			this.hotkeyTextBoxCloseWindow.TabIndex = 8;
			this.hotkeyTextBoxCloseWindow.Text = "None";
			this.hotkeyTextBoxCloseWindow.Visible = false;
			this.label_OcrHotKey.AutoSize = true;
			this.label_OcrHotKey.Enabled = false;
			this.label_OcrHotKey.Font = new Font("Segoe UI", 9.5f);
			this.label_OcrHotKey.Location = new Point(259, 140);
			this.label_OcrHotKey.Name = "label_OcrHotKey";
			this.label_OcrHotKey.Size = new Size(86, 17);
			this.label_OcrHotKey.TabIndex = 7;
			this.label_OcrHotKey.Text = "Process OCR:";
			this.label_OcrHotKey.Visible = false;
			this.hotkeyTextBoxProcessOCR.Enabled = false;
			this.hotkeyTextBoxProcessOCR.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.hotkeyTextBoxProcessOCR.Hotkey = null;
			this.hotkeyTextBoxProcessOCR.Location = new Point(260, 160);
			this.hotkeyTextBoxProcessOCR.Name = "hotkeyTextBoxProcessOCR";
			this.hotkeyTextBoxProcessOCR.Size = new Size(199, 25);
			this.hotkeyTextBoxProcessOCR.TabIndex = 6;
			this.hotkeyTextBoxProcessOCR.Text = "None";
			this.hotkeyTextBoxProcessOCR.Visible = false;
			this.label3.AutoSize = true;
			this.label3.Enabled = false;
			this.label3.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(25, 199);
			this.label3.Name = "label3";
			this.label3.Size = new Size(142, 17);
			this.label3.TabIndex = 5;
			this.label3.Text = "Capture active window:";
			this.label3.Visible = false;
			this.hotkeyTextBoxCaptureActiveWindow.Enabled = false;
			this.hotkeyTextBoxCaptureActiveWindow.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.hotkeyTextBoxCaptureActiveWindow.Hotkey = null;
			this.hotkeyTextBoxCaptureActiveWindow.Location = new Point(28, 219);
			this.hotkeyTextBoxCaptureActiveWindow.Name = "hotkeyTextBoxCaptureActiveWindow";
			this.hotkeyTextBoxCaptureActiveWindow.Size = new Size(199, 25);
			this.hotkeyTextBoxCaptureActiveWindow.TabIndex = 4;
			this.hotkeyTextBoxCaptureActiveWindow.Text = "None";
			this.hotkeyTextBoxCaptureActiveWindow.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Enabled = false;
			this.label2.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(252, 199);
			this.label2.Name = "label2";
			this.label2.Size = new Size(118, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "Capture Fullscreen:";
			this.label2.Visible = false;
			this.hotkeyTextBoxCaptureFullscreen.Enabled = false;
			this.hotkeyTextBoxCaptureFullscreen.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.hotkeyTextBoxCaptureFullscreen.Hotkey = null;
			this.hotkeyTextBoxCaptureFullscreen.Location = new Point(255, 219);
			this.hotkeyTextBoxCaptureFullscreen.Name = "hotkeyTextBoxCaptureFullscreen";
			this.hotkeyTextBoxCaptureFullscreen.Size = new Size(199, 25);
			this.hotkeyTextBoxCaptureFullscreen.TabIndex = 2;
			this.hotkeyTextBoxCaptureFullscreen.Text = "None";
			this.hotkeyTextBoxCaptureFullscreen.Visible = false;
			this.hotkeyTextBoxCaptureArea.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.hotkeyTextBoxCaptureArea.Hotkey = null;
			this.hotkeyTextBoxCaptureArea.Location = new Point(191, 98);
			this.hotkeyTextBoxCaptureArea.Name = "hotkeyTextBoxCaptureArea";
			this.hotkeyTextBoxCaptureArea.Size = new Size(199, 25);
			this.hotkeyTextBoxCaptureArea.TabIndex = 0;
			this.hotkeyTextBoxCaptureArea.Text = "None";
			this.tabPageLocal.Controls.Add(this.button1);
			this.tabPageLocal.Controls.Add(this.label5);
			this.tabPageLocal.Controls.Add(this.textBoxSavePDF);
			this.tabPageLocal.Controls.Add(this.checkBoxSavePDF);
			this.tabPageLocal.Controls.Add(this.buttonOpenDirectory);
			this.tabPageLocal.Controls.Add(this.label6);
			this.tabPageLocal.Controls.Add(this.textBoxSaveDirectory);
			this.tabPageLocal.Controls.Add(this.comboBoxSaveFormat);
			this.tabPageLocal.Controls.Add(this.checkBoxSaveImage);
			this.tabPageLocal.ImageIndex = 2;
			this.tabPageLocal.Location = new Point(4, 34);
			this.tabPageLocal.Name = "tabPageLocal";
			this.tabPageLocal.Size = new Size(497, 260);
			this.tabPageLocal.TabIndex = 3;
			this.tabPageLocal.Text = "LOCAL";
			this.tabPageLocal.UseVisualStyleBackColor = true;
			this.button1.Location = new Point(397, 163);
			this.button1.Name = "button1";
			this.button1.Size = new Size(31, 25);
			this.button1.TabIndex = 17;
			this.button1.Text = "...";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			this.label5.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new Point(30, 167);
			this.label5.Name = "label5";
			this.label5.Size = new Size(99, 17);
			this.label5.TabIndex = 16;
			this.label5.Text = "Save Directory: ";
			this.label5.TextAlign = ContentAlignment.TopRight;
			this.textBoxSavePDF.BackColor = Color.White;
			this.textBoxSavePDF.Font = new Font("Segoe UI", 9.75f);
			this.textBoxSavePDF.Location = new Point(132, 163);
			this.textBoxSavePDF.Name = "textBoxSavePDF";
			this.textBoxSavePDF.ReadOnly = true;
			this.textBoxSavePDF.Size = new Size(256, 25);
			this.textBoxSavePDF.TabIndex = 15;
			this.checkBoxSavePDF.AutoSize = true;
			this.checkBoxSavePDF.Font = new Font("Segoe UI", 9.5f);
			this.checkBoxSavePDF.Location = new Point(28, 132);
			this.checkBoxSavePDF.Name = "checkBoxSavePDF";
			this.checkBoxSavePDF.Size = new Size(80, 21);
			this.checkBoxSavePDF.TabIndex = 13;
			this.checkBoxSavePDF.Text = "Save PDF";
			this.checkBoxSavePDF.UseVisualStyleBackColor = true;
			this.buttonOpenDirectory.Location = new Point(397, 64);
			this.buttonOpenDirectory.Name = "buttonOpenDirectory";
			this.buttonOpenDirectory.Size = new Size(31, 25);
			this.buttonOpenDirectory.TabIndex = 12;
			this.buttonOpenDirectory.Text = "...";
			this.buttonOpenDirectory.UseVisualStyleBackColor = true;
			this.buttonOpenDirectory.Click += new EventHandler(this.buttonOpenDirectory_Click);
			this.label6.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.Location = new Point(29, 68);
			this.label6.Name = "label6";
			this.label6.Size = new Size(99, 17);
			this.label6.TabIndex = 11;
			this.label6.Text = "Save Directory: ";
			this.label6.TextAlign = ContentAlignment.TopRight;
			this.textBoxSaveDirectory.BackColor = Color.White;
			this.textBoxSaveDirectory.Font = new Font("Segoe UI", 9.75f);
			this.textBoxSaveDirectory.Location = new Point(132, 64);
			this.textBoxSaveDirectory.Name = "textBoxSaveDirectory";
			this.textBoxSaveDirectory.ReadOnly = true;
			this.textBoxSaveDirectory.Size = new Size(256, 25);
			this.textBoxSaveDirectory.TabIndex = 9;
			this.comboBoxSaveFormat.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSaveFormat.FormattingEnabled = true;
			this.comboBoxSaveFormat.Items.AddRange(new object[]
			{
				"Gif",
				"Jpeg",
				"Png",
				"Bmp"
			});
			this.comboBoxSaveFormat.Location = new Point(132, 30);
			this.comboBoxSaveFormat.Name = "comboBoxSaveFormat";
			this.comboBoxSaveFormat.Size = new Size(89, 21);
			this.comboBoxSaveFormat.TabIndex = 7;
			this.checkBoxSaveImage.AutoSize = true;
			this.checkBoxSaveImage.Font = new Font("Segoe UI", 9.5f);
			this.checkBoxSaveImage.Location = new Point(28, 30);
			this.checkBoxSaveImage.Name = "checkBoxSaveImage";
			this.checkBoxSaveImage.Size = new Size(94, 21);
			this.checkBoxSaveImage.TabIndex = 3;
			this.checkBoxSaveImage.Text = "Save image";
			this.checkBoxSaveImage.UseVisualStyleBackColor = true;
			this.tabPage1.Controls.Add(this.radRadioButton2);
			this.tabPage1.Controls.Add(this.baiOCRLanguages);
			this.tabPage1.Controls.Add(this.radioBaiOCR);
			this.tabPage1.Controls.Add(this.radioGoogleOCR);
			this.tabPage1.Controls.Add(this.languageIndex);
			this.tabPage1.Controls.Add(this.cmbLanguage);
			this.tabPage1.Controls.Add(this.radLabel4);
			this.tabPage1.Controls.Add(this.radLabel1);
			this.tabPage1.Font = new Font("Segoe UI", 9f);
			this.tabPage1.ImageIndex = 3;
			this.tabPage1.Location = new Point(4, 34);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(497, 260);
			this.tabPage1.TabIndex = 4;
			this.tabPage1.Text = "LANGUAGE";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.languageIndex.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.languageIndex.Font = new Font("Segoe UI", 9.5f);
			radListDataItem.Text = "English";
			radListDataItem2.Text = "繁體中文";
			radListDataItem3.Text = "日本語";
			radListDataItem4.Text = "한국어";
			radListDataItem5.Text = "Deutsch";
			this.languageIndex.Items.Add(radListDataItem);
			this.languageIndex.Items.Add(radListDataItem2);
			this.languageIndex.Items.Add(radListDataItem3);
			this.languageIndex.Items.Add(radListDataItem4);
			this.languageIndex.Items.Add(radListDataItem5);
			this.languageIndex.Location = new Point(137, 191);
			this.languageIndex.Name = "languageIndex";
			this.languageIndex.Size = new Size(131, 22);
			this.languageIndex.TabIndex = 3;
			this.languageIndex.ThemeName = "Office2013Light";
			this.cmbLanguage.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbLanguage.Enabled = false;
			this.cmbLanguage.Font = new Font("Segoe UI", 9.5f);
			this.cmbLanguage.Location = new Point(324, 42);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new Size(131, 22);
			this.cmbLanguage.TabIndex = 1;
			this.cmbLanguage.Text = "radDropDownList1";
			this.cmbLanguage.ThemeName = "Office2013Light";
			this.radLabel4.AutoSize = false;
			this.radLabel4.Font = new Font("Segoe UI", 9.5f);
			this.radLabel4.Location = new Point(8, 191);
			this.radLabel4.Name = "radLabel4";
			this.radLabel4.Size = new Size(123, 20);
			this.radLabel4.TabIndex = 2;
			this.radLabel4.Text = "UI Languages:";
			this.radLabel4.TextAlignment = ContentAlignment.TopRight;
			this.radLabel1.AutoSize = false;
			this.radLabel1.Font = new Font("Segoe UI", 9.5f);
			this.radLabel1.Location = new Point(26, 44);
			this.radLabel1.Name = "radLabel1";
			this.radLabel1.Size = new Size(101, 20);
			this.radLabel1.TabIndex = 0;
			this.radLabel1.Text = "OCR Languages:";
			this.radLabel1.TextAlignment = ContentAlignment.TopRight;
			this.tabPageTranslate.Controls.Add(this.translateLanguage);
			this.tabPageTranslate.Controls.Add(this.label1);
			this.tabPageTranslate.Font = new Font("Segoe UI", 9f);
			this.tabPageTranslate.ImageIndex = 4;
			this.tabPageTranslate.Location = new Point(4, 34);
			this.tabPageTranslate.Name = "tabPageTranslate";
			this.tabPageTranslate.Padding = new Padding(3);
			this.tabPageTranslate.Size = new Size(497, 260);
			this.tabPageTranslate.TabIndex = 5;
			this.tabPageTranslate.Text = "TRANSLATE";
			this.tabPageTranslate.UseVisualStyleBackColor = true;
			this.translateLanguage.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.translateLanguage.Font = new Font("Segoe UI", 9.5f);
			radListDataItem6.Text = "English";
			radListDataItem7.Text = "繁體中文";
			radListDataItem8.Text = "日本語";
			radListDataItem9.Text = "한국어";
			radListDataItem10.Text = "Deutsch";
			this.translateLanguage.Items.Add(radListDataItem6);
			this.translateLanguage.Items.Add(radListDataItem7);
			this.translateLanguage.Items.Add(radListDataItem8);
			this.translateLanguage.Items.Add(radListDataItem9);
			this.translateLanguage.Items.Add(radListDataItem10);
			this.translateLanguage.Location = new Point(201, 108);
			this.translateLanguage.Name = "translateLanguage";
			this.translateLanguage.Size = new Size(167, 22);
			this.translateLanguage.TabIndex = 4;
			this.translateLanguage.ThemeName = "Office2013Light";
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Segoe UI", 9.5f);
			this.label1.Location = new Point(77, 111);
			this.label1.Name = "label1";
			this.label1.Size = new Size(109, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Target Language:";
			this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList.ImageStream");
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, "setting.png");
			this.imageList.Images.SetKeyName(1, "hotkey.png");
			this.imageList.Images.SetKeyName(2, "local.png");
			this.imageList.Images.SetKeyName(3, "language.png");
			this.imageList.Images.SetKeyName(4, "ic_translated.png");
			this.radioGoogleOCR.Location = new Point(137, 45);
			this.radioGoogleOCR.Name = "radioGoogleOCR";
			this.radioGoogleOCR.Size = new Size(180, 19);
			this.radioGoogleOCR.TabIndex = 4;
			this.radioGoogleOCR.Text = "Mode 1(Powered by Google)";
			this.radioGoogleOCR.ThemeName = "Office2013Light";
			this.radioGoogleOCR.ToggleStateChanged += new StateChangedEventHandler(this.radioGoogleOCR_ToggleStateChanged);
			this.radioBaiOCR.Location = new Point(137, 88);
			this.radioBaiOCR.Name = "radioBaiOCR";
			this.radioBaiOCR.Size = new Size(161, 19);
			this.radioBaiOCR.TabIndex = 5;
			this.radioBaiOCR.Text = "Mode 2(New OCR Mode)";
			this.radioBaiOCR.ThemeName = "Office2013Light";
			this.radioBaiOCR.ToggleStateChanged += new StateChangedEventHandler(this.radioBaiOCR_ToggleStateChanged);
			this.baiOCRLanguages.Enabled = false;
			this.baiOCRLanguages.Location = new Point(324, 88);
			this.baiOCRLanguages.Name = "baiOCRLanguages";
			this.baiOCRLanguages.Size = new Size(125, 21);
			this.baiOCRLanguages.TabIndex = 6;
			this.baiOCRLanguages.Text = "radDropDownList1";
			this.baiOCRLanguages.ThemeName = "Office2013Light";
			this.radRadioButton2.Enabled = false;
			this.radRadioButton2.Location = new Point(137, 128);
			this.radRadioButton2.Name = "radRadioButton2";
			this.radRadioButton2.Size = new Size(172, 19);
			this.radRadioButton2.TabIndex = 6;
			this.radRadioButton2.Text = "Mode 3(Under Developing)";
			this.radRadioButton2.ThemeName = "Office2013Light";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(503, 297);
			base.Controls.Add(this.tabControl1);
			this.Font = new Font("Segoe UI", 8.25f);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "PreferencesForm";
			this.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Preferences";
			base.FormClosed += new FormClosedEventHandler(this.SettingsForm_FormClosed);
			base.Load += new EventHandler(this.SettingsForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.checkBoxTrans.EndInit();
			this.checkBoxPopUp.EndInit();
			this.checkBoxTop.EndInit();
			this.radLabel2.EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.checkBoxAutomatic.EndInit();
			this.checkBoxEnableSoundEffect.EndInit();
			this.checkBoxStartWithWindows.EndInit();
			this.radLabel3.EndInit();
			this.tabPageShortcut.ResumeLayout(false);
			this.tabPageShortcut.PerformLayout();
			this.radLabel5.EndInit();
			this.tabPageLocal.ResumeLayout(false);
			this.tabPageLocal.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.languageIndex.EndInit();
			this.cmbLanguage.EndInit();
			this.radLabel4.EndInit();
			this.radLabel1.EndInit();
			this.tabPageTranslate.ResumeLayout(false);
			this.tabPageTranslate.PerformLayout();
			this.translateLanguage.EndInit();
			this.radioGoogleOCR.EndInit();
			this.radioBaiOCR.EndInit();
			this.baiOCRLanguages.EndInit();
			this.radRadioButton2.EndInit();
			base.ResumeLayout(false);
		}
	}
}
