namespace RegCsharp
{
    partial class STRECKAN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STRECKAN));
            this.te1 = new System.Windows.Forms.Label();
            this.te6 = new System.Windows.Forms.Label();
            this.te10 = new System.Windows.Forms.Label();
            this.te2 = new System.Windows.Forms.Label();
            this.te3 = new System.Windows.Forms.Label();
            this.te5 = new System.Windows.Forms.Label();
            this.te7 = new System.Windows.Forms.Label();
            this.te8 = new System.Windows.Forms.Label();
            this.te9 = new System.Windows.Forms.CheckBox();
            this.Edit2 = new System.Windows.Forms.TextBox();
            this.Edit2a = new System.Windows.Forms.TextBox();
            this.alt = new System.Windows.Forms.RadioButton();
            this.neu = new System.Windows.Forms.RadioButton();
            this.te2a = new System.Windows.Forms.Label();
            this.te11 = new System.Windows.Forms.Label();
            this.Edit3 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.butCopyTd = new System.Windows.Forms.Button();
            this.box1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gBDPart = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ok1 = new System.Windows.Forms.Button();
            this.ca1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gBDPart.SuspendLayout();
            this.SuspendLayout();
            // 
            // te1
            // 
            this.te1.AutoSize = true;
            this.te1.BackColor = System.Drawing.Color.Transparent;
            this.te1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te1.Location = new System.Drawing.Point(160, 9);
            this.te1.Name = "te1";
            this.te1.Size = new System.Drawing.Size(111, 16);
            this.te1.TabIndex = 0;
            this.te1.Text = "Regler Block Nr ";
            // 
            // te6
            // 
            this.te6.AutoSize = true;
            this.te6.BackColor = System.Drawing.Color.Transparent;
            this.te6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te6.ForeColor = System.Drawing.Color.Black;
            this.te6.Location = new System.Drawing.Point(19, 52);
            this.te6.Name = "te6";
            this.te6.Size = new System.Drawing.Size(241, 14);
            this.te6.TabIndex = 2;
            this.te6.Text = "ohne Regler läge hier die Stabilitätsgrenze";
            this.te6.Visible = false;
            // 
            // te10
            // 
            this.te10.AutoSize = true;
            this.te10.BackColor = System.Drawing.Color.Transparent;
            this.te10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te10.Location = new System.Drawing.Point(26, 114);
            this.te10.Name = "te10";
            this.te10.Size = new System.Drawing.Size(163, 15);
            this.te10.TabIndex = 3;
            this.te10.Text = "Zeitkonstante des D-Anteils";
            // 
            // te2
            // 
            this.te2.AutoSize = true;
            this.te2.BackColor = System.Drawing.Color.Transparent;
            this.te2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te2.Location = new System.Drawing.Point(24, 30);
            this.te2.Name = "te2";
            this.te2.Size = new System.Drawing.Size(143, 16);
            this.te2.TabIndex = 5;
            this.te2.Text = "Die Regelstrecke hat ";
            this.toolTip1.SetToolTip(this.te2, "dies ist der Ansatzpunkt für einen möglichen D-Anteil");
            // 
            // te3
            // 
            this.te3.AutoSize = true;
            this.te3.BackColor = System.Drawing.Color.Transparent;
            this.te3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te3.Location = new System.Drawing.Point(26, 46);
            this.te3.Name = "te3";
            this.te3.Size = new System.Drawing.Size(197, 16);
            this.te3.TabIndex = 6;
            this.te3.Text = "--30 dB/Dekade  bei Omega = ";
            this.toolTip1.SetToolTip(this.te3, "dies ist der Ansatzpunkt für einen möglichen D-Anteil");
            // 
            // te5
            // 
            this.te5.AutoSize = true;
            this.te5.BackColor = System.Drawing.Color.Transparent;
            this.te5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te5.Location = new System.Drawing.Point(19, 26);
            this.te5.Name = "te5";
            this.te5.Size = new System.Drawing.Size(166, 16);
            this.te5.TabIndex = 7;
            this.te5.Text = "--180 Grad  bei Omega = ";
            this.te5.Visible = false;
            // 
            // te7
            // 
            this.te7.AutoSize = true;
            this.te7.BackColor = System.Drawing.Color.Transparent;
            this.te7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te7.Location = new System.Drawing.Point(19, 82);
            this.te7.Name = "te7";
            this.te7.Size = new System.Drawing.Size(158, 16);
            this.te7.TabIndex = 8;
            this.te7.Text = "-270 Grad bei Omega = ";
            this.te7.Visible = false;
            // 
            // te8
            // 
            this.te8.AutoSize = true;
            this.te8.BackColor = System.Drawing.Color.Transparent;
            this.te8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te8.ForeColor = System.Drawing.Color.Black;
            this.te8.Location = new System.Drawing.Point(19, 110);
            this.te8.Name = "te8";
            this.te8.Size = new System.Drawing.Size(315, 14);
            this.te8.TabIndex = 9;
            this.te8.Text = "dies gibt einen Anhaltspunkt, ob ein D-Anteil sinnvoll ist";
            this.te8.Visible = false;
            // 
            // te9
            // 
            this.te9.AutoSize = true;
            this.te9.BackColor = System.Drawing.Color.Transparent;
            this.te9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te9.Location = new System.Drawing.Point(29, 38);
            this.te9.Name = "te9";
            this.te9.Size = new System.Drawing.Size(160, 19);
            this.te9.TabIndex = 11;
            this.te9.Text = "Regler mit PDT1-Anteil?";
            this.toolTip1.SetToolTip(this.te9, "andernfalls wird der D-Anteil als Mittel aus 4 Messungen berechnet");
            this.te9.UseVisualStyleBackColor = false;
            this.te9.CheckedChanged += new System.EventHandler(this.te9_CheckedChanged);
            // 
            // Edit2
            // 
            this.Edit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit2.Location = new System.Drawing.Point(215, 112);
            this.Edit2.Name = "Edit2";
            this.Edit2.Size = new System.Drawing.Size(126, 21);
            this.Edit2.TabIndex = 12;
            // 
            // Edit2a
            // 
            this.Edit2a.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit2a.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit2a.Location = new System.Drawing.Point(215, 79);
            this.Edit2a.Name = "Edit2a";
            this.Edit2a.Size = new System.Drawing.Size(126, 21);
            this.Edit2a.TabIndex = 13;
            // 
            // alt
            // 
            this.alt.AutoSize = true;
            this.alt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.alt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alt.Location = new System.Drawing.Point(204, 176);
            this.alt.Name = "alt";
            this.alt.Size = new System.Drawing.Size(61, 17);
            this.alt.TabIndex = 14;
            this.alt.Text = "Tv_alt";
            this.alt.UseVisualStyleBackColor = true;
            this.alt.Visible = false;
            this.alt.Click += new System.EventHandler(this.alt_Click);
            // 
            // neu
            // 
            this.neu.AutoSize = true;
            this.neu.Checked = true;
            this.neu.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.neu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.neu.Location = new System.Drawing.Point(204, 199);
            this.neu.Name = "neu";
            this.neu.Size = new System.Drawing.Size(46, 17);
            this.neu.TabIndex = 15;
            this.neu.TabStop = true;
            this.neu.Text = "neu";
            this.neu.UseVisualStyleBackColor = true;
            this.neu.Click += new System.EventHandler(this.neu_Click);
            // 
            // te2a
            // 
            this.te2a.AutoSize = true;
            this.te2a.BackColor = System.Drawing.Color.Transparent;
            this.te2a.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te2a.Location = new System.Drawing.Point(53, 133);
            this.te2a.Name = "te2a";
            this.te2a.Size = new System.Drawing.Size(207, 14);
            this.te2a.TabIndex = 16;
            this.te2a.Text = "mit Schalter auswählen oder ändern";
            this.te2a.Visible = false;
            // 
            // te11
            // 
            this.te11.AutoSize = true;
            this.te11.BackColor = System.Drawing.Color.Transparent;
            this.te11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te11.Location = new System.Drawing.Point(24, 148);
            this.te11.Name = "te11";
            this.te11.Size = new System.Drawing.Size(164, 15);
            this.te11.TabIndex = 17;
            this.te11.Text = "Stufentiefe  st des D-Anteils";
            this.toolTip1.SetToolTip(this.te11, "dies ist das Verhältnis der Eckfrequenzen beim seriellen PID-Regler ");
            // 
            // Edit3
            // 
            this.Edit3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit3.Location = new System.Drawing.Point(215, 146);
            this.Edit3.Name = "Edit3";
            this.Edit3.Size = new System.Drawing.Size(44, 21);
            this.Edit3.TabIndex = 18;
            this.toolTip1.SetToolTip(this.Edit3, "dies ist das Verhältnis der Eckfrequenzen beim seriellen PID-Regler ");
            // 
            // butCopyTd
            // 
            this.butCopyTd.BackColor = System.Drawing.Color.Transparent;
            this.butCopyTd.Image = ((System.Drawing.Image)(resources.GetObject("butCopyTd.Image")));
            this.butCopyTd.Location = new System.Drawing.Point(347, 78);
            this.butCopyTd.Name = "butCopyTd";
            this.butCopyTd.Size = new System.Drawing.Size(30, 55);
            this.butCopyTd.TabIndex = 23;
            this.toolTip1.SetToolTip(this.butCopyTd, "Übernehme den -30dB- Vorschlag");
            this.butCopyTd.UseVisualStyleBackColor = false;
            this.butCopyTd.Click += new System.EventHandler(this.butCopyTd_Click);
            // 
            // box1
            // 
            this.box1.AutoSize = true;
            this.box1.BackColor = System.Drawing.Color.Transparent;
            this.box1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.box1.Location = new System.Drawing.Point(10, 185);
            this.box1.Name = "box1";
            this.box1.Size = new System.Drawing.Size(90, 19);
            this.box1.TabIndex = 21;
            this.box1.Text = "checkBox1";
            this.box1.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.te5);
            this.groupBox1.Controls.Add(this.te6);
            this.groupBox1.Controls.Add(this.te7);
            this.groupBox1.Controls.Add(this.te8);
            this.groupBox1.Controls.Add(this.te2a);
            this.groupBox1.Controls.Add(this.neu);
            this.groupBox1.Controls.Add(this.alt);
            this.groupBox1.Location = new System.Drawing.Point(525, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(359, 303);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Altes Zeugs";
            this.groupBox1.Visible = false;
            // 
            // gBDPart
            // 
            this.gBDPart.Controls.Add(this.butCopyTd);
            this.gBDPart.Controls.Add(this.label1);
            this.gBDPart.Controls.Add(this.te2);
            this.gBDPart.Controls.Add(this.te10);
            this.gBDPart.Controls.Add(this.box1);
            this.gBDPart.Controls.Add(this.te3);
            this.gBDPart.Controls.Add(this.Edit2a);
            this.gBDPart.Controls.Add(this.Edit3);
            this.gBDPart.Controls.Add(this.Edit2);
            this.gBDPart.Controls.Add(this.te11);
            this.gBDPart.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBDPart.Location = new System.Drawing.Point(12, 63);
            this.gBDPart.Name = "gBDPart";
            this.gBDPart.Size = new System.Drawing.Size(399, 255);
            this.gBDPart.TabIndex = 23;
            this.gBDPart.TabStop = false;
            this.gBDPart.Text = "PDT1";
            this.gBDPart.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 15);
            this.label1.TabIndex = 22;
            this.label1.Text = "Daraus Vorschlag für Tv";
            // 
            // ok1
            // 
            this.ok1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ok1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ok1.Image = global::RegCsharp.Properties.Resources.OK2;
            this.ok1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ok1.Location = new System.Drawing.Point(92, 333);
            this.ok1.Name = "ok1";
            this.ok1.Size = new System.Drawing.Size(75, 23);
            this.ok1.TabIndex = 19;
            this.ok1.Text = "OK";
            this.ok1.UseVisualStyleBackColor = true;
            this.ok1.Click += new System.EventHandler(this.ok1_Click);
            // 
            // ca1
            // 
            this.ca1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ca1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ca1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ca1.Image = global::RegCsharp.Properties.Resources.Close1;
            this.ca1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ca1.Location = new System.Drawing.Point(209, 333);
            this.ca1.Name = "ca1";
            this.ca1.Size = new System.Drawing.Size(75, 23);
            this.ca1.TabIndex = 20;
            this.ca1.Text = "Cancel";
            this.ca1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ca1.UseVisualStyleBackColor = true;
            this.ca1.Click += new System.EventHandler(this.ca1_Click);
            // 
            // STRECKAN
            // 
            this.AcceptButton = this.ok1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.ca1;
            this.ClientSize = new System.Drawing.Size(418, 368);
            this.Controls.Add(this.gBDPart);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ca1);
            this.Controls.Add(this.ok1);
            this.Controls.Add(this.te9);
            this.Controls.Add(this.te1);
            this.Name = "STRECKAN";
            this.Text = "Streckenanalyse und Wahl eines PDT1-Anteils";
            this.toolTip1.SetToolTip(this, "Der d-Anteil wird vor der weiteren Rechnung zur Strecke zugerechnet");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.STRECKAN_FormClosed);
            this.Load += new System.EventHandler(this.STRECKAN_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gBDPart.ResumeLayout(false);
            this.gBDPart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label te1;
        private System.Windows.Forms.Label te6;
        private System.Windows.Forms.Label te10;
        private System.Windows.Forms.Label te2;
        private System.Windows.Forms.Label te3;
        private System.Windows.Forms.Label te5;
        private System.Windows.Forms.Label te7;
        private System.Windows.Forms.Label te8;
        private System.Windows.Forms.CheckBox te9;
        private System.Windows.Forms.TextBox Edit2;
        private System.Windows.Forms.TextBox Edit2a;
        private System.Windows.Forms.RadioButton alt;
        private System.Windows.Forms.RadioButton neu;
        private System.Windows.Forms.Label te2a;
        private System.Windows.Forms.Label te11;
        private System.Windows.Forms.TextBox Edit3;
        private System.Windows.Forms.Button ok1;
        private System.Windows.Forms.Button ca1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox box1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gBDPart;
        private System.Windows.Forms.Button butCopyTd;
        private System.Windows.Forms.Label label1;
    }
}
