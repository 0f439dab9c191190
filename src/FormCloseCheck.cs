/*
 * Dialog shown before the main window closes. OK means close the program and Cancel means return
 * to it. The two save buttons call the main form's report-save and file-save handlers directly and
 * leave the dialog open, so the user can save and then choose.
 */
using System;
using System.Windows.Forms;

namespace RegCsharp
{
    public partial class FormCloseCheck : Form
    {
        private readonly MainForm meinMain;

        public FormCloseCheck(MainForm m)
        {
            InitializeComponent();
            meinMain = m;
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void butBackToProg_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void butStoreReport_Click(object sender, EventArgs e)
        {
            // The handler is called with null sender and arguments, so it must not depend on them;
            // the dialog stays open afterwards.
            meinMain.frmreport.toolStripButton42StoreTxt_Click(null, null);
        }

        private void FormCloseCheck_Activated(object sender, EventArgs e)
        {
            // This is checked again on every activation, so the report button shows only while the
            // main report text box holds at least one line.
            if (meinMain.frmreport.tBMainReport.Lines.Length != 0) butStoreReport.Visible = true;
            else butStoreReport.Visible = false;
        }

        private void butStoreSFP_Click(object sender, EventArgs e)
        {
            meinMain.FileSaveItem_Click(null, null);
        }

        public void english()
        {
            Text = "Check save before close";
            butStoreReport.Text = "Store report";
            butClose.Text = "Close Main program";
            butBackToProg.Text = "Back to program";
            butStoreSFP.Text = "Store SBD";
        }
    }
}
