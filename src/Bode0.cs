/*
 * Dialog for the Bode and polar plot settings: on activation it fills its text boxes from the
 * shared DrawArea, and either OK button runs getdat to parse and range-check the start omega and
 * the input and output block numbers. Parsed values wait in private fields and reach DrawArea only
 * in the FormClosing handler, and only after an OK path has cleared abr. The second OK button also
 * switches DrawArea to multiple-graph mode and increments its static multigraph counter. Cancel
 * closes with abr still true, so nothing is copied.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RegCsharp
{
    public class Bode0 : Form
    {
        /// <summary>
        /// Shared plot surface: its bodeeingang, bodeausgang and omega are read on activation and
        /// written back on closing.
        /// </summary>
        private DrawArea drawArea;
        private int eing;
        private int ausg;
        private double omega;
        /// <summary>
        /// True means cancelled; it starts true, so closing by Cancel, Esc or the window frame
        /// leaves DrawArea unchanged.
        /// </summary>
        public bool abr = true;
        DataTools dt = new DataTools();
        Double num = 0.0d;

        private Label te1;
        private Label te2;
        private Label te3;
        private Label te4;
        private Label te5;
        private TextBox Edit1;
        private TextBox Edit2;
        private TextBox Edit3;
        private TextBox Edit4;
        private Button ok1;
        private Button ok2;
        private Button buttonCancel;
        private ToolTip toolTip1;
        private IContainer components = null;

        #region constructors
        public Bode0(DrawArea drawArea)
        {
            InitializeComponent();

            this.drawArea = drawArea;
        }

        #endregion constructors

        #region public methods
        /// <summary>
        /// Runs on every activation, not only the first, so the fields are refilled from DrawArea
        /// each time; N4 shows omega with four decimals, e.g. 0.05 as 0.0500.
        /// </summary>
        private void Bode0_Activated(object sender, EventArgs e)
        {
            if (MainForm.spr > 0)
                spr();

            Edit1.Text = String.Format("{0:N4}", drawArea.omega);
            Edit2.Text = drawArea.bodeeingang.ToString();
            Edit3.Text = drawArea.bodeausgang.ToString();
            Edit4.Text = "n";
            Edit1.MaxLength = 19;
            Edit1.Focus();
        }

        // OK: normaler Plot des Bodediagramms bzw. der Ortskurve
        private void ok1_Click(object sender, EventArgs e)
        {
            if (getdat())
            {
                drawArea.mehrortwahl = false;
                this.abr = false;
                Close();
            }
        }

        // OK: Mehrfach-Plot der Kurven zum Vergleich bei Parameterveränderungen des Reglers
        private void ok2_Click(object sender, EventArgs e)
        {
            if (getdat())
            {
                drawArea.mehrortwahl = true;
                DrawArea.multigraph++;
                this.abr = false;
                Close();
            }
        }

        private void Bode0_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Parameter nur übernehmen, wenn nicht abgebrochen wurde
            if (!this.abr)
            {
                // Copies the values staged by getdat, which must have returned true before abr was
                // cleared.
                drawArea.bodeeingang = eing;
                drawArea.bodeausgang = ausg;
                drawArea.omega = omega;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion public methods

        #region private methods
        // Parameterübernahme
        private bool getdat()
        {
            bool mecheck = false;
            try
            {
                // Convert.ToInt16 throws FormatException for text that is not a number and
                // OverflowException outside -32768..32767; the catch leaves mecheck false and the
                // later fields unparsed.
                this.eing = Convert.ToInt16(this.Edit2.Text);
                this.ausg = Convert.ToInt16(this.Edit3.Text);
                if (!dt.ConvertToDouble(Edit1.Text, ref num)) throw new FormatException();
                this.omega = num;
                mecheck = true;
            }
            catch (FormatException f)
            {
                MessageBox.Show(f.Message, "RegC#", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (DivideByZeroException d)
            {
                MessageBox.Show(d.Message, "RegC#", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (OverflowException o)
            {
                MessageBox.Show(o.Message, "RegC#", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The range checks run even after a parse error. With 5 blocks, an output of 7 or 0
            // shows the message, sets ausg to 5 and makes getdat return false.
            if ((this.ausg > this.drawArea.BlocksList.Count) | (this.ausg <= 0))
            {
                MessageBox.Show(this, Text1.mystr(8, 12, MainForm.spr), "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ausg = this.drawArea.BlocksList.Count;
                mecheck = false;
            }
            bool openInput = false;
            // An input number outside the block range is still accepted when some WirkungsList
            // entry has that knr.
            for (int i = 0; i < drawArea.WirkungsList.Count; i++)
            {
                if (drawArea.WirkungsList[i].knr == eing)
                    openInput = true;
            }
            if ((openInput == false) & ((this.eing <= 0) | (this.eing > this.drawArea.BlocksList.Count)))
            {
                MessageBox.Show(this, Text1.mystr(9, 6, MainForm.spr), "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.eing = 71;
                mecheck = false;
            }

            // j or J clears cpmarr1 even when validation fails and the dialog stays open.
            if ((Edit4.Text == "j") | (Edit4.Text == "J"))
            {
                drawArea.cpmarr1.RemoveRange(0, drawArea.cpmarr1.Count);
            }
            return (mecheck);
        }

        // change language for the labels
        private void spr()
        {
            // Replaces the German designer texts and tooltips with English ones when MainForm.spr
            // is above zero.
            this.Text = "fixings for bode- / polar-plot";
            toolTip1.SetToolTip(this, "the diagram will be computed for 4.2 decades with 256 points");
            te1.Text = "start omega";
            toolTip1.SetToolTip(te1, "rough taxation: 0.1/(biggest time constant)");
            te2.Text = "outer input or" + System.Environment.NewLine + "block-out as input";
            toolTip1.SetToolTip(te2, "if outer input, then all feedbacks will be included in computation" + System.Environment.NewLine + "if block output as diagram-input, then without feedback");
            te3.Text = "output, block no";
            te4.Text = "delete multiple graph" + System.Environment.NewLine + "storage (j/n)";
            te5.Text = "changing of frequency and" + System.Environment.NewLine + "frequency zoom will delete recent" + System.Environment.NewLine + "multiple graphs, in other windows too.";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion private methods
        #region Windows Form Designer generated code

        /// <summary>
        /// CancelButton set here makes Esc click Cancel; Activated and FormClosing are also hooked
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.te1 = new System.Windows.Forms.Label();
            this.te2 = new System.Windows.Forms.Label();
            this.te3 = new System.Windows.Forms.Label();
            this.te4 = new System.Windows.Forms.Label();
            this.te5 = new System.Windows.Forms.Label();
            this.Edit1 = new System.Windows.Forms.TextBox();
            this.Edit2 = new System.Windows.Forms.TextBox();
            this.Edit3 = new System.Windows.Forms.TextBox();
            this.Edit4 = new System.Windows.Forms.TextBox();
            this.ok1 = new System.Windows.Forms.Button();
            this.ok2 = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // te1
            // 
            this.te1.AutoSize = true;
            this.te1.BackColor = System.Drawing.Color.Transparent;
            this.te1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te1.Location = new System.Drawing.Point(95, 9);
            this.te1.Name = "te1";
            this.te1.Size = new System.Drawing.Size(109, 16);
            this.te1.TabIndex = 0;
            this.te1.Text = "Anfangs-Omega";
            this.toolTip1.SetToolTip(this.te1, "grober Anhalt: ca 0.1/(größte Zeitkonstante)");
            // 
            // te2
            // 
            this.te2.AutoSize = true;
            this.te2.BackColor = System.Drawing.Color.Transparent;
            this.te2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te2.Location = new System.Drawing.Point(43, 49);
            this.te2.Name = "te2";
            this.te2.Size = new System.Drawing.Size(161, 32);
            this.te2.TabIndex = 1;
            this.te2.Text = "Eingang, Blockausgang \r\noder äußerer Eingang";
            this.toolTip1.SetToolTip(this.te2, "bei äüßerem Eingang werden alle internen Gegenkopplungen berücksichtigt, bei einem" +
        " inneren Eingang nur die Verbindung");
            // 
            // te3
            // 
            this.te3.AutoSize = true;
            this.te3.BackColor = System.Drawing.Color.Transparent;
            this.te3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te3.Location = new System.Drawing.Point(77, 103);
            this.te3.Name = "te3";
            this.te3.Size = new System.Drawing.Size(127, 16);
            this.te3.TabIndex = 2;
            this.te3.Text = "Ausgang, Block Nr.";
            // 
            // te4
            // 
            this.te4.AutoSize = true;
            this.te4.BackColor = System.Drawing.Color.Transparent;
            this.te4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te4.Location = new System.Drawing.Point(2, 147);
            this.te4.Name = "te4";
            this.te4.Size = new System.Drawing.Size(202, 16);
            this.te4.TabIndex = 3;
            this.te4.Text = "Mehrfachspeicher löschen (j/n)";
            // 
            // te5
            // 
            this.te5.AutoSize = true;
            this.te5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.te5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te5.Location = new System.Drawing.Point(43, 197);
            this.te5.Name = "te5";
            this.te5.Size = new System.Drawing.Size(301, 45);
            this.te5.TabIndex = 4;
            this.te5.Text = "Frequenzänderungen, auch Frequenzzoom, löschen \r\nden Mehrfachspeicher, auch für " +
        "zurück liegende \r\nBerechnungen in anderen Fenstern";
            // 
            // Edit1
            // 
            this.Edit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit1.Location = new System.Drawing.Point(239, 8);
            this.Edit1.Name = "Edit1";
            this.Edit1.Size = new System.Drawing.Size(165, 21);
            this.Edit1.TabIndex = 5;
            // 
            // Edit2
            // 
            this.Edit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit2.Location = new System.Drawing.Point(239, 49);
            this.Edit2.Name = "Edit2";
            this.Edit2.Size = new System.Drawing.Size(40, 21);
            this.Edit2.TabIndex = 6;
            // 
            // Edit3
            // 
            this.Edit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit3.Location = new System.Drawing.Point(239, 99);
            this.Edit3.Name = "Edit3";
            this.Edit3.Size = new System.Drawing.Size(40, 21);
            this.Edit3.TabIndex = 7;
            // 
            // Edit4
            // 
            this.Edit4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit4.Location = new System.Drawing.Point(239, 145);
            this.Edit4.Name = "Edit4";
            this.Edit4.Size = new System.Drawing.Size(40, 21);
            this.Edit4.TabIndex = 8;
            // 
            // ok1
            // 
            this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ok1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ok1.Image = global::RegCsharp.Properties.Resources.OK2;
            this.ok1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ok1.Location = new System.Drawing.Point(46, 280);
            this.ok1.Name = "ok1";
            this.ok1.Size = new System.Drawing.Size(60, 23);
            this.ok1.TabIndex = 9;
            this.ok1.Text = "OK";
            this.ok1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ok1.UseVisualStyleBackColor = true;
            this.ok1.Click += new System.EventHandler(this.ok1_Click);
            // 
            // ok2
            // 
            this.ok2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ok2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ok2.Location = new System.Drawing.Point(133, 280);
            this.ok2.Name = "ok2";
            this.ok2.Size = new System.Drawing.Size(146, 23);
            this.ok2.TabIndex = 10;
            this.ok2.Text = "OK, Mehrfachdarst.";
            this.ok2.UseVisualStyleBackColor = true;
            this.ok2.Click += new System.EventHandler(this.ok2_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Image = global::RegCsharp.Properties.Resources.Close1;
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(303, 280);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Bode0
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(437, 315);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.ok2);
            this.Controls.Add(this.ok1);
            this.Controls.Add(this.Edit4);
            this.Controls.Add(this.Edit3);
            this.Controls.Add(this.Edit2);
            this.Controls.Add(this.Edit1);
            this.Controls.Add(this.te5);
            this.Controls.Add(this.te4);
            this.Controls.Add(this.te3);
            this.Controls.Add(this.te2);
            this.Controls.Add(this.te1);
            this.Name = "Bode0";
            this.Text = "Bodediagr. / Ortskurve, Festlegungen";
            this.toolTip1.SetToolTip(this, "Das Bodediagramm wird zwischen Eingang und Ausgang für ca. 4.2 Dekaden  berechne" +
        "t");
            this.Activated += new System.EventHandler(this.Bode0_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Bode0_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
