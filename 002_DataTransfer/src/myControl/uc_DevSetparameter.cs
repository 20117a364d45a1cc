using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public partial class uc_DevSetparameter : UserControl
    {
        public uc_DevSetparameter(Formain frm, DeviceInfo dev)
        {
        }
    }
}
