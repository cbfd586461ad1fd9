// Stand-in for DevMateKit (DevMate's update and feedback framework): plain holders of the
// settings the program assigns; nothing reads them.
using System;
using System.Collections.Generic;

namespace DevMateKit.DMFramework
{
    public static class DMFrameworkSettings
    {
        public static string CompanyName { get; set; }
        public static string ApplicationName { get; set; }
        public static string ApplicationBundleId { get; set; }
        public static string ApplicationVersion { get; set; }
        public static string Localization { get; set; }
    }
}

namespace DevMateKit.DMUpdates.API
{
    public static class DMUpdatesFrameworkSettings
    {
        public static string PublicDSAKey { get; set; }
        public static string UpdateArguments { get; set; }
        public static bool CheckForBetaUpdates { get; set; }
        public static bool CheckForTestUpdates { get; set; }
        public static bool CheckForUpdatesAutomatically { get; set; }
        public static Action ActionBeforeStartUpdater { get; set; }
    }
}

namespace DevMateKit.DMFeedback.API
{
    public static class DMFeedbackFrameworkSettings
    {
        public static Dictionary<string, object> ApplicationSettings { get; } = new Dictionary<string, object>();
        public static string LogFilePath { get; set; }
        public static string AdditionalInformation { get; set; }
    }
}
