/*
 * Converts the file at FileFullPath into JPEG page images and picks the route from the file name:
 * a name containing "@" takes the XPS path with strColor, one containing "&" takes the PDF path,
 * and any other is opened as a multi-frame bitmap. Each route first sets Pages to the page or
 * frame count, then writes or requests the images. Failures are logged through LogHelper and leave
 * Pages at 0. Callers set FileFullPath (and strColor for XPS) before calling SaveFileToJpg, then
 * read Pages once FinishConvert is true.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.IO;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Text.RegularExpressions;
using System.Windows.Documents;
using PrintControl.Common;


public class FileConvert
{
    public string FileFullPath{ get; set; }
    public string strColor { get; set; }
    public int Pages { get; set; }
    public bool FinishConvert{get;set;}

    public void SaveFileToJpg()
    {        
      // "@" is checked before "&", so a name containing both takes the XPS route.
      if(Path.GetFileName(FileFullPath).Contains("@"))
        {
            SaveXpsPage(strColor);
        }
        else if (Path.GetFileName(FileFullPath).Contains("&"))
        {
            SavePdfPage();
        }
        else
        {
            try
            {
                SaveTiffPage();
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog("FileConvert SaveTiffPage", ex);
                Pages = 0;
            }
        }
        // Set even when the conversion failed and left Pages at 0.
        FinishConvert = true;
    }

    private bool SavePdfPage()
    {
        try
        {
            // GetPdfCount catches its own errors, so a failed count leaves Pages at 0 and the
            // conversion still runs.
            GetPdfCount();
            XPSHelper.ConvertPdfToJpg(FileFullPath);
            return true;
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("FileConvert SavePdfPage", ex);
            Pages = 0;
            return false;
        }
    }

    private bool SaveXpsPage(string strColor)
    {
        try
        {
            // The document is opened read-only only to count pages, and it is disposed before the
            // conversion call.
            using (XpsDocument doc = new XpsDocument(FileFullPath, System.IO.FileAccess.Read))
            {
                FixedDocumentSequence fds = doc.GetFixedDocumentSequence();
                Pages = fds.DocumentPaginator.PageCount;
            }

            XPSHelper.ConvertXpsToJpg(FileFullPath, strColor);
            return true;
        }
        catch (Exception ex)
        {
            LogHelper.WriteErrorLog("FileConvert SaveXpsPage", ex);
            Pages = 0;
            return false;
        }
    }    

    private void SaveTiffPage()
    {        
        using (Bitmap bitmap = new Bitmap(FileFullPath))
        {
            // Frames are counted along the first frame dimension listed for the image.
            Guid dimensionGuid = bitmap.FrameDimensionsList[0];
            FrameDimension frameDimension = new FrameDimension(dimensionGuid);
            Pages = bitmap.GetFrameCount(frameDimension);

            string strFileName = Path.GetFileNameWithoutExtension(FileFullPath).Substring(0, 32);

            // Writing is skipped when a JPEG with suffix 0 already exists in the same folder.
            // Otherwise frame i is saved with suffix i+1, so three frames give names ending 1.jpg,
            // 2.jpg and 3.jpg.
            if(!File.Exists(string.Format("{0}\\{1}{2}.jpg", Path.GetDirectoryName(FileFullPath), strFileName, 0)))
            {
                for (int i = 0; i < Pages; i++)
                {
                    bitmap.SelectActiveFrame(frameDimension, i);
                    string jpgImagePath = string.Format("{0}\\{1}{2}.jpg", Path.GetDirectoryName(FileFullPath), strFileName, i + 1);
                    using (FileStream fs = new FileStream(jpgImagePath, FileMode.Create))
                    {
                        bitmap.Save(fs, ImageFormat.Jpeg);
                    }
                }
            }            
        }
        
    }

    private void GetPdfCount()
    {        
        try
        {
            using (FileStream fileStream = new FileStream(FileFullPath, FileMode.OpenOrCreate, FileAccess.Read))
            using (StreamReader reader = new StreamReader(fileStream))
            {
                string pdfText = reader.ReadToEnd();
                // The pattern needs a character other than "s" after "/Page", so "/Type /Page\n"
                // counts as a page while "/Type /Pages" does not.
                System.Text.RegularExpressions.Regex regx = new System.Text.RegularExpressions.Regex(@"/Type\s*/Page[^s]");
                System.Text.RegularExpressions.MatchCollection matches = regx.Matches(pdfText);

                Pages = matches.Count;
            }
        }
        catch (Exception)
        {
            Pages = 0;
        }
        
    }
}
