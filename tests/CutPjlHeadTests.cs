/*
 * Tests CutPjlHead on small job files written as ASCII into a fresh temporary directory, which
 * each test's teardown deletes. A job whose PJL header ends with an ENTER LANGUAGE line must be
 * cut after that line with its language reported, and a job without that line must be copied
 * whole. Two jobs cut one after the other must keep separate outputs.
 */
using System.IO;
using System.Text;
using NUnit.Framework;

[TestFixture]
public class CutPjlHeadTests
{
    string dir;

    [SetUp]
    public void MakeDir()
    {
        dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
    }

    [TearDown]
    public void RemoveDir()
    {
        Directory.Delete(dir, true);
    }

    string Job(string text, string name = "job.prn")
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, text, Encoding.ASCII);
        return path;
    }

    [Test]
    public void StripsTheHeaderAndReportsTheLanguage()
    {
        // The job starts with the PJL Universal Exit Language sequence; everything through the
        // ENTER LANGUAGE line must go, leaving only PCLDATA.
        string path = Job("\x1b%-12345X@PJL JOB\r\n@PJL ENTER LANGUAGE=PCL\r\nPCLDATA");
        string format = null;
        string cut = new CutPjlHead(path).GetNewFile(ref format);
        Assert.AreEqual("PCL", format);
        Assert.AreEqual("PCLDATA", File.ReadAllText(cut));
        Assert.AreEqual("PCL", new CutPjlHead(path).GetPrnFormat());
    }

    [Test]
    public void CopiesAJobWithoutLanguageLineWhole()
    {
        string path = Job("@PJL JOB\r\nDATA");
        string format = "";
        string cut = new CutPjlHead(path).GetNewFile(ref format);
        Assert.AreEqual("", format);
        Assert.AreEqual("@PJL JOB\r\nDATA", File.ReadAllText(cut));
        // This .pdf path was never written, and GetNewFile gives null for it.
        Assert.IsNull(new CutPjlHead(Path.ChangeExtension(path, ".pdf")).GetNewFile(ref format));
    }

    [Test]
    public void TwoJobsCutInOneSecondKeepTheirOwnOutput()
    {
        string format = null;
        string first = new CutPjlHead(Job("@PJL ENTER LANGUAGE=PCL\r\nONE", "one.prn")).GetNewFile(ref format);
        string second = new CutPjlHead(Job("@PJL JOB\r\nTWO", "two.prn")).GetNewFile(ref format);
        // The first output is read only after the second cut, so if both cuts shared an output
        // name this assertion would read TWO's content.
        Assert.AreEqual("ONE", File.ReadAllText(first));
        Assert.AreEqual("@PJL JOB\r\nTWO", File.ReadAllText(second));
    }
}
