// Stand-in for iTextSharp 5's Image.ScaleToFit(Rectangle), which iTextSharp.LGPLv2.Core lacks.
namespace iTextSharp.text
{
    public static class ImageScaleExtensions
    {
        public static void ScaleToFit(this Image image, Rectangle rect) => image.ScaleToFit(rect.Width, rect.Height);
    }
}
