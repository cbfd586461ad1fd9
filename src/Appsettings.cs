/*
 * Holds process-wide static state (captured text, selected language values, screenshot temp path
 * and size) and two helpers: one turns an image into Base64 JPEG text and one shows a standard
 * information dialog. Most of the other classes bundle a balloon-tip title, icon and display time.
 * Most of them fetch their message from Helper.LangHelper at call time, using the interface
 * language index from settings, so the text follows the current setting. LanguageType holds
 * language codes as constants.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ScreenOCR
{
    /// <summary>
    /// 全局变量
    /// </summary>
    class Appsettings
    {
        internal static string ScreenString;
        /// <summary>
        /// The three language values are typed as object, so a reader must cast back to whatever
        /// type was stored.
        /// </summary>
        internal static object GoogleLanguageValue;
        internal static object BaiduLanguageValue;
        internal static object TransLanValue;
        internal static string screenTempPath;
        internal static float imageWidth;
        internal static float imageHeight;

        //备份下载地址 
        public const string downloadsurl = "http://ocr.example/";
        //更新文件名
        public const string versionfilename = "update.txt";

        /// <summary>
        /// Saves the image as JPEG into memory, copies the whole stream into a byte array of
        /// exactly its length and returns that as Base64. The output is always JPEG, whatever
        /// format the image came from.
        /// </summary>
        internal static string base64Code(Image screenImage)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                screenImage.Save(ms, ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                // Save leaves the position at the end of the written data. Rewinding lets Read
                // fill arr from the first byte; without it Read would copy nothing.
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
        }

        /// <summary>
        /// 系统标准弹出框显示
        /// </summary>
        internal static void ShowMsg( string msg, string title)
        {
            // Always one OK button with the information icon. The call blocks until the user
            // closes the dialog.
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

    }


    /// <summary>
    /// 请求失败气泡
    /// </summary>
    class RequestFailed
    {
        internal const string tipTitle = "Message";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;
        internal const int tipShowMilliseconds = 200;

        /// <summary>
        /// The text is looked up on every call rather than stored, so a change to
        /// InterfaceLanguageIndex shows up on the next tip.
        /// </summary>
        internal static string tipContent()
        {
            return Helper.LangHelper.RequestFailed(Settings.Default.InterfaceLanguageIndex);

        }
    }

    /// <summary>
    /// 选择区域无效
    /// </summary>
    class ScreenInvalid
    {

        internal const string tipTitle = "Message";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;
        internal const int tipShowMilliseconds = 200;

        /// <summary>
        /// Same pattern as RequestFailed: a fixed title, icon and duration, with content resolved
        /// per call from the interface language index.
        /// </summary>
        internal static string tipContent()
        {

            return Helper.LangHelper.ScreenInvalid(Settings.Default.InterfaceLanguageIndex);

        }

    }

    /// <summary>
    /// 网络连接错误
    /// </summary>
    class NoNetwork
    {
        internal const string tipTitle = "Message";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;
        internal const int tipShowMilliseconds = 200;

        /// <summary>
        /// The content is localized per call, while the title stays the fixed "Message".
        /// </summary>
        internal static string tipContent()
        {
            return Helper.LangHelper.NoNetwork(Settings.Default.InterfaceLanguageIndex);

        }

    }

    /// <summary>
    /// 欢迎提示
    /// </summary>
    class Notify_Begin
    {
        internal const int tipShowMilliseconds = 100;
        /// <summary>
        /// Unlike the content, the title is a static field resolved once, when the class is first
        /// used. It keeps the language selected at that moment even if the setting changes later.
        /// </summary>
        internal static string tipTitle = Helper.LangHelper.WelcomeTitle(Settings.Default.InterfaceLanguageIndex);
        internal const ToolTipIcon tipType = ToolTipIcon.Info;


        internal static string tipContent()
        {

            return Helper.LangHelper.WelcomeContent(Settings.Default.InterfaceLanguageIndex);
        }
    }



    /// <summary>
    /// 关闭窗口提示
    /// </summary>
    class Notify_ClosePictureForm
    {
        internal const int tipShowMilliseconds = 100;

        internal const string tipTitle = "Tips";
        /// <summary>
        /// The content is a fixed constant and is not localized through LangHelper, unlike the
        /// other tips.
        /// </summary>
        internal const string tipContent = "We are still here.";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;


    }

    /// <summary>
    /// Shown when the trial runs are used up.
    /// </summary>
    class Notify_NoTrial
    {
        /// <summary>
        /// This tip has a longer display time than the others (500 against 100 or 200).
        /// </summary>
        internal const int tipShowMilliseconds = 500;

        internal const string tipTitle = "Wrong";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;

        internal static string tipContent()
        {
            return Helper.LangHelper.Notify_NoTrial(Settings.Default.InterfaceLanguageIndex);
        }
    }


    class UploadImageError
    {
        internal const string tipTitle = "Message";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;
        internal const int tipShowMilliseconds = 200;

        internal static string tipContent()
        {
            return Helper.LangHelper.UploadImageError(Settings.Default.InterfaceLanguageIndex);

        }
    }

    /// <summary>
    /// Defines only a title and a localized content, with no icon or display time.
    /// </summary>
    class UploadImageNull
    {
        internal const string tipTitle = "Error";
        internal static string tipContent()
        {
            return Helper.LangHelper.UploadImageNull(Settings.Default.InterfaceLanguageIndex);

        }
    }

    class UploadImageFormatError
    {

        internal const string tipTitle = "Message";
        internal const ToolTipIcon tipType = ToolTipIcon.Info;
        internal const int tipShowMilliseconds = 200;

        internal static string tipContent()
        {

            return Helper.LangHelper.UploadImageFormatError(Settings.Default.InterfaceLanguageIndex);

        }
    }


    /// <summary>
    /// These mix bare codes ("en", "ar") with language-region tags ("zh-TW", "ja-JP"), so they do
    /// not match the codes in the language lists one to one.
    /// </summary>
    class LanguageType
    {
        internal const string English = "en";
        internal const string TraditionalChinese = "zh-TW";
        internal const string Japanese = "ja-JP";
        internal const string Korean = "ko-KR";
        internal const string Arab = "ar";
        internal const string German = "de-DE";
    }


}
