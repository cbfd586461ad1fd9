/*
 * Turns per-user start at logon on or off by writing or deleting a value under the current user's
 * Run registry key. The value is named after the application domain's friendly name and holds the
 * entry assembly's path. Install and Uninstall check Installed first, so repeated calls change
 * nothing.
 */
using Microsoft.Win32;
using System;
using System.Reflection;

namespace ScreenOCR
{
    public class Installer
    {
        public const string Path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        public static bool Installed
        {

            // 判断是否已设置开机启动
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(Path))
                {
                   
                    // Only whether the value exists matters. The stored path is not compared with
                    // the current location.
                    return key.GetValue(AppDomain.CurrentDomain.FriendlyName) != null;

                }
            }
        }

        public static void Install()
        {
            if (Installed)
                return;

            using (var key = Registry.CurrentUser.OpenSubKey(Path, true))
            {
                key.SetValue(AppDomain.CurrentDomain.FriendlyName, Assembly.GetEntryAssembly().Location);
            }

        }
        public static void Uninstall()
        {
            if (!Installed)
                return;

            using (var key = Registry.CurrentUser.OpenSubKey(Path, true))
            {
                key.DeleteValue(AppDomain.CurrentDomain.FriendlyName);
            }
            

        }


    }
}
