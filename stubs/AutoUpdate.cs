// Stand-in for the AutoUpdate updater library: fetches the update information file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace AutoUpdate
{
    public class update
    {
        // Downloads address + file to folder + file and returns its lines; null on any failure.
        // The last argument is accepted and ignored: nothing in the caller gives it a meaning.
        public static List<string> getUpdateInfo(string address, string file, string folder, int n)
        {
            try
            {
                using (var web = new WebClient()) web.DownloadFile(address + file, folder + file);
                return File.ReadAllLines(folder + file).ToList();
            }
            catch { return null; }
        }
    }
}
