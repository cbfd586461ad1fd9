/*
 * Sends a license request to a remote endpoint as an HTTP GET with query parameters and reads the
 * JSON reply into LibReponse. Reg picks the endpoint and parameter names from the product ID and
 * adds a random four-character instance value from getRandrom. It then maps the reply to true or
 * false, with one rule for a "check" request and another for the rest. If the server cannot be
 * reached or the reply cannot be read, Reg shows a message box and returns false.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Collections.Specialized;
using System.Web;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ScreenOCR
{
    class LibTest
    {
       

        public static bool Reg(string licenseKye, string licenseEmail, string requestType,string productID)
        {

            //激活的
            string cd = "http://ocr.example/subscription/";

            //注册的
            string serverUrl = "http://register.example/blog/";
            string act = "api_key";
            string et = "am-software-api";
            
            UriBuilder uriBuilder = new UriBuilder(cd);

            // For this product ID the request goes to the second endpoint. The supplied email is
            // replaced by a fixed placeholder, and the key is sent as license_key rather than
            // api_key, with a different wc-api value.
            if (productID == "EasyScreenOCR")
            {
                uriBuilder = new UriBuilder(serverUrl);
                licenseEmail = "noemailrequired@mail.example";
                et = "software-api";
                act = "license_key";

            }

            // A port of -1 tells UriBuilder to use the scheme's default, so no port appears in the
            // built URI.
            uriBuilder.Port = -1;
            string codeId = licenseKye;
            string pId = productID;
            string email = licenseEmail;
            // A fresh random instance value is generated on each call.
            string code = getRandrom(4);
            string action = requestType;
            NameValueCollection parameters = HttpUtility.ParseQueryString(uriBuilder.Query);
            parameters["wc-api"] = et;
            parameters["email"] = email;
            parameters[act] = codeId;
            
            parameters["request"] = action;
            parameters["product_id"] = pId;
            parameters["instance"] = code;
            parameters["software_version"] = "1.0.0";
            // The collection from ParseQueryString serializes back to URL-encoded name=value
            // pairs, so special characters in the key or email are escaped.
            uriBuilder.Query = parameters.ToString();
            string rst = uriBuilder.ToString();

            Console.WriteLine("activation request:");
            // Only the scheme, host and path are printed, so the query holding the key and email
            // stays out of the console.
            Console.WriteLine(uriBuilder.Scheme + "://" + uriBuilder.Host + uriBuilder.Path);

            try
            {
                WebClient lwc = new WebClient();
                string json = lwc.DownloadString(rst);
                DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(LibReponse));
                
                // ASCII encoding turns any non-ASCII character in the reply into '?' before
                // parsing.
                MemoryStream ms = new MemoryStream(Encoding.ASCII.GetBytes(json));
                var response = (LibReponse)ds.ReadObject(ms);
                Console.WriteLine("CheckSuccess: " + response.Success);
                Console.WriteLine("Activation: " + response.Activated);
                Console.WriteLine("ErrorCode:" + response.ErrorCode);
                Console.WriteLine("ErrorMessage:" + response.ErrorMessage);
                Console.WriteLine("Message:" + response.Message);
                Console.WriteLine("ErrorCode:" + response.Sig);

                // For "check", only Success decides, and it must equal the text "true" exactly.
                // The error fields are ignored.
                if (requestType == "check")
                {
                    if (response.Success == "true")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }


                // For other request types, failure needs both an error message and an error code.
                // A reply with code "101" but an empty error counts as success. The dialog appears
                // only when requestType is exactly "Activation".
                if (!String.IsNullOrEmpty(response.ErrorMessage) && !String.IsNullOrEmpty(response.ErrorCode))
                {
                    if (requestType == "Activation")
                    {
                        MessageBox.Show("Could not activate product： " + response.ErrorMessage, "Register Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    return false;

                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured. Could not activate the license: " + ex.Message, "Register Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
          
        }

        /// <summary>
        /// For each character, draws four bytes from the cryptographic generator, reads them as an
        /// unsigned 32-bit value and takes it modulo the 62-character alphabet. A value of 63 gives
        /// index 1, the character '1'. A num of 0 returns an empty string.
        /// </summary>
        protected static string getRandrom(int num)
    {
        string str = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        string code = "";
        using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
        {
            byte[] buffer = new byte[4];
            for (int i = 0; i < num; i++)
            {
                random.GetBytes(buffer);
                code += str[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)str.Length)].ToString();
            }
        }
        return code;
    }

    }

   

    [DataContract]
    class LibReponse
    {
        [DataMember(Name = "activated")]
        public string Activated { get; set; }

        [DataMember(Name = "instance")]
        public string Instance { get; set; }

        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// Timestamp is the only numeric member, and Reg compares Success as text.
        /// </summary>
        [DataMember(Name = "timestamp")]
        public int Timestamp { get; set; }

        [DataMember(Name = "sig")]
        public string Sig { get; set; }

        [DataMember(Name = "code")]
        public string ErrorCode { get; set; }
        
        [DataMember(Name = "error")]
        public string ErrorMessage { get; set; }
        [DataMember(Name = "success")]
        public string Success { get; set; }
    }
}
