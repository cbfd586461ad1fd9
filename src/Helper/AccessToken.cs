/*
 * Requests an OCR access token by posting the client id and secret held in a BaiduMode to its
 * token URL, reads access_token from the JSON reply, and caches it with an expiry time in a file
 * under the user's application data folder. GetPath builds that folder and the static cache path,
 * and CurrentTime2Second supplies the seconds count the expiry is based on. A network failure is
 * shown in a message box and rethrown, so the cache file is written only after a successful reply.
 */
using Newtonsoft.Json.Linq;
using ScreenOCR.Mode;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ScreenOCR.Helper
{
    class AccessToken
    {
        /// <summary>
        /// The static initializer calls GetPath when the class is first used, so the folder exists
        /// before GetAccessToken writes into it.
        /// </summary>
        internal static string baiduTokenFilePath = GetPath() + "\\B_Token.dat";
        BaiduMode baiduMode;
        public AccessToken(BaiduMode baiduMode)
        {
            this.baiduMode = baiduMode;
        }

        //获取access_token
        public string GetAccessToken()
        {
            string result = null;
            string access_token = null;
            string[] token = new string[2];//存放token+时间

            // Both credentials travel in the query string, so the POST itself carries no body.
            string authHost = baiduMode.TOKENURL + "?grant_type=client_credentials&client_id=" + baiduMode.OCRAPPKEY + "&client_secret=" + baiduMode.OCRKEY;
            try
            {
                HttpWebRequest upload = WebRequest.Create(authHost) as HttpWebRequest;
                upload.ContentType = "multipart/form-data";
                upload.Accept = "*/*";
                upload.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 2.0.50727)";
                upload.Timeout = 30000;
                upload.Method = "post";
                // GetResponse throws WebException for error status codes as well as connection
                // failures, so both reach the catch below.
                var response = upload.GetResponse() as HttpWebResponse;
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    result = sr.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // The error is shown, then handed on to the caller.
                MessageBox.Show(ex.ToString());
                throw;
            }

            // If the reply lacks an access_token field, the indexer yields null and ToString
            // throws here, before the cache file is touched.
            access_token = JObject.Parse(result)["access_token"].ToString();

            // The expiry is a fixed 30 days (30 × 86400 = 2592000 s) counted from now, whatever
            // lifetime the server reports.
            int expires_in = 2592000;//过期时间 30day
            long second = CurrentTime2Second();
            token[0] = access_token; token[1] = (second + expires_in).ToString();

            // WriteAllLines replaces any earlier cache file completely.
            File.WriteAllLines(baiduTokenFilePath, token);//写入到文本 里面是access_token+过期时间

            return access_token;
        }

        //转换为时间戳（秒）

        public static long CurrentTime2Second()
        {
            // The string round trip drops fractions of a second, and the count starts from local
            // 1970-01-01 rather than UTC.
            string sTime = DateTime.Now.ToString();
            DateTime startDay = new DateTime(1970, 1, 1);
            TimeSpan ts = DateTime.Parse(sTime) - startDay;
            // Ticks are 100 ns each, so dividing by 10,000,000 gives whole seconds.
            return ts.Ticks / 10000000;
        }
        internal static string GetPath()
        {
            // The folder is a fixed subfolder of the roaming application data folder, created on
            // the first call if it is absent.
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\EasyScreenOCR";
            DirectoryInfo folder = new DirectoryInfo(path);
            //如果该目录没有创建，则创建该目录
            if (!folder.Exists)
            {
                folder.Create();
            }
            return path;
        }
    }
}
