// Stand-in for the page renderer (WPF and a PDF renderer are not available here): it renders no
// content but writes one blank JPEG per page of the document, named as FileConvert names the pages
// of a TIFF: <name without extension, at most 32 characters><page from 1>.jpg beside the document.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Xps.Packaging;

namespace PrintControl.Common
{
    public class XPSHelper
    {
        /// <summary>
        /// The pages of a PDF are its "/Type /Page" objects ("/Type /Pages" are tree nodes).
        /// </summary>
        public static void ConvertPdfToJpg(string path)
        {
            WritePages(path, Regex.Matches(File.ReadAllText(path), @"/Type\s*/Page[^s]").Count);
        }

        public static void ConvertXpsToJpg(string path, string color)
        {
            using (XpsDocument document = new XpsDocument(path, FileAccess.Read))
            {
                WritePages(path, document.GetFixedDocumentSequence().DocumentPaginator.PageCount);
            }
        }

        /// <summary>
        /// Writes the XPS document srcXps with the keyword as its pages' background to destPath.
        /// The stand-in draws no background: the document is written as it is.
        /// </summary>
        public bool AddBackGroundStart(string srcXps, string destPath, string keyword)
        {
            File.Copy(srcXps, destPath, true);
            return true;
        }

        private static void WritePages(string path, int pages)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            name = name.Length > 32 ? name.Substring(0, 32) : name;
            using (Bitmap page = new Bitmap(210, 297))
            {
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                }
                for (int i = 1; i <= pages; i++)
                {
                    page.Save(Path.Combine(Path.GetDirectoryName(path), name + i + ".jpg"), ImageFormat.Jpeg);
                }
            }
        }
    }
}
