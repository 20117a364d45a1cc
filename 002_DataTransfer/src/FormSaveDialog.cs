using System.Windows.Forms;

namespace DataTransfer
{
    public partial class FormSaveDialog : Form
    {
        public FormSaveDialog(myControl.uc_Measurement uc)
        {
        }
    }
}
