/*
 * Checks whether a newer build is available. CheckForUpdate reads the running assembly's version,
 * asks update.getUpdateInfo for version data from the configured download address, stores the
 * result in the shared static info list and compares its second entry with the local version. When
 * the remote version is higher, the user gets an OK/Cancel dialog, and true is returned only on
 * OK. updateConfig holds the paths of the main executable and the updater under the startup
 * folder.
 */
using AutoUpdate;
using ScreenOCR.Helper;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace ScreenOCR.AutoUpdate
{
    internal class updateConfig
    {
        //update app name prefix
        internal const string updaterPrefix = "M1234_";
        //update success text & current text
        internal const string updateSuccess = "UpdateMe has been successfully updated";
        internal const string updateCurrent = "No updates available for UpdateMe";
        internal const string updateInfoError = "Error in retrieving UpdateMe information";

        internal static string processToEnd =  "ScreenOCR";
        /// <summary>
        /// Static initializers run once, so postProcess keeps the value built from processToEnd at
        /// type load even if processToEnd is reassigned later.
        /// </summary>
        internal static string postProcess = Application.StartupPath + "\\" + processToEnd + ".exe";
        internal static string updater = Application.StartupPath  + "\\update.exe";
    }

    internal class updateInformation
    {
        /// <summary>
        /// When the UpdateUrl app setting is absent, ?? supplies the built-in default address.
        /// </summary>
        internal static readonly string downloadsurl = System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"] ?? "https://ocr-updates.example/";

        internal const string versionfilename = "update.txt";

    }

    public class AutoUpdated
    {
        public static string CurrentVersion
        {
            get; set;
        }
       
        public static bool CheckForUpdate()
        {
            CurrentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
             Console.WriteLine("Current Version is {0}", CurrentVersion);
            info = update.getUpdateInfo(updateInformation.downloadsurl, updateInformation.versionfilename,
                Application.StartupPath + "\\", 1);
           Console.WriteLine("Update info {0}", info);
            // A null result from getUpdateInfo is reported as no update.
            if (info == null)
            {
                Console.WriteLine("Complete Check Updater, 1");
                return false;
            }
            else
            {


                Version current = new Version(CurrentVersion);
                if (new Version(info[1]) > current) // version on downloaded file is higher
                {
                    Console.WriteLine("Complete Check Updater, 2");
                    if (MessageBox.Show(LangHelper.FindNewVersion(0), "Update Check",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        return true;


                    else return false;
                }
                else
                {
                    Console.WriteLine("Complete Check Updater, 3");
                    return false;
                }

                
            }

           
        }
        /// <summary>
        /// Shared by all callers and replaced on each CheckForUpdate; it starts as an empty list.
        /// </summary>
        public static List<string> info = new List<string>();
    }

}
