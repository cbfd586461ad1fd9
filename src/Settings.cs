using Shortcut;
using System;
using System.Configuration;
using System.Drawing.Imaging;

namespace ScreenOCR
{
    /// <summary>
    /// The user's preferences, saved per user by ApplicationSettingsBase.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono writes a setting that still has its default as an empty value, so each one is set
        /// again first.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutomaticOCR { get => (bool)this[nameof(AutomaticOCR)]; set => this[nameof(AutomaticOCR)] = value; }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int InterfaceLanguageIndex { get => (int)this[nameof(InterfaceLanguageIndex)]; set => this[nameof(InterfaceLanguageIndex)] = value; }

        [UserScopedSetting, DefaultSettingValue("en")]
        public string TranslateLanguage { get => (string)this[nameof(TranslateLanguage)]; set => this[nameof(TranslateLanguage)] = value; }

        [UserScopedSetting, DefaultSettingValue("en")]
        public string ReconLanguage { get => (string)this[nameof(ReconLanguage)]; set => this[nameof(ReconLanguage)] = value; }

        [UserScopedSetting, DefaultSettingValue("ENG")]
        public string BaiduReconLanguage { get => (string)this[nameof(BaiduReconLanguage)]; set => this[nameof(BaiduReconLanguage)] = value; }

        [UserScopedSetting, DefaultSettingValue("0")]
        public string OCRMode { get => (string)this[nameof(OCRMode)]; set => this[nameof(OCRMode)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Status { get => (bool)this[nameof(Status)]; set => this[nameof(Status)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool StickTop { get => (bool)this[nameof(StickTop)]; set => this[nameof(StickTop)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Transparence { get => (bool)this[nameof(Transparence)]; set => this[nameof(Transparence)] = value; }

        [UserScopedSetting, DefaultSettingValue("100")]
        public string TransValue { get => (string)this[nameof(TransValue)]; set => this[nameof(TransValue)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool NoPopUp { get => (bool)this[nameof(NoPopUp)]; set => this[nameof(NoPopUp)] = value; }

        [UserScopedSetting, DefaultSettingValue("3")]
        public int FormCloseNotify { get => (int)this[nameof(FormCloseNotify)]; set => this[nameof(FormCloseNotify)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnableSoundEffect { get => (bool)this[nameof(EnableSoundEffect)]; set => this[nameof(EnableSoundEffect)] = value; }

        [UserScopedSetting, DefaultSettingValue("Ctrl + Alt + A")]
        public Hotkey CaptureAreaHotkey { get => (Hotkey)this[nameof(CaptureAreaHotkey)]; set => this[nameof(CaptureAreaHotkey)] = value; }

        [UserScopedSetting]
        public Hotkey CloseWindowHotkey { get => (Hotkey)this[nameof(CloseWindowHotkey)]; set => this[nameof(CloseWindowHotkey)] = value; }

        [UserScopedSetting]
        public Hotkey ProcessOcrHotkey { get => (Hotkey)this[nameof(ProcessOcrHotkey)]; set => this[nameof(ProcessOcrHotkey)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaveImage { get => (bool)this[nameof(SaveImage)]; set => this[nameof(SaveImage)] = value; }

        [UserScopedSetting, DefaultSettingValue("Png")]
        public ImageFormat SaveFormat { get => (ImageFormat)this[nameof(SaveFormat)]; set => this[nameof(SaveFormat)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SaveDirectory { get => (string)this[nameof(SaveDirectory)]; set => this[nameof(SaveDirectory)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SavePDF { get => (bool)this[nameof(SavePDF)]; set => this[nameof(SavePDF)] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string SavePDFDirectory { get => (string)this[nameof(SavePDFDirectory)]; set => this[nameof(SavePDFDirectory)] = value; }

        /// <summary>
        /// The Mode 1 runs left today; put back to this default a day after Tempo.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50")]
        public int Esquerda { get => (int)this[nameof(Esquerda)]; set => this[nameof(Esquerda)] = value; }

        [UserScopedSetting, DefaultSettingValue("2000-01-01T00:00:00")]
        public DateTime Tempo { get => (DateTime)this[nameof(Tempo)]; set => this[nameof(Tempo)] = value; }
    }
}
