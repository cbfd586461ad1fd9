/*
 * Writes the temporary screenshot at Appsettings.screenTempPath into a one-page PDF in the folder
 * from Settings.Default.SavePDFDirectory, named after the current file time. The constructor sets
 * the page size to the image dimensions from Appsettings and the orientation to Auto. imagetoPDF
 * then picks the page size from the orientation, scales the image to fit inside the margins, and
 * centers it in a one-cell, full-width table.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using ScreenOCR.Helper;
using System;
using System.IO;

namespace ScreenOCR.Extension
{
    internal enum Orientation
    {
        Auto,
        Portrait,
        Landscape
    }

    internal class GeneratePDF
    {
        /// <summary>
        /// iTextSharp measures in points, so an 800 by 600 value gives an 800 by 600 point page.
        /// </summary>
        internal Rectangle PageSize { get; set; }

        internal float Margin { get; set; }

        internal Orientation Orientation { get; set; }

        internal GeneratePDF()
        {
            this.setPageSize();
            this.setOrientation();
        }

        private void setPageSize()
        {

            this.PageSize = new Rectangle(Appsettings.imageWidth, Appsettings.imageHeight);
        }

        private void setMargin()
        {
        }

        private void setOrientation()
        {
            this.Orientation = Orientation.Auto;
        }

        internal void imagetoPDF()
        {



            string path = Settings.Default.SavePDFDirectory;
            Document doc;

            var fileTime = DateTime.Now.ToFileTime();

            // FileMode.Create overwrites any existing file that has the same name.
            string filepath = path + @"\" + fileTime.ToString() + ".pdf";


           doc = new Document();

            doc.SetMargins(5f, 5f, 5f, 5f);

            using (FileStream filestream = new FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // The writer must be attached before Open so that content is written to
                // filestream.
                PdfWriter.GetInstance(doc, filestream);




                doc.Open();

                

                // FileShare.ReadWrite allows the image to be read while another handle still has
                // it open for writing.
                using (FileStream filestreamImage = new FileStream(Appsettings.screenTempPath, FileMode.Open, FileAccess.Read,
                FileShare.ReadWrite))
                {
                    iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(filestreamImage);

                    switch (Orientation)
                    {
                        case Orientation.Auto:

                            doc.SetPageSize(PageSize);
                            break;

                        case Orientation.Portrait:
                            doc.SetPageSize(PageSize);
                            break;

                        case Orientation.Landscape:
                            // Rotate swaps the dimensions, so 800 by 600 becomes 600 by 800.
                            doc.SetPageSize(PageSize.Rotate());
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // SetPageSize applies to the page begun by NewPage, which is why NewPage comes
                    // after the switch.
                    doc.NewPage();

                    // The extra 1 point keeps the image strictly inside the margins; with 5-point
                    // margins on an 800 by 600 page, the box is 789 by 589.
                    image.ScaleToFit(new Rectangle(0F, 0F, doc.PageSize.Width - (doc.RightMargin + doc.LeftMargin + 1F),
                        doc.PageSize.Height - (doc.BottomMargin + doc.TopMargin + 1F)));
                    image.Alignment = Element.ALIGN_CENTER;

                    PdfPTable imageTable = new PdfPTable(1) { WidthPercentage = 100 };
                    PdfPCell imageCell = new PdfPCell()
                    {
                        VerticalAlignment = Element.ALIGN_MIDDLE,
                        MinimumHeight = doc.PageSize.Height - (doc.BottomMargin + doc.TopMargin),
                        Border = Rectangle.NO_BORDER,
                        BorderWidth = 0f,
                        Padding = 0f,
                        Indent = 0f,
                    };

                    imageCell.AddElement(image);
                    imageTable.AddCell(imageCell);
                    doc.Add(imageTable);
                }

                // Close finishes the PDF while filestream is still open, before the using block
                // disposes it.
                doc.Close();
            }


        }
    }
}
