/*
 * Lets the user choose between saving Bode data as one file or as magnitude and phase in two
 * files, and hands the choice to the caller through singlefile once the dialog closes. OK copies
 * the radio state into singlefile, while Cancel closes without doing so and leaves the value set
 * on Load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// Summary description for Bode_ascii.
    /// </summary>
    public class Bode_ascii : System.Windows.Forms.Form
    {
        public Bode_ascii()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public bool singlefile { get; set; }

        /// <summary>
        /// Load resets singlefile to true, so a cancelled dialog reports a single file.
        /// MainForm.spr equal to 1 swaps the German designer captions for English ones.
        /// </summary>
        private void Bode_ascii_Load(object sender, System.EventArgs e)
        {
            singlefile = true;
            if (MainForm.spr == 1)
            {
                radioSingleFile.Text = "In one single file (*.bdf)";
                radioTwoFiles.Text = "Mag and Phase in two files (*.gpf, *.gpp)";
                te2.Text = "Extension automatically set";
                this.Text = "Store Bode as files";
                label1.Text = "Values are stored vs. f in Hz";
            }
        }
        /// <summary>
        /// Only radioTwoFiles decides. With neither button checked, as the designer leaves them,
        /// the result is a single file.
        /// </summary>
        private void getdat()
        {
            singlefile = radioTwoFiles.Checked ? false : true;
        }

        /// <summary>
        /// Each of the two handlers unchecks the other button when its own becomes checked, which
        /// keeps the pair exclusive.
        /// </summary>
        private void radioBBPoly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioSingleFile.Checked) radioTwoFiles.Checked = false;
        }
        private void radioBBMult_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioTwoFiles.Checked) radioSingleFile.Checked = false;
        }
        /// <summary>
        /// getdat has to run before Close so that singlefile is set when the caller reads it after
        /// the OK result.
        /// </summary>
        private void ok1_Click(object sender, System.EventArgs e)
        {
            getdat();
            Close();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.te2 = new System.Windows.Forms.Label();
            this.radioSingleFile = new System.Windows.Forms.RadioButton();
            this.radioTwoFiles = new System.Windows.Forms.RadioButton();
            this.ok1 = new System.Windows.Forms.Button();
            this.ca1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // te2
            // 
            this.te2.AutoSize = true;
            this.te2.BackColor = System.Drawing.Color.Transparent;
            this.te2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te2.Location = new System.Drawing.Point(12, 105);
            this.te2.Name = "te2";
            this.te2.Size = new System.Drawing.Size(201, 15);
            this.te2.TabIndex = 0;
            this.te2.Text = "Extension wird automatisch ergänzt";
            // 
            // radioSingleFile
            // 
            this.radioSingleFile.AutoSize = true;
            this.radioSingleFile.BackColor = System.Drawing.Color.Transparent;
            this.radioSingleFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioSingleFile.Location = new System.Drawing.Point(12, 38);
            this.radioSingleFile.Name = "radioSingleFile";
            this.radioSingleFile.Size = new System.Drawing.Size(130, 19);
            this.radioSingleFile.TabIndex = 3;
            this.radioSingleFile.TabStop = true;
            this.radioSingleFile.Text = "in eine Datei (*.bdf)";
            this.radioSingleFile.UseVisualStyleBackColor = false;
            this.radioSingleFile.CheckedChanged += new System.EventHandler(this.radioBBPoly_CheckedChanged);
            // 
            // radioTwoFiles
            // 
            this.radioTwoFiles.AutoSize = true;
            this.radioTwoFiles.BackColor = System.Drawing.Color.Transparent;
            this.radioTwoFiles.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioTwoFiles.Location = new System.Drawing.Point(12, 63);
            this.radioTwoFiles.Name = "radioTwoFiles";
            this.radioTwoFiles.Size = new System.Drawing.Size(262, 19);
            this.radioTwoFiles.TabIndex = 4;
            this.radioTwoFiles.TabStop = true;
            this.radioTwoFiles.Text = "Amplitude und Phase getrennt (*.gpf, *.gpp)";
            this.radioTwoFiles.UseVisualStyleBackColor = false;
            this.radioTwoFiles.CheckedChanged += new System.EventHandler(this.radioBBMult_CheckedChanged);
            // 
            // ok1
            // 
            this.ok1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ok1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ok1.Location = new System.Drawing.Point(47, 130);
            this.ok1.Name = "ok1";
            this.ok1.Size = new System.Drawing.Size(75, 23);
            this.ok1.TabIndex = 5;
            this.ok1.Text = "OK";
            this.ok1.UseVisualStyleBackColor = true;
            this.ok1.Click += new System.EventHandler(this.ok1_Click);
            // 
            // ca1
            // 
            this.ca1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ca1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ca1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ca1.Location = new System.Drawing.Point(148, 130);
            this.ca1.Name = "ca1";
            this.ca1.Size = new System.Drawing.Size(75, 23);
            this.ca1.TabIndex = 6;
            this.ca1.Text = "Cancel";
            this.ca1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Daten werden über f (Hz) abgespeichert";
            // 
            // Bode_ascii
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 165);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ca1);
            this.Controls.Add(this.ok1);
            this.Controls.Add(this.radioTwoFiles);
            this.Controls.Add(this.radioSingleFile);
            this.Controls.Add(this.te2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Bode_ascii";
            this.Text = "Speichere Bode als Datei";
            this.Load += new System.EventHandler(this.Bode_ascii_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label te2;
        private System.Windows.Forms.RadioButton radioSingleFile;
        private System.Windows.Forms.RadioButton radioTwoFiles;
        private System.Windows.Forms.Button ok1;
        private System.Windows.Forms.Button ca1;
        private Label label1;
        private System.ComponentModel.IContainer components = null;
    }
}
