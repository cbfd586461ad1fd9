/*
 * Fills the static settings of the DevMateKit framework: application identity and localization,
 * the public DSA key for the updates module, the update policy, and feedback data. Each method
 * only assigns settings, so it takes effect only if it runs before the framework reads those
 * values.
 */
using DevMateKit.DMFeedback.API;
using DevMateKit.DMFramework;
using DevMateKit.DMUpdates.API;
using System;

namespace ScreenOCR.Helper
{
    class DevMate
    {
        internal static void InitiateDevMate()
        {
            // Identity and localization values the framework reports; the version is a literal and
            // has to be edited by hand for each release.
            DMFrameworkSettings.CompanyName = "Miberia";
            DMFrameworkSettings.ApplicationName = "EasyScreenOCR";
            DMFrameworkSettings.ApplicationBundleId = "YOUR_APPLICATION_BUNDLE_ID";
            DMFrameworkSettings.ApplicationVersion = "2.1.0";
            DMFrameworkSettings.Localization = "en";
            // The PEM block is joined with \r\n line breaks, and the text between the BEGIN and
            // END markers must stay byte for byte intact.
            DMUpdatesFrameworkSettings.PublicDSAKey = "-----BEGIN PUBLIC KEY-----\r\n" +
                "MIIBtjCCASsGByqGSM44BAEwggEeAoGBAPnA0Q896Ua0vWxB21rtWHk/tiSyeqpj\r\n" +
                "K7hRkpEaQMTZVbF3Q2kN11Mnem5kybezcxh5JORJ8yAv+Lbfn4HKVTtxajq4jb7q\r\n" +
                "J7RlNDJubUGVh6ww0pXAMZL/zvlI98ANRDosZSdcgHJSnfSlhQzh/t8IHTF/hwpx\r\n" +
                "YIdM/NG8mLXhAhUA0/il639y4dDihXtAfL10KaLZxukCgYB5MTJdy43X+isjxkUL\r\n" +
                "HC1pZl6viF/5zC4ANvfc8V70PVwRtqwgMOHg5c+k8WwLj9hO71AhW79L2wBZek7C\r\n" +
                "15MpcqAVzMYbYPqaU7PHqmVF9MxrzNj8Vqz0CT9/qsceFkTyQ+gWzo8H8VMOTR2J\r\n" +
                "iVpTjtW30WNFxwJQu4OtqR0SgwOBhAACgYBmyCuW2W/0lmv+MKmFZuFCWwgfBM40\r\n" +
                "FFglLQT2hG/0eIzci4GRKdfU0YjuRuyrEVIvD0cdLQVYZvv/zyYAJsMcaiYWjp6k\r\n" +
                "eT638xT6KHyHb/ixrAaHi/uTf7thdt4ZQXjz997PFrWXPNGT9t6V5KrwMHQ5iNMq\r\n" +
                "w85HF6YZtdZNBw==\r\n" +
                "-----END PUBLIC KEY-----";
            }

        internal static void InitiateDevMateUpdate()
        {
            // These arguments are passed to the updater when it starts.
            DMUpdatesFrameworkSettings.UpdateArguments = "/silent";
            // Beta updates are offered, test builds are not, and checks run without the user
            // asking.
            DMUpdatesFrameworkSettings.CheckForBetaUpdates = true;
            DMUpdatesFrameworkSettings.CheckForTestUpdates = false;
            DMUpdatesFrameworkSettings.CheckForUpdatesAutomatically = true;
            // Environment.Exit(0) ends the process at once, before the updater starts, without the
            // normal form-closing sequence.
            DMUpdatesFrameworkSettings.ActionBeforeStartUpdater = delegate
            {
                Environment.Exit(0);
            };
        }

        internal static void InitiateDevLog()
        {
            // AppRunCount is a fixed 0 here and is not read from Settings.
            DMFeedbackFrameworkSettings.ApplicationSettings.Add("Setting1", "Value1");
            DMFeedbackFrameworkSettings.ApplicationSettings.Add("Language", "en");
            DMFeedbackFrameworkSettings.ApplicationSettings.Add("AppRunCount", 0);
            DMFeedbackFrameworkSettings.ApplicationSettings.Add("Setting2", "Value2");
            // This log path is an absolute path of its own and does not match the folder LogHelper
            // writes to.
            DMFeedbackFrameworkSettings.LogFilePath = @"C:\Program Files\AppName\Logs\logfile.log";
            DMFeedbackFrameworkSettings.AdditionalInformation = "Version with hidden feature";
        }
    }
}
