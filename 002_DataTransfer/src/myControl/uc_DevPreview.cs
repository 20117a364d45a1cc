using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public partial class uc_DevPreview : UserControl
    {
        public uc_DevPreview(Formain frm, DeviceInfo dev)
        {
        }
    }
}
