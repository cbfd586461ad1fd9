using System.IO;

namespace ScreenOCR.Helper
{
    /// <summary>
    /// The trial: OCR runs are allowed while fewer than 20 have been recorded.
    /// </summary>
    internal static class CoolOCR
    {
        internal const int TrialRuns = 20;

        private static string CountPath => AccessToken.GetPath() + "\\Tc.dat";

        internal static bool GetTc()
        {
            return Count() < TrialRuns;
        }

        internal static void saveTc()
        {
            File.WriteAllText(CountPath, (Count() + 1).ToString());
        }

        /// <summary>
        /// A count that can't be read counts as used up.
        /// </summary>
        private static int Count()
        {
            if (!File.Exists(CountPath))
            {
                return 0;
            }
            return int.TryParse(File.ReadAllText(CountPath), out int count) ? count : TrialRuns;
        }
    }
}
