using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public partial class uc_DevConnectInfo : UserControl
    {
        public uc_DevConnectInfo(Formain frm, DeviceInfo dev)
        {
        }
    }
}
