/*
 * Lists every stored scale, from DataSave.GetScaleInfo(-1), in listView1 and turns clicks on the
 * Display or Delete column into a database change. Each row's Tag holds its ScaleInfo, and the
 * click handler reads it back to get the ID. SwitchDisplay and DeleteScale each update the
 * database by ID and then call LoadScaleLibrary, so the list is rebuilt from the stored state
 * after every change rather than edited in place.
 */
using System;
using System.Windows.Forms;
using DataClass;

namespace DataTransfer.myControl
{
    /// <summary>
    /// The local scale library, in the list style of uc_Scale_Server: Display switches whether
    /// the Measurement screen shows a scale, Delete removes it after a confirmation.
    /// </summary>
    public partial class uc_Scale_Library : UserControl
    {
        private Formain m_MainForm;

        public uc_Scale_Library(Formain frm)
        {
            m_MainForm = frm;
            InitializeComponent();
        }

        private void uc_Scale_Library_Load(object sender, EventArgs e)
        {
            LoadScaleLibrary();
        }

        private void LoadScaleLibrary()
        {
            // Clearing first is what lets each change reload the whole list without duplicating
            // rows.
            listView1.Items.Clear();
            foreach (DataClass.Model.ScaleInfo item in DataSave.GetScaleInfo(-1))
            {
                ListViewItem lvi;
                // System scales get image index 0 in the first column, and user scales get no
                // image.
                if (item.IsSystem == 1)
                    lvi = listView1.Items.Add("", 0);
                else
                    lvi = listView1.Items.Add("");
                // Without this, the per-cell ForeColor set on the Display and Delete cells would
                // be replaced by the row's style.
                lvi.UseItemStyleForSubItems = false;
                lvi.SubItems.Add(item.ScaleName);
                // Stored ends are integers scaled by 10^ScalePoint, as in uc_Scale_Server.
                double div = Math.Pow(10, item.ScalePoint);
                // For example, ScaleL 50, ScaleR 900 and ScalePoint 1 give div 10 and the text
                // "5.0-90.0".
                lvi.SubItems.Add((item.ScaleL / div).ToString("f" + item.ScalePoint) + "-" + (item.ScaleR / div).ToString("f" + item.ScalePoint));
                lvi.SubItems.Add(item.ScaleUnitName);
                lvi.SubItems.Add(item.ScalePoint.ToString());
                // This cell is column 5 and the Delete cell is column 6, matching the indices the
                // click handler tests.
                lvi.SubItems.Add(item.Display == 1 ? "On" : "Off").ForeColor = System.Drawing.Color.Blue;
                lvi.SubItems.Add("Delete").ForeColor = System.Drawing.Color.Red;
                lvi.Tag = item;
            }
        }

        private void SwitchDisplay(DataClass.Model.ScaleInfo sc)
        {
            // A Display of 1 becomes 0, and any other value becomes 1.
            DataSave.UpdateScaleInfoDisplay(sc.ID, sc.Display == 1 ? 0 : 1);
            LoadScaleLibrary();
        }

        private void DeleteScale(DataClass.Model.ScaleInfo sc)
        {
            DataSave.DeleteScaleInfo(sc.ID);
            LoadScaleLibrary();
        }

        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            // GetItemAt gives null for a click below the last row, and the handler then does
            // nothing.
            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            if (item == null) return;
            DataClass.Model.ScaleInfo sc = (DataClass.Model.ScaleInfo)(item.Tag);
            // Finds the clicked column by adding up column widths from the left edge.
            int startL = 0;
            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                // Both ends are inclusive, so a click exactly on a border counts for the left-hand
                // column.
                if (e.X >= startL && e.X <= startL + listView1.Columns[i].Width)
                {
                    // Clicks on any column other than 5 or 6 are ignored, and a No in the Delete
                    // dialog leaves the scale in place.
                    if (i == 5)
                        SwitchDisplay(sc);
                    else if (i == 6 && MessageBox.Show("Delete " + sc.ScaleName + "?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        DeleteScale(sc);
                    return;
                }
                startL += listView1.Columns[i].Width;
            }
        }
    }
}
