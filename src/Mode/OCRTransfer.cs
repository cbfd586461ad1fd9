using Newtonsoft.Json.Linq;
using ScreenOCR.Helper;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace ScreenOCR.Mode
{
    /// <summary>
    /// Sends an image to the Mode 1 or Mode 2 OCR service. TextResult holds the text read, and
    /// Error the message of a failed request, which is also logged.
    /// </summary>
    public class OCRTransfer
    {
        public string TextResult { get; private set; } = "";
        public string Error { get; private set; }

        /// <summary>
        /// Mode 1: posts the JPEG base64 to the images:annotate API, with the language as a hint.
        /// </summary>
        public void GetText(string base64, string language, string key)
        {
            var request = new JObject
            {
                ["image"] = new JObject { ["content"] = base64 },
                ["features"] = new JArray(new JObject { ["type"] = "TEXT_DETECTION" }),
                ["imageContext"] = new JObject { ["languageHints"] = new JArray(language) }
            };
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    string reply = client.UploadString(ConfigurationManager.AppSettings["VisionApiUrl"] + "?key=" + key,
                        new JObject { ["requests"] = new JArray(request) }.ToString());
                    TextResult = (string)JObject.Parse(reply).SelectToken("responses[0].textAnnotations[0].description") ?? "";
                }
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        /// <summary>
        /// Mode 2: posts the image to the general_basic OCR API with the token from B_Token.dat, or
        /// a new one when that has expired, and returns the words_result lines.
        /// </summary>
        public void GetBaiduOCRText(byte[] image, BaiduMode baiduMode)
        {
            try
            {
                string token = CachedToken() ?? new AccessToken(baiduMode).GetAccessToken();
                using (var client = new WebClient())
                {
                    var form = new NameValueCollection
                    {
                        { "image", Convert.ToBase64String(image) },
                        { "language_type", Appsettings.BaiduLanguageValue?.ToString() }
                    };
                    byte[] reply = client.UploadValues(ConfigurationManager.AppSettings["OcrUrl"] + "?access_token=" + token, form);
                    IEnumerable<JToken> words = JObject.Parse(Encoding.UTF8.GetString(reply))["words_result"];
                    if (words == null)
                    {
                        throw new WebException(Encoding.UTF8.GetString(reply));
                    }
                    TextResult = string.Join("\r\n", words.Select(w => (string)w["words"]));
                }
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        private static string CachedToken()
        {
            if (!File.Exists(AccessToken.baiduTokenFilePath))
            {
                return null;
            }
            string[] token = File.ReadAllLines(AccessToken.baiduTokenFilePath);
            return token.Length > 1 && long.Parse(token[1]) > AccessToken.CurrentTime2Second() ? token[0] : null;
        }

        private void Fail(Exception ex)
        {
            Error = RequestFailed.tipContent();
            LogHelper.RecordLog(DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now + " " + ex);
        }
    }

    /// <summary>
    /// The translate API's reply.
    /// </summary>
    public class TranslateJson
    {
        public string from { get; set; }
        public string to { get; set; }
        public List<TransResult> trans_result { get; set; }
    }

    public class TransResult
    {
        public string src { get; set; }
        public string dst { get; set; }
    }
}
