/*
 * Shows a report in a multiline text box, with toolbar buttons to print, preview, set up pages,
 * clear the text, save it as a text file, append the lines of a history file, and keep the window
 * on top. The print and preview handlers fill the shared fields strPrintText, startSeite,
 * anzahlSeiten and seitenNummer. The printDocument1_PrintPage handler then uses up strPrintText
 * page by page, skipping pages before startSeite. After the last page it resets those fields to
 * the full text. Closing the window only hides it, so the report text survives for the next time
 * it is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace RegCsharp
{
    public class FormReport : Form
    {
        private int startSeite; // Seite, bei der der Druck beginnen soll
        private int anzahlSeiten; // Anzahl der zu druckenden Seiten
        private int seitenNummer; // Momentane Seitennummer
        public string wrongDataFormat = "Wrong Data format";
        string strDateiName = "Report";
        private string strPrintText; // Text, der bedruckt werden soll
        public TextBox tBMainReport;
        private ToolStripButton toolStripButton31Print;
        private ToolStripButton toolStripButton32SetUp;
        private ToolStripButton toolStripButtonPreview;
        private ToolStripButton toolStripButton41Clear;
        private ToolStripButton tsbHistory;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private PageSetupDialog pageSetupDialog1;
        private SaveFileDialog saveFileDialogReport;
        public ToolStripButton tSB42StoreTxt;
        public ToolStrip toolStrip2;
        private CheckBox cBTopMost;
        private System.ComponentModel.IContainer components = null;

        public FormReport()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the English tooltips the
            // designer set, and the buttons must exist first.
            deutsch();
        }

        public void deutsch()
        {
            toolStripButtonPreview.ToolTipText = "Druckvorschau";
            tSB42StoreTxt.ToolTipText = "Speichere Report als .txt- Datei";
            toolStripButton41Clear.ToolTipText = "Lösche Report";
            toolStripButton32SetUp.ToolTipText = "Druckerseiten einrichten";
            toolStripButton31Print.ToolTipText = "Drucke Report";
            cBTopMost.Text = "Immer nach vorn";
        }

        private void FormReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps this instance and its text alive. Hide makes it
            // invisible, and Show can bring it back later.
            e.Cancel = true;
            Hide();
        }

        private void toolStripButton31Print_Click(object sender, EventArgs e)
        {
            printDialog1.AllowSomePages = true;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.DocumentName = "Dokument";
                // For any other range value the fields keep what the last reset at the end of
                // PrintPage left there.
                switch (printDialog1.PrinterSettings.PrintRange)
                {
                    case PrintRange.AllPages:
                        strPrintText = tBMainReport.Text;
                        startSeite = 1;
                        // MaximumPage is only an upper bound here. PrintPage stops earlier as soon
                        // as the text runs out.
                        anzahlSeiten = printDialog1.PrinterSettings.MaximumPage;
                        break;
                    case PrintRange.SomePages:
                        strPrintText = tBMainReport.Text;
                        startSeite = printDialog1.PrinterSettings.FromPage;
                        // Converts the inclusive From/To range into a count; for example, pages 3
                        // to 5 give 5 - 3 + 1 = 3 pages.
                        anzahlSeiten = printDialog1.PrinterSettings.ToPage - startSeite + 1;
                        break;
                }
                // PrintPage counts from page 1 while it skips text up to startSeite, so the
                // counter must restart before every job.
                seitenNummer = 1;
                // Print raises PrintPage once per page until the handler sets HasMorePages to
                // false.
                printDocument1.Print();
            }
        }

        private void toolStripButton32SetUp_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.ShowDialog();
        }

        private void toolStripButtonPreview_Click(object sender, EventArgs e)
        {
            printDialog1.AllowSomePages = true;
            // A preview always covers the whole text from page 1, whatever range was last chosen
            // in the print dialog.
            strPrintText = tBMainReport.Text;
            startSeite = 1;
            anzahlSeiten = printDialog1.PrinterSettings.MaximumPage;
            seitenNummer = 1;
            printPreviewDialog1.ShowDialog();
        }

        private void toolStripButton41Clear_Click(object sender, EventArgs e)
        {
            tBMainReport.Clear();
        }

        public void toolStripButton42StoreTxt_Click(object sender, EventArgs e)
        {
            // Lines is empty only when the text box is empty, so an empty report never opens the
            // save dialog.
            if (tBMainReport.Lines.Length > 0)
            {
                if (saveFileDialogReport.ShowDialog() == DialogResult.OK)
                {
                    // Writes with Encoding.Default, the same encoding tsbHistory_Click uses to
                    // read history.txt. WriteLine adds a trailing line break after the text.
                    var writer = new StreamWriter(saveFileDialogReport.OpenFile(), Encoding.Default);
                    writer.WriteLine(tBMainReport.Text);
                    // Closing the writer flushes it and closes the stream returned by OpenFile.
                    writer.Close();
                }
            }
        }

        private void tsbHistory_Click(object sender, EventArgs e)
        {
            // The relative path resolves against the process working directory; without a history
            // file there is nothing to add.
            if (!File.Exists("history.txt")) return;
            // Reads the file line by line and appends each line with CRLF after any text already
            // in the report.
            var readArchiv = new StreamReader("history.txt", Encoding.Default);// als Default codiert
            string strHeader = "";
            string strNL = "\r\n";
            // The text box stays hidden while lines are appended and is shown again after the last
            // line, so it is not redrawn after every AppendText.
            tBMainReport.Visible = false;
            while (strHeader != null)
            {
                strHeader = readArchiv.ReadLine();
                if (strHeader != null)
                {
                    tBMainReport.AppendText(strHeader + strNL);
                }
            }
            tBMainReport.Visible = true;
            readArchiv.Close();
        }

        /// <summary>
        /// The English counterpart of deutsch. It sets the same tooltips and the checkbox text.
        /// </summary>
        public void english()
        {
            toolStripButtonPreview.ToolTipText = "Printing preview";
            tSB42StoreTxt.ToolTipText = "Store report as .txt- file";
            toolStripButton41Clear.ToolTipText = "Clear Report";
            toolStripButton32SetUp.ToolTipText = "Setup printer";
            toolStripButton31Print.ToolTipText = "Print Report";
            cBTopMost.Text = "Allways on Top";
        }

        // Diese Routine legt fest, wie ein Dokument gedruckt wird:
        // Feststellen, wieviele Zeilen auf eine Seite passen, innerhalb des
        // MarginBounds-Rahmens, der den Rand bezüglich des Papiers definiert.
        // Bis zur Startseite wird der Text übersprungen.
        // Ist strPrintText erschöpft oder die Seitenzahl erreicht, wird e.HasMorePages=false gesetzt.
        // Wenn nicht, wird weiter gedruckt.

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            StringFormat format = new StringFormat();
            // szPage is the whole margin area; the header and footer are drawn into it later.
            RectangleF szPage = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height);

            // Inflate with a negative value shrinks the rectangle by two line heights at the top
            // and two at the bottom. For example, a 900-unit margin height with a 15-unit line
            // height leaves 840, which keeps room for the header and the page number.
            RectangleF szPageBounds = RectangleF.Inflate(
                szPage,
                0,
                -2 * tBMainReport.Font.GetHeight(e.Graphics));

            int intBuchstabe;
            int intZeile;

            // Continuing the example, 840 / 15 gives 56 lines. A height of 845 would also give 56,
            // and the next statement trims it back to 840 so no line is cut in half.
            int zLinesPerPage = (int)Math.Floor(szPageBounds.Height / tBMainReport.Font.GetHeight(e.Graphics));

            // Die Höhe des Druckbereichs wird auf eine ganze Zahl von Zeilen des Fonts abgerundet
            szPageBounds.Height = zLinesPerPage * tBMainReport.Font.GetHeight(e.Graphics);
            // Word trimming makes MeasureString report a character count that ends where
            // DrawString stops. Each page then resumes exactly after the previous page's text.
            format.Trimming = StringTrimming.Word;

            // Springe bei der entsprechenden Seite in den Text ein
            // Die Seite, auf der die Druckung beginnen soll, ist in startSeite festgelegt.
            while (seitenNummer < startSeite && strPrintText.Length > 0)
            {
                // Bestimme, wieviel Zeichen jeweils auf einer Seite gedruckt werden und merke dir
                // diese Anzahl in intBuchstabe
                e.Graphics.MeasureString(strPrintText, tBMainReport.Font, szPageBounds.Size, format, out intBuchstabe, out intZeile);
                // aus dem bis jetzt bearbeiteten Printstring werden die intBuchstabenZeichen
                // ausgeschnitten (damit im nächsten Durchlauf wieder beim Anfang begonnen wird)
                strPrintText = strPrintText.Substring(intBuchstabe);
                // Zähle die Seitennummer auf die nächste Seite hoch, d.h. solange zu zählen, bis
                // die Seite erreicht ist, bei der der zu druckende Text beginnen muss
                seitenNummer++;
            }

            if (strPrintText.Length == 0) // Der zu druckende Text ist komplett abgearbeitet:
            {
                // Happens when the text ends before startSeite is reached, for example when the
                // From page lies beyond the last page of text; no page is printed.
                e.Cancel = true;
            }
            else
            {
                e.Graphics.DrawString(strPrintText, this.tBMainReport.Font,
                    // der Text wird im Rahmen szPageBounds eingegrenzt
                    Brushes.Black, szPageBounds, format);
                // Measuring with the same rectangle and format as the draw call gives the number
                // of characters just printed. Substring then removes them from the remaining text.
                e.Graphics.MeasureString(strPrintText, this.tBMainReport.Font, szPageBounds.Size, format, out intBuchstabe, out intZeile);
                strPrintText = strPrintText.Substring(intBuchstabe);

                // A fresh format without word trimming is used for the title and page number. Both
                // are placed in the bands of szPage left free by the inflate step.
                format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(strDateiName,
                    tBMainReport.Font, Brushes.Black, szPage, format);
                // Far line alignment moves the page number to the bottom edge of szPage, while the
                // title stays centred at the top.
                format.LineAlignment = StringAlignment.Far;
                e.Graphics.DrawString("Page " + seitenNummer,
                    tBMainReport.Font, Brushes.Black, szPage, format);

                // Seite abgearbeitet, weiterzählen
                seitenNummer++;

                // Prüfe, ob auf der nächsten Seite noch weiterer Text ansteht:
                e.HasMorePages = (strPrintText.Length > 0 && seitenNummer < startSeite + anzahlSeiten);

                // The reset lets a later print or a re-rendered preview start again from the full
                // text on page 1.
                if (e.HasMorePages == false)
                {
                    // Wieder den ganzen Text bereitstellen, falls vorher nur ein Teil ausgedruckt wurde
                    strPrintText = tBMainReport.Text;
                    // Es soll vom ersten Blatt der Druckvorlage gestartet werden
                    startSeite = 1;
                    anzahlSeiten = printDialog1.PrinterSettings.MaximumPage;
                    seitenNummer = 1;
                }
            }
        }

        private void cBTopMost_CheckedChanged(object sender, EventArgs e)
        {
            // The window's TopMost setting follows the checkbox state directly.
            TopMost = cBTopMost.Checked;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. printDialog1, printPreviewDialog1 and pageSetupDialog1 all share
        /// printDocument1, so page setup changes apply to both printing and preview. The report box
        /// fills the form with word wrap off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
            this.tBMainReport = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton31Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton32SetUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton41Clear = new System.Windows.Forms.ToolStripButton();
            this.tSB42StoreTxt = new System.Windows.Forms.ToolStripButton();
            this.tsbHistory = new System.Windows.Forms.ToolStripButton();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.saveFileDialogReport = new System.Windows.Forms.SaveFileDialog();
            this.cBTopMost = new System.Windows.Forms.CheckBox();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tBMainReport
            // 
            this.tBMainReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBMainReport.Location = new System.Drawing.Point(0, 33);
            this.tBMainReport.Multiline = true;
            this.tBMainReport.Name = "tBMainReport";
            this.tBMainReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBMainReport.Size = new System.Drawing.Size(969, 468);
            this.tBMainReport.TabIndex = 3;
            this.tBMainReport.WordWrap = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(26, 26);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton31Print,
            this.toolStripButton32SetUp,
            this.toolStripButtonPreview,
            this.toolStripButton41Clear,
            this.tSB42StoreTxt,
            this.tsbHistory});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(969, 33);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton31Print
            // 
            this.toolStripButton31Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton31Print.Image = global::RegCsharp.Properties.Resources.Print__2_;
            this.toolStripButton31Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton31Print.Name = "toolStripButton31Print";
            this.toolStripButton31Print.Size = new System.Drawing.Size(30, 30);
            this.toolStripButton31Print.Text = "toolStripButton2";
            this.toolStripButton31Print.ToolTipText = "Print Report";
            this.toolStripButton31Print.Click += new System.EventHandler(this.toolStripButton31Print_Click);
            // 
            // toolStripButton32SetUp
            // 
            this.toolStripButton32SetUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton32SetUp.Image = global::RegCsharp.Properties.Resources.Printsetup;
            this.toolStripButton32SetUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton32SetUp.Name = "toolStripButton32SetUp";
            this.toolStripButton32SetUp.Size = new System.Drawing.Size(30, 30);
            this.toolStripButton32SetUp.Text = "toolStripButton3";
            this.toolStripButton32SetUp.ToolTipText = "SetUp Pages";
            this.toolStripButton32SetUp.Click += new System.EventHandler(this.toolStripButton32SetUp_Click);
            // 
            // toolStripButtonPreview
            // 
            this.toolStripButtonPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPreview.Image = global::RegCsharp.Properties.Resources.ReportPreview;
            this.toolStripButtonPreview.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButtonPreview.Name = "toolStripButtonPreview";
            this.toolStripButtonPreview.Size = new System.Drawing.Size(30, 30);
            this.toolStripButtonPreview.Text = "toolStripButton1";
            this.toolStripButtonPreview.ToolTipText = "Print Preview";
            this.toolStripButtonPreview.Click += new System.EventHandler(this.toolStripButtonPreview_Click);
            // 
            // toolStripButton41Clear
            // 
            this.toolStripButton41Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton41Clear.Image = global::RegCsharp.Properties.Resources.DelAll;
            this.toolStripButton41Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton41Clear.Name = "toolStripButton41Clear";
            this.toolStripButton41Clear.Size = new System.Drawing.Size(30, 30);
            this.toolStripButton41Clear.Text = "ToolButton1Print2";
            this.toolStripButton41Clear.ToolTipText = "Delete report";
            this.toolStripButton41Clear.Click += new System.EventHandler(this.toolStripButton41Clear_Click);
            // 
            // tSB42StoreTxt
            // 
            this.tSB42StoreTxt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSB42StoreTxt.Image = global::RegCsharp.Properties.Resources.Savetxt;
            this.tSB42StoreTxt.ImageTransparentColor = System.Drawing.Color.Lime;
            this.tSB42StoreTxt.Name = "tSB42StoreTxt";
            this.tSB42StoreTxt.Size = new System.Drawing.Size(30, 30);
            this.tSB42StoreTxt.Text = "ToolButton1Print3";
            this.tSB42StoreTxt.ToolTipText = "Store Report as .txt - ASCII file";
            this.tSB42StoreTxt.Click += new System.EventHandler(this.toolStripButton42StoreTxt_Click);
            // 
            // tsbHistory
            // 
            this.tsbHistory.AutoSize = false;
            this.tsbHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHistory.Image = ((System.Drawing.Image)(resources.GetObject("tsbHistory.Image")));
            this.tsbHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHistory.Name = "tsbHistory";
            this.tsbHistory.Size = new System.Drawing.Size(45, 30);
            this.tsbHistory.Text = "History";
            this.tsbHistory.Click += new System.EventHandler(this.tsbHistory_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            // 
            // saveFileDialogReport
            // 
            this.saveFileDialogReport.AddExtension = false;
            this.saveFileDialogReport.DefaultExt = "txt";
            this.saveFileDialogReport.Filter = "Text|*.txt|all|*.*";
            // 
            // cBTopMost
            // 
            this.cBTopMost.AutoSize = true;
            this.cBTopMost.Location = new System.Drawing.Point(216, 10);
            this.cBTopMost.Name = "cBTopMost";
            this.cBTopMost.Size = new System.Drawing.Size(105, 17);
            this.cBTopMost.TabIndex = 5;
            this.cBTopMost.Text = "Immer nach vorn";
            this.cBTopMost.UseVisualStyleBackColor = true;
            this.cBTopMost.CheckedChanged += new System.EventHandler(this.cBTopMost_CheckedChanged);
            // 
            // FormReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 501);
            this.Controls.Add(this.cBTopMost);
            this.Controls.Add(this.tBMainReport);
            this.Controls.Add(this.toolStrip2);
            this.Name = "FormReport";
            this.Text = "Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReport_FormClosing);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
