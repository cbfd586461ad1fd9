/*
 * Appends one message line to a text file named after fileName inside Log\ErrorMsg under the
 * current directory, creating the folder and file when needed. Any exception is swallowed, so a
 * logging failure never reaches the caller.
 */
using System;
using System.IO;

namespace ScreenOCR.Helper
{
    class LogHelper
    {
        /// <summary>
        /// 文件保存路径
        /// </summary>
        public static string FilePath { get; set; }

        /// <summary> 
        /// 记录日志（如果是异常的话，则格式：时间 + 异常信息 + 异常内容） 
        /// </summary>
        /// <param name="fileName">ex:2012-08-09</param> 
        /// <param name="errorMsg">日志内容</param> 
        public static void RecordLog(string fileName, string errorMsg)
        {
            try
            {
                // Based on the current working directory, which may differ from the executable's
                // folder.
                string path = Environment.CurrentDirectory + "\\" + "Log" + "\\" + "ErrorMsg" + "\\";
                FilePath = path;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // For example, "2012-08-09" becomes ...\Log\ErrorMsg\2012-08-09.txt.
                string filePath = path + fileName + ".txt";
                if (!File.Exists(filePath))
                {
                    FileInfo fi = new FileInfo(filePath);
                    fi.Create().Close();
                }
                using StreamWriter sw = File.AppendText(filePath);
                // Only errorMsg is written, so any time or exception detail has to be part of it
                // already.
                sw.WriteLine(errorMsg);
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {}
        }
    }
}
