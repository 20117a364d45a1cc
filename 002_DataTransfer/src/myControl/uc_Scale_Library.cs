using System.Windows.Forms;

namespace DataTransfer.myControl
{
    public partial class uc_Scale_Library : UserControl
    {
        public uc_Scale_Library(Formain frm)
        {
        }
    }
}
