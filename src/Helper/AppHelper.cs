/*
 * Maps an integer language index (0 English, 1 Traditional Chinese, 2 Japanese, 3 Korean, 4
 * German) to a culture name and to the matching drag and drop background images, falling back to
 * English for any other value. It also wraps two reads of Settings.Default: a persisted counter
 * that counts down by one per call, and a check on whether more than a day has passed since a
 * stored time.
 */
using System;

namespace ScreenOCR.Helper
{
    class AppHelper
    {
        internal static string ProductID { get; set; }

        /// <summary>
        /// The CultureInfo constructor throws for an unknown culture name; every name
        /// GetLanguageName returns is a valid one.
        /// </summary>
        internal static System.Globalization.CultureInfo GetCultureInfo(string languageName)
        {
            return new System.Globalization.CultureInfo(languageName);
        } 


        /// <summary>
        /// For example, 2 gives "ja-JP", while -1 or 5 fall to the default "en". Index 0 yields the
        /// neutral "en", and the other indexes yield region-specific names.
        /// </summary>
        internal static string GetLanguageName(int languageType)
        {
            string LanguageStr;
            switch (languageType)
            {
                case 0:
                    LanguageStr = "en";
                    break;
                case 1:
                    LanguageStr = "zh-TW";
                    break;
                case 2:
                    LanguageStr = "ja-JP";
                    break;
                case 3:
                    LanguageStr = "ko-KR";
                    break;
                case 4:
                    LanguageStr = "de-DE";
                    break;
                default:
                    LanguageStr = "en";
                    break;
            }
            return LanguageStr;
        }

        /// <summary>
        /// Uses the same index order as GetLanguageName, so the image and the language stay in step
        /// only if both switches change together.
        /// </summary>
        internal static System.Drawing.Image BgImage_Drag(int languageType)
        {
            System.Drawing.Image BgImage;

            switch (languageType)
            {
                case 0:
                    BgImage = Properties.Resources.bg_drag_en;
                    break;
                case 1:
                    BgImage = Properties.Resources.bg_drag_tw;
                    break;
                case 2:
                    BgImage = Properties.Resources.bg_drag_jp;
                    break;
                case 3:
                    BgImage = Properties.Resources.bg_drag_kr;
                    break;
                case 4:
                    BgImage = Properties.Resources.bg_drag_de;
                    break;

                default:
                    BgImage = Properties.Resources.bg_drag_en;
                    break;
            }
            return BgImage;
        }
        /// <summary>
        /// Same index order and English fallback as BgImage_Drag.
        /// </summary>
        internal static System.Drawing.Image BgImage_Drop(int languageType)
        {
            System.Drawing.Image BgImage;
            switch (languageType)
            {
                case 0:
                    BgImage = Properties.Resources.bg_drop_en;
                    break;
                case 1:
                    BgImage = Properties.Resources.bg_drop_tw;
                    break;
                case 2:
                    BgImage = Properties.Resources.bg_drop_jp;
                    break;
                case 3:
                    BgImage = Properties.Resources.bg_drop_kr;
                    break;
                case 4:
                    BgImage = Properties.Resources.bg_drop_de;
                    break;
                default:
                    BgImage = Properties.Resources.bg_drop_en;
                    break;
            }
            return BgImage;
        }

        /// <summary>
        /// Saves before returning, so the decrement persists even if the caller stops early. For
        /// example, 20 becomes 19. Nothing stops the value from going below zero.
        /// </summary>
        static internal int Esquerda()
        {
            Settings.Default.Esquerda = Settings.Default.Esquerda - 1;
            Settings.Default.Save();
            return Settings.Default.Esquerda;
        }

        /// <summary>
        /// True only when more than a full day has passed since Tempo. For example, 1.5 days gives
        /// true, exactly 24 hours gives false, and a Tempo in the future gives a negative span and
        /// false.
        /// </summary>
        internal static bool GetTimeSpan()
        {
            TimeSpan ts1 = new TimeSpan(Settings.Default.Tempo.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan ts = ts2.Subtract(ts1);
            return ts.TotalDays > 1 ? true : false;
        }
    }
}
