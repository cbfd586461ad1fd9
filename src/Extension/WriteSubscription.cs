/*
 * Stores and loads a registration record. ValidateUsrInfo builds a machine code from WMI
 * processor, BIOS and baseboard identifiers, serializes it with the email, license key, product ID
 * and status as JSON through Ri, encodes the text with Assistancecs.Getcoder and writes it to
 * CoolLib.txt under a RalbeTro folder in roaming AppData. GetUsrInfo reads the file back, decodes
 * it with Cool.Cool.DeCode, deserializes it into Si and fills the static properties, with
 * usrInfoExist reporting success. Ri and Si share property names, so JSON written from one maps
 * onto the other.
 */
using Assistance;
using Cool;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Management;
using System.Text;

namespace ScreenOCR.Extension
{
    internal class WriteSubscription
    {
        /// <summary>
        /// These are set only by GetUsrInfo, and a failed load leaves them at their previous
        /// values, so check usrInfoExist first.
        /// </summary>
        internal static string emailAddress { get; set; }
        internal static string licenseKey { get; set; }
        internal static string productID { get; set; }

        internal static string machineCode { get; set; }

        internal static bool usrInfoExist { get; set; }

        #region Ri Class

        [Serializable]
        internal class Ri
        {
            /// <summary>
            /// The property names become the JSON keys um, sn, mc, pcd and stat; Si must keep the
            /// same names to read them back.
            /// </summary>
            public string um { get; set; }

            public string sn { get; set; }

            public string mc { get; set; }

            public string pcd { get; set; }

            public bool stat { get; set; }

            public Ri(string emailAddress, string licenseKey, string machineCode, string productID, bool status)
            {
                this.um = emailAddress;
                this.sn = licenseKey;
                this.mc = machineCode;
                this.pcd = productID;
                this.stat = status;
            }
        }

        #endregion

        #region Si Class

        internal class Si
        {
            public string um { get; set; }

            public string sn { get; set; }

            public string mc { get; set; }

            public string pcd { get; set; }

            public bool stat { get; set; }

            /// <summary>
            /// Json.NET uses this constructor, but the JSON keys do not match its parameter names,
            /// so the arguments receive defaults and the values arrive through the public setters.
            /// </summary>
            public Si(string emailAddress, string licenseKey, string machineCode, string productID, bool status)
            {
                this.um = emailAddress;
                this.sn = licenseKey;
                this.mc = machineCode;
                this.pcd = productID;
                this.stat = status;
            }
        }

        #endregion

        public class CoolConfig
        {
            internal const string usrInfogName = "CoolLib.txt";
            /// <summary>
            /// The path is built once, when the type is first used.
            /// </summary>
            internal static string usrInfoFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RalbeTro";
            internal static string usrInfoPath = usrInfoFolder + "\\" + usrInfogName;
        }

        /// <summary>
        /// The parameters come in a different order from Ri's constructor, where the email comes
        /// first, so the arguments are reordered at the call.
        /// </summary>
        internal static void ValidateUsrInfo(string licenseKey, string emailAddress, string productID, bool status)
        {
            var machineCode = GetMi();
            var usrInfo = JsonConvert.SerializeObject(new Ri(emailAddress, licenseKey, machineCode, productID, status));
            writeReg(usrInfo);
        }

        private static void writeReg(string usrInfo)
        {
            // The file holds encoded text, not raw JSON, so GetUsrInfo must decode it with a
            // matching key.
            string cool = Assistancecs.Getcoder(usrInfo, "ENCODING_KEY_PLACEHOLDER");

            DirectoryInfo di = new DirectoryInfo(CoolConfig.usrInfoFolder);
            // The folder must exist before WriteAllText, which replaces any earlier record.
            if (!di.Exists) di.Create();
            File.WriteAllText(CoolConfig.usrInfoPath, cool);
        }

        private static void RenameTxttoDll(string path)
        {
            var changeExtension = Path.ChangeExtension(path, ".dat");
            // File.Move throws if a file with the target name already exists.
            System.IO.File.Move(path, changeExtension);
        }
        private static void RenameDlltoTxt(string path)
        {
            var changeExtension = Path.ChangeExtension(path, ".txt");
            System.IO.File.Move(path, changeExtension);
        }

        private static object Crb(string data)
        {
            // UTF-8 bytes go to Base64 and then to UTF-16 bytes; "ab" becomes "YWI=", which is 8
            // bytes.
            return Encoding.Unicode.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(data)));
        }

        /// <summary>
        /// Values are joined with no separators, in enumeration order across every returned
        /// instance; a null property adds nothing, so the result can be empty.
        /// </summary>
        internal static string GetMi()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            string s = "";
            foreach (ManagementObject mo in searcher.Get())
            {
                s += mo.GetPropertyValue("ProcessorId")?.ToString();
            }
            // Reusing the searcher with a new Query runs a fresh WMI query on the next Get.
            searcher.Query = new ObjectQuery("select * from Win32_BIOS");
            foreach (ManagementObject mo in searcher.Get())
            {
                s += mo.GetPropertyValue("SerialNumber")?.ToString();
            }
            searcher.Query = new ObjectQuery("select * from Win32_BaseBoard");
            foreach (ManagementObject mo in searcher.Get())
            {
                s += mo.GetPropertyValue("SerialNumber")?.ToString();
            } 
            return s;
        }

        internal static void GetUsrInfo()
        {
            var readReg = ReadReg();
            // ReadReg returns null when the file is missing, and this check treats null and blank
            // content alike.
            if (string.IsNullOrWhiteSpace(readReg))
            {
                usrInfoExist = false;
                return;
            }

            try
            {
                var js = JsonConvert.DeserializeObject<Si>(Cool.Cool.DeCode(readReg, "ENCODING_KEY_PLACEHOLDER"));
                emailAddress = js.um;
                licenseKey = js.sn;
                productID = js.pcd;
                machineCode = js.mc;
                usrInfoExist = true;
            }
            catch
            {
                usrInfoExist = false;
                return;
            }
        }

        internal static string ReadReg()
        {
            // A missing file gives null, and an existing empty file gives "".
            string readText = "";
            if (File.Exists(CoolConfig.usrInfoPath))
            {
                using (StreamReader streamReader = new StreamReader(CoolConfig.usrInfoPath))
                {
                    readText = streamReader.ReadToEnd();
                }
                return readText;
            }

            return null;
        }
    }
}
