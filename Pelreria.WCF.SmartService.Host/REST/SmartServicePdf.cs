/*
 * Turns a posted list of items into PDF bytes: a header row of property names, then one text row
 * per item, over as many pages as the rows need, each page titled with the description. Fonts come
 * through a resolver that reads DejaVu Sans files from the system font folder, installed
 * process-wide on the first call.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using Pelreria.SmartLinkSDK;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Pelreria.WCF.REST
{
    /// <summary>
    /// Builds a PDF report: the description as its title, then the data as a table with a column per
    /// property of the items.
    /// </summary>
    public class SmartServicePdf : ISmartServicePdf
    {
        private static readonly ILog Log = log4net.LogManager.GetLogger(typeof(SmartServicePdf));

        public byte[] GetPdf(string sdKey, PdfDataAndDescription pdfDataAndDescription)
        {
            // An empty key, a null body, or a null or empty Data list all go to JSmartLink's fault
            // helper with an ArgumentException.
            if (string.IsNullOrEmpty(sdKey) || pdfDataAndDescription == null || pdfDataAndDescription.Data == null || pdfDataAndDescription.Data.Count == 0)
            {
                new JSmartLink().ThrowWebFaultExceptionAsXMLStandardFault(MethodBase.GetCurrentMethod().Name, new ArgumentException("No data to print."), Log);
            }
            // GlobalFontSettings is shared by the whole process, so the resolver is set only while
            // none is, and later calls reuse it.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
            // Columns come from the first item's runtime type, in the order GetProperties returns
            // them, and every row is read through these same properties.
            PropertyInfo[] columns = pdfDataAndDescription.Data[0].GetType().GetProperties();
            PdfDocument document = new PdfDocument();
            document.Info.Title = pdfDataAndDescription.Description ?? "";
            XFont titleFont = new XFont("DejaVu Sans", 14, XFontStyleEx.Bold);
            XFont headerFont = new XFont("DejaVu Sans", 7, XFontStyleEx.Bold);
            XFont font = new XFont("DejaVu Sans", 7);
            XGraphics graphics = null;
            double width = 0, y = 0;
            // Row -1 is the header row, so 3 items draw 4 lines. A page takes lines at y = 70, 84,
            // ... 798; the next y, 812, is over 800 and opens a new page, so a page holds 53 lines
            // and only the first page has the header.
            for (int row = -1; row < pdfDataAndDescription.Data.Count; row++)
            {
                if (graphics == null || y > 800)
                {
                    PdfPage page = document.AddPage();
                    graphics = XGraphics.FromPdfPage(page);
                    // Columns share the page width less 30 points on each side; a 595-point page
                    // with 5 columns gives 107 points per column.
                    width = (page.Width.Point - 60) / columns.Length;
                    graphics.DrawString(document.Info.Title, titleFont, XBrushes.Black, 30, 40);
                    y = 70;
                }
                for (int column = 0; column < columns.Length; column++)
                {
                    // Convert.ToString turns a null property value into an empty cell.
                    object value = row < 0 ? columns[column].Name : columns[column].GetValue(pdfDataAndDescription.Data[row], null);
                    graphics.DrawString(Convert.ToString(value), row < 0 ? headerFont : font, XBrushes.Black,
                        new XRect(30 + column * width, y, width - 4, 12), XStringFormats.TopLeft);
                }
                y += 14;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                document.Save(stream, false);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// PDFsharp has no fonts of its own off Windows: it takes DejaVu Sans from the system.
        /// </summary>
        private class SystemFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
            }

            public byte[] GetFont(string faceName)
            {
                // Face names from ResolveTypeface become file names, such as DejaVuSans-Bold.ttf;
                // a missing file makes ReadAllBytes throw.
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
            }
        }
    }
}
