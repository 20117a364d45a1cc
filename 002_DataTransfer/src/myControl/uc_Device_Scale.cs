using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public partial class uc_Device_Scale : UserControl
    {
        public uc_Device_Scale(Formain frm)
        {
        }
    }
}
