namespace RegCsharp
{
    partial class FunktionGenerator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.te5 = new System.Windows.Forms.Label();
            this.te3 = new System.Windows.Forms.Label();
            this.te4 = new System.Windows.Forms.Label();
            this.te1 = new System.Windows.Forms.Label();
            this.Edit1 = new System.Windows.Forms.TextBox();
            this.Edit2 = new System.Windows.Forms.TextBox();
            this.Edit4 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.te2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // te5
            // 
            this.te5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.te5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te5.Location = new System.Drawing.Point(22, 73);
            this.te5.Name = "te5";
            this.te5.Size = new System.Drawing.Size(250, 30);
            this.te5.TabIndex = 0;
            // 
            // te3
            // 
            this.te3.AutoSize = true;
            this.te3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.te3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te3.Location = new System.Drawing.Point(69, 124);
            this.te3.Name = "te3";
            this.te3.Size = new System.Drawing.Size(64, 15);
            this.te3.TabIndex = 1;
            this.te3.Text = "Amplitude";
            // 
            // te4
            // 
            this.te4.AutoSize = true;
            this.te4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.te4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te4.Location = new System.Drawing.Point(1, 155);
            this.te4.Name = "te4";
            this.te4.Size = new System.Drawing.Size(132, 30);
            this.te4.TabIndex = 2;
            this.te4.Text = "aktive Zeit verkürzen?\r\n (\"n\" oder t_act [s])";
            // 
            // te1
            // 
            this.te1.AutoSize = true;
            this.te1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.te1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te1.Location = new System.Drawing.Point(53, 14);
            this.te1.Name = "te1";
            this.te1.Size = new System.Drawing.Size(80, 15);
            this.te1.TabIndex = 4;
            this.te1.Text = "Zeit-Funktion";
            // 
            // Edit1
            // 
            this.Edit1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit1.Location = new System.Drawing.Point(151, 73);
            this.Edit1.Name = "Edit1";
            this.Edit1.Size = new System.Drawing.Size(121, 21);
            this.Edit1.TabIndex = 5;
            // 
            // Edit2
            // 
            this.Edit2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit2.Location = new System.Drawing.Point(151, 124);
            this.Edit2.Name = "Edit2";
            this.Edit2.Size = new System.Drawing.Size(121, 21);
            this.Edit2.TabIndex = 6;
            // 
            // Edit4
            // 
            this.Edit4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Edit4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit4.Location = new System.Drawing.Point(151, 155);
            this.Edit4.Name = "Edit4";
            this.Edit4.Size = new System.Drawing.Size(121, 21);
            this.Edit4.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Image = global::RegCsharp.Properties.Resources.OK2;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(56, 218);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Image = global::RegCsharp.Properties.Resources.Close1;
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(151, 218);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // te2
            // 
            this.te2.AutoSize = true;
            this.te2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.te2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te2.Location = new System.Drawing.Point(48, 76);
            this.te2.Name = "te2";
            this.te2.Size = new System.Drawing.Size(83, 14);
            this.te2.TabIndex = 11;
            this.te2.Text = "Frequenz (Hz)";
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "sinus",
            "cosinus",
            "Rechteck",
            "Dreieck",
            "Sagezähn",
            "Rauschen"});
            this.comboBox1.Location = new System.Drawing.Point(151, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 23);
            this.comboBox1.TabIndex = 13;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // FunktionGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.te2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.Edit4);
            this.Controls.Add(this.Edit2);
            this.Controls.Add(this.Edit1);
            this.Controls.Add(this.te1);
            this.Controls.Add(this.te4);
            this.Controls.Add(this.te3);
            this.Controls.Add(this.te5);
            this.Name = "FunktionGenerator";
            this.Text = "FunktionGenerator";
            this.Load += new System.EventHandler(this.FunktionGenerator_Load_1);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label te5;
        private System.Windows.Forms.Label te3;
        private System.Windows.Forms.Label te4;
        private System.Windows.Forms.Label te1;
        private System.Windows.Forms.TextBox Edit1;
        private System.Windows.Forms.TextBox Edit2;
        private System.Windows.Forms.TextBox Edit4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label te2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
