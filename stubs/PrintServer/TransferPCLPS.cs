// Stand-in for the print server's transfer of PCL/PostScript job content (see ATransfer).
namespace PrintControl.Common
{
    public class TransferPCLPS : ATransfer
    {
    }
}
