using System.Drawing;

namespace ScreenOCR.Properties
{
    /// <summary>
    /// The images embedded from this folder. They are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Get(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("ScreenOCR.Properties." + name));
        }

        internal static Bitmap loading => Get("loading.gif");
        internal static Bitmap bg_drag_en => Get("bg_drag_en.png");
        internal static Bitmap bg_drag_tw => Get("bg_drag_tw.png");
        internal static Bitmap bg_drag_jp => Get("bg_drag_jp.png");
        internal static Bitmap bg_drag_kr => Get("bg_drag_kr.png");
        internal static Bitmap bg_drag_de => Get("bg_drag_de.png");
        internal static Bitmap bg_drop_en => Get("bg_drop_en.png");
        internal static Bitmap bg_drop_tw => Get("bg_drop_tw.png");
        internal static Bitmap bg_drop_jp => Get("bg_drop_jp.png");
        internal static Bitmap bg_drop_kr => Get("bg_drop_kr.png");
        internal static Bitmap bg_drop_de => Get("bg_drop_de.png");
    }
}
