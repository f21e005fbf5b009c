/*
 * Cuts the PJL header off a .PRN print file by copying everything after the PJL line that names
 * the entering language into a new file in the same folder. The constructor accepts only an
 * existing file whose extension is .PRN in any case; otherwise both paths stay empty, GetNewFile
 * returns null and GetPrnFormat returns an empty string. GetNewFile runs removePJLHead, which gets
 * the byte offset just past that line from findSeparator and copies from there, or copies the
 * whole file when findSeparator returns -1. Both scans treat a line holding "@PJL", "ENTER" and
 * "LANGUAGE" as that line and take the text after its first '=' as the format.
 */
using System;
using System.Text;
using System.IO; 

public class CutPjlHead
{
    /// <summary>
    /// Only this many characters from the start of the file are searched for the separator line; a
    /// line lying beyond them is not found and the file is copied whole.
    /// </summary>
    const int		BUFF_SIZE	= 2560;
    const byte		LF = 0x0A;
    const byte		CR = 0x0D;

    string			strSrcFileName	= string.Empty;
    string			strDestFileName	= string.Empty;


    public CutPjlHead(string strFileName)
    {
        //PJL头信息还原
        //如果当前传递过来的打印作业是在PJL头尾部中添加的PJL语句，那么，
        //必须将PJL头语句剔除后，才能正常的进行下一步的处理。

        if (string.IsNullOrEmpty(strFileName))
            return;

        FileInfo fi = new FileInfo(strFileName);

        if (fi.Exists == false)
            return;

        string extension = fi.Extension.ToUpper();

        if (extension != ".PRN")
            return;

        this.strSrcFileName		= fi.FullName;
        // The output name is the current time to the second and a new GUID, so two jobs cut in the
        // same second in one folder get names of their own.
        this.strDestFileName	= fi.DirectoryName + @"\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N") + fi.Extension;
    }

    #region 公开成员
    public string GetPrnFormat() {
        string file_format = string.Empty;
        getFileFormat(ref file_format);
        return file_format;

    }

    //返回剔除PJL头后后文件名称
    public string GetNewFile(ref string file_format)
    {
        if (string.IsNullOrEmpty(strSrcFileName))
        {
            return null;
        }

        if (string.IsNullOrEmpty(strDestFileName))
        {
            return null;
        }

        // The destination name is returned whether the header was cut or the file was copied
        // unchanged; file_format is set only when the separator line has an '=' after its first
        // character.
        removePJLHead(strSrcFileName, strDestFileName, ref file_format);
        return strDestFileName;
    }

    #endregion

    #region 私有成员
    private void getFileFormat(ref string dest) {
        if (string.IsNullOrEmpty(strSrcFileName))
        {
            return ;
        }
        if (!File.Exists(strSrcFileName)) {
            return;
        }
        using (FileStream fs = new FileStream(strSrcFileName, FileMode.Open, FileAccess.Read))
        using (StreamReader readFile = new StreamReader(fs, Encoding.ASCII))
        {

            string line = string.Empty;

            // The loop also ends at the first empty line, so a blank line before the separator
            // leaves dest unchanged.
            while ((string.IsNullOrEmpty(line = readFile.ReadLine())==false))
            {
                if (line.IndexOf("@PJL") != -1 && line.IndexOf("ENTER") != -1 && line.IndexOf("LANGUAGE") != -1)
                {
                    int i = line.IndexOf('=');
                    if (i > 0)
                        dest = line.Substring(i + 1);
                    break;
                }
            }
        }
     }
    private bool removePJLHead(string strSrcFile, string strDestFile, ref string file_format)
    {
        long index = findSeparator(strSrcFile, ref file_format);
        if (index < 0)
        {
           System.IO.File.Copy(strSrcFile, strDestFile);
            return false;
        }
        using (FileStream infs = new FileStream(strSrcFile, FileMode.Open, FileAccess.Read))
        using (FileStream outfs = new FileStream(strDestFile, FileMode.Create))
        {
            // The offset counts one byte per ASCII character read, so it equals the byte position
            // in the file where copying must start.
            infs.Seek(index, SeekOrigin.Begin);

            while (infs.Position != infs.Length)
            {
                outfs.WriteByte((byte)infs.ReadByte());
            }
        }
        return true;
    }



    private long findSeparator(string strFileName, ref string file_format)
    {
        if (string.IsNullOrEmpty(strFileName))
            return -1;

        char[] buffer = new char[BUFF_SIZE];

        buffer.Initialize();

        using (FileStream infs = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
        using (StreamReader readFile = new StreamReader(infs, Encoding.ASCII))
        {
            readFile.Read(buffer, 0, BUFF_SIZE);
        }
            long index = -1L;
            using ( StringReader r = new StringReader(new string(buffer)) )
            {
                string	line;
                long	offset	= 0;

                while ( (line = r.ReadLine()) != null )
                {
                    // Example: a first line "@PJL" followed by CR LF makes offset 4, and the loop
                    // below moves it to 6; a next line "@PJL ENTER LANGUAGE=PCL" with CR LF takes
                    // it to 29 and then 31, which becomes the index, and file_format becomes
                    // "PCL".
                    offset += Encoding.ASCII.GetByteCount(line);

                    bool skippingLineBreaks = true;

                    //  去掉换行符，回车符
                    while (skippingLineBreaks && offset < buffer.Length)
                    {
                        byte c = (byte)buffer[offset];

                        if ( (c == LF) || (c == CR) )
                        {
                            offset++;
                        }
                        else
                        {
                            skippingLineBreaks = false;
                        }
                    }

                    if ( line.IndexOf("@PJL") != -1  && line.IndexOf("ENTER") != -1  && line.IndexOf("LANGUAGE") != -1 )
                    {
                        index = offset;
                        int i = line.IndexOf('=');
                        // With no '=' after the first character the index is still kept, but
                        // file_format is left as passed in.
                        if (i <= 0) {
                            break;
                        }
                        file_format = line.Substring(i + 1);
                        
                        break;
                    }
                }
            }

            return index;
        
    }
    #endregion
}
