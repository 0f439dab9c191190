namespace RegCsharp
{
    using System;
    
    
    public partial class LISTESpAblock : global::System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private ChartTool.Chart2D chart2D1;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel lbl_Dateipfad;

        private System.Windows.Forms.GroupBox GB_Anzeige;
        private System.Windows.Forms.GroupBox GB_Variablen;
        private System.Windows.Forms.RadioButton RB_Frequenz;
        private System.Windows.Forms.RadioButton RB_Zeit;
        private System.Windows.Forms.GroupBox GB_Glaett;
        private System.Windows.Forms.RadioButton RB_Glatt_Deak;
        private System.Windows.Forms.RadioButton RB_Glatt_akt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton BTN_SaveBDF;
        private System.Windows.Forms.ToolStripButton BTN_SaveSim;
        private System.Windows.Forms.SaveFileDialog DLG_SaveBDF;
        private System.Windows.Forms.SaveFileDialog DLG_SaveSIM;
        private System.Windows.Forms.NumericUpDown nUDFilterpoints;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.GB_Glaett = new System.Windows.Forms.GroupBox();
            this.nUDFilterpoints = new System.Windows.Forms.NumericUpDown();
            this.RB_Glatt_Deak = new System.Windows.Forms.RadioButton();
            this.RB_Glatt_akt = new System.Windows.Forms.RadioButton();
            this.GB_Variablen = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GB_Anzeige = new System.Windows.Forms.GroupBox();
            this.RB_Frequenz = new System.Windows.Forms.RadioButton();
            this.RB_Zeit = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chart2D1 = new ChartTool.Chart2D();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.BTN_SaveBDF = new System.Windows.Forms.ToolStripButton();
            this.BTN_SaveSim = new System.Windows.Forms.ToolStripButton();
            this.lbl_Dateipfad = new System.Windows.Forms.ToolStripLabel();
            this.DLG_SaveBDF = new System.Windows.Forms.SaveFileDialog();
            this.DLG_SaveSIM = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.GB_Glaett.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDFilterpoints)).BeginInit();
            this.GB_Variablen.SuspendLayout();
            this.GB_Anzeige.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GB_Glaett);
            this.panel1.Controls.Add(this.GB_Variablen);
            this.panel1.Controls.Add(this.GB_Anzeige);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(154, 486);
            this.panel1.TabIndex = 2;
            // 
            // GB_Glaett
            // 
            this.GB_Glaett.Controls.Add(this.nUDFilterpoints);
            this.GB_Glaett.Controls.Add(this.RB_Glatt_Deak);
            this.GB_Glaett.Controls.Add(this.RB_Glatt_akt);
            this.GB_Glaett.Location = new System.Drawing.Point(4, 5);
            this.GB_Glaett.Name = "GB_Glaett";
            this.GB_Glaett.Size = new System.Drawing.Size(141, 63);
            this.GB_Glaett.TabIndex = 3;
            this.GB_Glaett.TabStop = false;
            this.GB_Glaett.Text = "Kurvenglättung";
            // 
            // nUDFilterpoints
            // 
            this.nUDFilterpoints.Location = new System.Drawing.Point(63, 18);
            this.nUDFilterpoints.Name = "nUDFilterpoints";
            this.nUDFilterpoints.Size = new System.Drawing.Size(52, 20);
            this.nUDFilterpoints.TabIndex = 2;
            this.nUDFilterpoints.ValueChanged += new System.EventHandler(this.nUDFilterpoints_ValueChanged);
            // 
            // RB_Glatt_Deak
            // 
            this.RB_Glatt_Deak.AutoSize = true;
            this.RB_Glatt_Deak.Location = new System.Drawing.Point(7, 40);
            this.RB_Glatt_Deak.Name = "RB_Glatt_Deak";
            this.RB_Glatt_Deak.Size = new System.Drawing.Size(57, 17);
            this.RB_Glatt_Deak.TabIndex = 1;
            this.RB_Glatt_Deak.TabStop = true;
            this.RB_Glatt_Deak.Text = "Inaktiv";
            this.RB_Glatt_Deak.UseVisualStyleBackColor = true;
            // 
            // RB_Glatt_akt
            // 
            this.RB_Glatt_akt.AutoSize = true;
            this.RB_Glatt_akt.Location = new System.Drawing.Point(7, 20);
            this.RB_Glatt_akt.Name = "RB_Glatt_akt";
            this.RB_Glatt_akt.Size = new System.Drawing.Size(49, 17);
            this.RB_Glatt_akt.TabIndex = 0;
            this.RB_Glatt_akt.TabStop = true;
            this.RB_Glatt_akt.Text = "Aktiv";
            this.RB_Glatt_akt.UseVisualStyleBackColor = true;
            this.RB_Glatt_akt.CheckedChanged += new System.EventHandler(this.RB_Glatt_CheckedChanged);
            // 
            // GB_Variablen
            // 
            this.GB_Variablen.Controls.Add(this.label2);
            this.GB_Variablen.Location = new System.Drawing.Point(3, 139);
            this.GB_Variablen.Name = "GB_Variablen";
            this.GB_Variablen.Size = new System.Drawing.Size(145, 100);
            this.GB_Variablen.TabIndex = 2;
            this.GB_Variablen.TabStop = false;
            this.GB_Variablen.Text = "Variablen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Work in Progress";
            // 
            // GB_Anzeige
            // 
            this.GB_Anzeige.Controls.Add(this.RB_Frequenz);
            this.GB_Anzeige.Controls.Add(this.RB_Zeit);
            this.GB_Anzeige.Location = new System.Drawing.Point(4, 70);
            this.GB_Anzeige.Name = "GB_Anzeige";
            this.GB_Anzeige.Size = new System.Drawing.Size(144, 69);
            this.GB_Anzeige.TabIndex = 1;
            this.GB_Anzeige.TabStop = false;
            this.GB_Anzeige.Text = "Anzeigemodus";
            // 
            // RB_Frequenz
            // 
            this.RB_Frequenz.AutoSize = true;
            this.RB_Frequenz.Location = new System.Drawing.Point(7, 44);
            this.RB_Frequenz.Name = "RB_Frequenz";
            this.RB_Frequenz.Size = new System.Drawing.Size(95, 17);
            this.RB_Frequenz.TabIndex = 1;
            this.RB_Frequenz.TabStop = true;
            this.RB_Frequenz.Text = "Bodediagramm";
            this.RB_Frequenz.UseVisualStyleBackColor = true;
            // 
            // RB_Zeit
            // 
            this.RB_Zeit.AutoSize = true;
            this.RB_Zeit.Location = new System.Drawing.Point(7, 21);
            this.RB_Zeit.Name = "RB_Zeit";
            this.RB_Zeit.Size = new System.Drawing.Size(94, 17);
            this.RB_Zeit.TabIndex = 0;
            this.RB_Zeit.TabStop = true;
            this.RB_Zeit.Text = "Sprungantwort";
            this.RB_Zeit.UseVisualStyleBackColor = true;
            this.RB_Zeit.CheckedChanged += new System.EventHandler(this.RB_Zeit_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chart2D1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(154, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(783, 486);
            this.panel2.TabIndex = 3;
            // 
            // chart2D1
            // 
            this.chart2D1.AllClearButton = true;
            this.chart2D1.AutoScaleButton = true;
            this.chart2D1.BackColorButton = true;
            this.chart2D1.BottomTitle = "";
            this.chart2D1.ButtonLinLog = true;
            this.chart2D1.ButtonPanel = true;
            this.chart2D1.ColorBlackButton = true;
            this.chart2D1.CurveColor0 = System.Drawing.Color.Blue;
            this.chart2D1.CurveColor1 = System.Drawing.Color.Red;
            this.chart2D1.CurveColor2 = System.Drawing.Color.Green;
            this.chart2D1.CurveColor3 = System.Drawing.Color.Cyan;
            this.chart2D1.CurveColor4 = System.Drawing.Color.Orange;
            this.chart2D1.CurveColor5 = System.Drawing.Color.LightGreen;
            this.chart2D1.CurveColor6 = System.Drawing.Color.Purple;
            this.chart2D1.CurveColor7 = System.Drawing.Color.Pink;
            this.chart2D1.CurveColor8 = System.Drawing.Color.Brown;
            this.chart2D1.CurveColor9 = System.Drawing.Color.Yellow;
            this.chart2D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart2D1.EditorButton = true;
            this.chart2D1.Germanlanguage = false;
            this.chart2D1.InfoButton = true;
            this.chart2D1.IsY2 = new bool[] {
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
            this.chart2D1.LastClearButton = true;
            this.chart2D1.LegendButton = true;
            this.chart2D1.LoadButton = true;
            this.chart2D1.Location = new System.Drawing.Point(0, 0);
            this.chart2D1.MinimumSize = new System.Drawing.Size(500, 300);
            this.chart2D1.Name = "chart2D1";
            this.chart2D1.PenScaleButton = true;
            this.chart2D1.PrintButton = true;
            this.chart2D1.SaveButton = true;
            this.chart2D1.ScallingButton = true;
            this.chart2D1.Size = new System.Drawing.Size(783, 486);
            this.chart2D1.TabIndex = 0;
            this.chart2D1.TitleButton = true;
            this.chart2D1.TopTitle = "";
            this.chart2D1.XGap = 0;
            this.chart2D1.XGrid = false;
            this.chart2D1.XGridButton = true;
            this.chart2D1.XLOG = false;
            this.chart2D1.XMajGrid = 1;
            this.chart2D1.XMax = 1;
            this.chart2D1.XMin = 0;
            this.chart2D1.XMinGrid = 0;
            this.chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.Auto;
            this.chart2D1.Y2Grid = false;
            this.chart2D1.YGap = 0;
            this.chart2D1.YGrid = false;
            this.chart2D1.YGridButton = true;
            this.chart2D1.YMajGrid = double.NaN;
            this.chart2D1.YMax = double.NaN;
            this.chart2D1.YMin = double.NaN;
            this.chart2D1.YMinGrid = 0;
            this.chart2D1.ZoomButton = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripButton1,
        this.BTN_SaveBDF,
        this.BTN_SaveSim,
        this.lbl_Dateipfad});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(937, 33);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::RegCsharp.Properties.Resources.LoadSim;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(30, 30);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Lade Sprungantwort als *.sim- Datei";
            this.toolStripButton1.Click += new System.EventHandler(this.BTN_Klick_LoadSPA);
            // 
            // BTN_SaveBDF
            // 
            this.BTN_SaveBDF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTN_SaveBDF.Image = global::RegCsharp.Properties.Resources.savebdf;
            this.BTN_SaveBDF.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BTN_SaveBDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTN_SaveBDF.Name = "BTN_SaveBDF";
            this.BTN_SaveBDF.Size = new System.Drawing.Size(30, 30);
            this.BTN_SaveBDF.Text = "BTN_SaveBDF";
            this.BTN_SaveBDF.Click += new System.EventHandler(this.BTN_SaveBDF_Click);
            // 
            // BTN_SaveSim
            // 
            this.BTN_SaveSim.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BTN_SaveSim.Image = global::RegCsharp.Properties.Resources.savesim;
            this.BTN_SaveSim.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BTN_SaveSim.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTN_SaveSim.Name = "BTN_SaveSim";
            this.BTN_SaveSim.Size = new System.Drawing.Size(30, 30);
            this.BTN_SaveSim.Text = "BTN_SaveSim";
            this.BTN_SaveSim.Click += new System.EventHandler(this.BTN_SaveSim_Click);
            // 
            // lbl_Dateipfad
            // 
            this.lbl_Dateipfad.Name = "lbl_Dateipfad";
            this.lbl_Dateipfad.Size = new System.Drawing.Size(0, 30);
            // 
            // DLG_SaveBDF
            // 
            this.DLG_SaveBDF.Filter = "BDF files (*.BDF)|*.BDF";
            // 
            // DLG_SaveSIM
            // 
            this.DLG_SaveSIM.Filter = "sim files (*.sim)|*.sim";
            // 
            // LISTESpAblock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 519);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "LISTESpAblock";
            this.Text = "LISTESpAblock";
            this.Load += new System.EventHandler(this.LISTESpAblock_Load);
            this.panel1.ResumeLayout(false);
            this.GB_Glaett.ResumeLayout(false);
            this.GB_Glaett.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDFilterpoints)).EndInit();
            this.GB_Variablen.ResumeLayout(false);
            this.GB_Variablen.PerformLayout();
            this.GB_Anzeige.ResumeLayout(false);
            this.GB_Anzeige.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
