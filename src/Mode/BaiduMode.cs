using System.Configuration;

namespace ScreenOCR.Mode
{
    /// <summary>
    /// Addresses and keys of the Mode 2 OCR and translate services, from the config file.
    /// </summary>
    public class BaiduMode
    {
        public string URL = ConfigurationManager.AppSettings["TranslateUrl"];
        public string APPID = ConfigurationManager.AppSettings["TranslateAppId"];
        public string KEY = ConfigurationManager.AppSettings["TranslateKey"];
        public string ORIGINALLAN = ConfigurationManager.AppSettings["TranslateFrom"];
        public string OCRAPPKEY = ConfigurationManager.AppSettings["OcrApiKey"];
        public string OCRKEY = ConfigurationManager.AppSettings["OcrSecretKey"];
        public string TOKENURL = ConfigurationManager.AppSettings["OcrTokenUrl"];

        /// <summary>
        /// The translate target chosen in Preferences, read at call time.
        /// </summary>
        public string TARGETLAN => Appsettings.TransLanValue?.ToString();
    }
}
