using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public partial class uc_Data : UserControl
    {
        public uc_Data(Formain frm)
        {
        }
    }
}
