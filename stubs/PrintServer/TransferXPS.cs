// Stand-in for the print server's transfer of XPS content (see ATransfer).
namespace PrintControl.Common
{
    public class TransferXPS : ATransfer
    {
    }
}
