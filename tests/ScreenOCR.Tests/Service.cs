/*
 * Launches the Python script stubs/ocr_service.py with the app's configuration file path, then
 * waits until the host and port of the VisionApiUrl setting accept TCP connections. The script is
 * found by walking up the folders from the test binaries. Start does nothing while a process is
 * held, and Stop kills and clears that process. Stop also runs when the app domain unloads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ScreenOCR.Tests
{
    /// <summary>
    /// Starts and stops the stand-in service of stubs/ on the config's address.
    /// </summary>
    internal static class Service
    {
        private static Process process;

        public static void Start()
        {
            if (process != null)
            {
                return;
            }
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "ocr_service.py")))
            {
                // Trimming the trailing '/' makes GetDirectoryName return the parent folder; for
                // example "/a/bin/" becomes "/a/bin", which then becomes "/a".
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            process = Process.Start(new ProcessStartInfo("python3",
                $"\"{Path.Combine(folder, "stubs", "ocr_service.py")}\" \"{AppDomain.CurrentDomain.SetupInformation.ConfigurationFile}\"")
            { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Stop();
            var uri = new Uri(System.Configuration.ConfigurationManager.AppSettings["VisionApiUrl"]);
            // Up to 100 tries 100 ms apart, about ten seconds in all; if the port never opens,
            // Start returns without an error.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // A connection that succeeds proves the port is listening, and it is dropped
                    // at once.
                    using (new TcpClient(uri.Host, uri.Port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public static void Stop()
        {
            // The comparison is true only when a process exists and is still running.
            if (process?.HasExited == false) process.Kill();
            process?.WaitForExit();
            process = null;
        }
    }
}
