/*
 * Edits one block's parameters in place. The constructor fills four text boxes with the block's
 * gain K, time constant T, damping d and limit, then arranges the rows and the transfer-function
 * text by the block's type code. OK parses the four boxes back and writes them straight into the
 * block, and it closes the form only if every box parses. The 1/x button inverts T in its box, and
 * MainForm.spr chooses between the German and the English labels.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RegCsharp
{
	public class PropertiesDialog : System.Windows.Forms.Form
	{
        /// <summary>
        /// g is Edit1's top and h is the row pitch from Edit1 to Edit2, taken before any control
        /// moves so the layout formulas use the designer spacing; altart holds the block's type
        /// code.
        /// </summary>
        private int g,h,altart;
        private DataTools dt = new DataTools();
        /// <summary>
        /// The edited block itself; OK writes the parsed values directly into it.
        /// </summary>
        private Block o;
        /// <summary>
        /// te1 is the heading, te2 to te5 label gain, time constant, damping and limit, and te6
        /// shows the formula; Edit1 to Edit4 hold K, T, d and limit in that order.
        /// </summary>
        private System.Windows.Forms.Label te1;
        private System.Windows.Forms.Label te2;
        private System.Windows.Forms.Label te3;
        private System.Windows.Forms.Label te6;
        private System.Windows.Forms.Label te4;
        private System.Windows.Forms.Label te5;
        private System.Windows.Forms.TextBox Edit4;
        private System.Windows.Forms.TextBox Edit3;
        private System.Windows.Forms.TextBox Edit2;
        private System.Windows.Forms.TextBox Edit1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button butInvertT;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public PropertiesDialog(Block block)
		{
			InitializeComponent();
			// Enter clicks OK and Escape clicks Cancel.
			AcceptButton = buttonOK; 
			CancelButton = buttonCancel;
            o = block;
            dateninput();
		}

        private void dateninput()
        {
            butInvertT.Visible = false;
            // spr 0 keeps the designer's German texts and any value above 0 loads the English
            // ones; only 0 and 1 set the heading word and the texts for types 11 and 12.
            if (MainForm.spr > 0) translate();
            string s = " ";
            switch (MainForm.spr)
            {
                case 0: s = " Glied "; break;
                case 1: s = " Block "; break;
            }

            g = this.Edit1.Top;
            h = this.Edit2.Top - g;
            this.altart = o.art;
            this.te1.Text = o.name + s + o.Number;
            this.Edit1.Text = String.Format("{0:N4}", o.k);
                this.Edit2.Text = String.Format("{0:N4}", o.t);
                this.Edit3.Text = String.Format("{0:N4}", o.d);
                this.Edit4.Text = o.grenze.ToString();
                // Types 1, 2, 3, 11 and 12 show only K and limit, types 4 to 7 and 9 add T, and
                // type 8 adds T, d and the 1/x button; any other code keeps the designer layout.
                switch (altart)
                {
                    // At the designer positions g is 37 and h is 26, so for type 1 the limit row
                    // moves to 63, the formula to 89, the buttons to 110 and the form height to
                    // 201.
                    case 1:
                    case 2:
                    case 3:
                    case 11:
                    case 12:
                        this.te5.Top = g + h;
                        this.Edit4.Top = this.te5.Top;
                        this.te6.Top = g + 2 * h;
                        this.buttonOK.Top = g + 3 * h - 5;
                        this.buttonCancel.Top = this.buttonOK.Top;
                        this.Height = 6 * h + 45;
                        this.te3.Visible = false;
                        this.te4.Visible = false;
                        this.Edit2.Visible = false;
                        this.Edit3.Visible = false;
                        break;
                    case 8: //PT2
                        this.Height = 8 * h + 38;
                        this.buttonOK.Top = g + 5 * h - 5;
                        this.buttonCancel.Top = this.buttonOK.Top;
                        this.te6.Top = g + 4 * h;
                        // For type 8 the limit label sits 5 pixels below row four, and Edit4 keeps
                        // its designer position.
                        this.te5.Top = g + 3 * h + 5;
                        this.te3.Visible = true;
                        this.te4.Visible = true;
                        this.Edit2.Visible = true;
                        this.Edit3.Visible = true;
                        this.butInvertT.Visible = true;
                        break;
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 9:
                        this.te5.Top = g + 2 * h;
                        this.Edit4.Top = this.te5.Top;
                        this.te6.Top = g + 3 * h;
                        this.buttonOK.Top = g + 4 * h - 5;
                        this.buttonCancel.Top = this.buttonOK.Top;
                        this.Height = 7 * h + 38;
                        this.te3.Visible = true;
                        this.te4.Visible = false;
                        this.Edit2.Visible = true;
                        this.Edit3.Visible = false;
                        break;
                }
                // Sets the formula shown in te6; an unknown code keeps the designer sample text.
                switch (altart)
                {
                    case 1:
                        this.te6.Text = "F = K";
                        break;
                    case 2:
                        this.te6.Text = "F = K / p";
                        break;
                    case 3:
                        this.te6.Text = "F = K*p";
                        break;
                    case 4:
                        this.te6.Text = "F = K / (1+p*T)";
                        break;
                    case 5:
                        this.te6.Text = "F = K*p*T /(1+p*T)";
                        break;
                    case 6:
                        this.te6.Text = "F = K*(1+p*T)/(p*T)";
                        break;
                    case 7:
                        this.te6.Text = "F = K*(1+p*T)";
                        break;
                    case 8:
                        this.te6.Text = "F = K / (1+2*d*T*p+(p*T)^2)";
                        break;
                    case 9:
                        this.te6.Text = "F = K*exp(-p*T)";
                        break;
                    case 11:
                        switch (MainForm.spr)
                        {
                            case 0:
                                this.te6.Text ="nichtlinear, keine Verzögerung" ;
                                break;
                            case 1:
                                this.te6.Text = "nonlinear, no time lag";
                                break;
                        }
                        break;
                    case 12:
                        switch (MainForm.spr)
                        {
                            case 0:
                                this.te6.Text = "Multiplikation, keine Verzögerung";
                                break;
                            case 1:
                                this.te6.Text = "multiplication, no time lag";
                                break;
                        }
                        break;
                }
                this.te6.Width = 500;
                this.te6.TextAlign = ContentAlignment.MiddleCenter;
            Edit1.Focus();
        }

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
            bool ok=true;
            double zahl = 0;
            try
            { 
                // Each value is written to the block as soon as it parses, so if a later box
                // fails, the earlier ones keep their new values and the form stays open. Hidden
                // boxes are parsed too, and they still hold the text filled in at construction.
                if (!dt.ConvertToDouble(Edit2.Text, ref zahl)) throw new FormatException();
               o.t = zahl;
               if (!dt.ConvertToDouble(Edit4.Text, ref zahl)) throw new FormatException();
               o.grenze = zahl;
               if (!dt.ConvertToDouble(Edit1.Text, ref zahl)) throw new FormatException();
               o.k = zahl;
               if (!dt.ConvertToDouble(Edit3.Text, ref zahl)) throw new FormatException();
               o.d = zahl;
            }
            catch (System.FormatException exp)
            {
                // The thrown FormatException carries no message of its own, so the box shows the
                // framework's default text.
                MessageBox.Show(exp.Message, "RegC#", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok = false;
            }
            if (ok) this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
		}

        private void translate()
        {
            this.Text = "Block parameters";
            this.te2.Text = "                  Block gain K=";
            this.te4.Text = "             Damping d=";
            this.te5.Text = "          Limit =";
            this.te3.Text = "Time constant T= ";
        }

        /// <summary>
        /// Load and Activated both put the cursor in the gain box, so that box has focus whenever
        /// the form comes to the front.
        /// </summary>
        private void PropertiesDialog_Load_1(object sender, EventArgs e)
        {
            Edit1.Focus();
        }

        private void PropertiesDialog_Activated(object sender, EventArgs e)
        {
            Edit1.Focus(); 
        }

        /// <summary>
        /// Replaces T in its box by 1/T, so 0.25 becomes 4; a value of zero is left unchanged, and
        /// the block itself changes only when OK is clicked.
        /// </summary>
        private void butInvertT_Click(object sender, EventArgs e)
        {
            double x=0;
            dt.ConvertToDouble(Edit2.Text, ref x);
            if (x != 0) Edit2.Text = (1 / x).ToString();   
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.te1 = new System.Windows.Forms.Label();
            this.te2 = new System.Windows.Forms.Label();
            this.te3 = new System.Windows.Forms.Label();
            this.te6 = new System.Windows.Forms.Label();
            this.te4 = new System.Windows.Forms.Label();
            this.te5 = new System.Windows.Forms.Label();
            this.Edit4 = new System.Windows.Forms.TextBox();
            this.Edit3 = new System.Windows.Forms.TextBox();
            this.Edit2 = new System.Windows.Forms.TextBox();
            this.Edit1 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.butInvertT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // te1
            // 
            this.te1.AutoSize = true;
            this.te1.BackColor = System.Drawing.Color.Transparent;
            this.te1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te1.Location = new System.Drawing.Point(188, 9);
            this.te1.Name = "te1";
            this.te1.Size = new System.Drawing.Size(109, 16);
            this.te1.TabIndex = 0;
            this.te1.Text = "PT1-Glied Nr. 12";
            // 
            // te2
            // 
            this.te2.AutoSize = true;
            this.te2.BackColor = System.Drawing.Color.Transparent;
            this.te2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te2.Location = new System.Drawing.Point(24, 40);
            this.te2.Name = "te2";
            this.te2.Size = new System.Drawing.Size(160, 16);
            this.te2.TabIndex = 1;
            this.te2.Text = "Übertragungsbeiwert k=";
            // 
            // te3
            // 
            this.te3.AutoSize = true;
            this.te3.BackColor = System.Drawing.Color.Transparent;
            this.te3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te3.Location = new System.Drawing.Point(73, 67);
            this.te3.Name = "te3";
            this.te3.Size = new System.Drawing.Size(112, 16);
            this.te3.TabIndex = 2;
            this.te3.Text = "Zeitkonstante T=";
            // 
            // te6
            // 
            this.te6.AutoSize = true;
            this.te6.BackColor = System.Drawing.Color.Transparent;
            this.te6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te6.Location = new System.Drawing.Point(146, 172);
            this.te6.Name = "te6";
            this.te6.Size = new System.Drawing.Size(97, 16);
            this.te6.TabIndex = 3;
            this.te6.Text = "F = K / (1+p*T)";
            // 
            // te4
            // 
            this.te4.AutoSize = true;
            this.te4.BackColor = System.Drawing.Color.Transparent;
            this.te4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te4.Location = new System.Drawing.Point(53, 93);
            this.te4.Name = "te4";
            this.te4.Size = new System.Drawing.Size(132, 16);
            this.te4.TabIndex = 4;
            this.te4.Text = "Dämpfungsgrad d =";
            // 
            // te5
            // 
            this.te5.AutoSize = true;
            this.te5.BackColor = System.Drawing.Color.Transparent;
            this.te5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.te5.Location = new System.Drawing.Point(99, 120);
            this.te5.Name = "te5";
            this.te5.Size = new System.Drawing.Size(86, 16);
            this.te5.TabIndex = 5;
            this.te5.Text = "Grenzwert =";
            // 
            // Edit4
            // 
            this.Edit4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit4.Location = new System.Drawing.Point(224, 115);
            this.Edit4.Name = "Edit4";
            this.Edit4.Size = new System.Drawing.Size(151, 21);
            this.Edit4.TabIndex = 6;
            // 
            // Edit3
            // 
            this.Edit3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit3.Location = new System.Drawing.Point(224, 89);
            this.Edit3.Name = "Edit3";
            this.Edit3.Size = new System.Drawing.Size(151, 21);
            this.Edit3.TabIndex = 7;
            // 
            // Edit2
            // 
            this.Edit2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit2.Location = new System.Drawing.Point(224, 63);
            this.Edit2.Name = "Edit2";
            this.Edit2.Size = new System.Drawing.Size(151, 21);
            this.Edit2.TabIndex = 8;
            // 
            // Edit1
            // 
            this.Edit1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Edit1.Location = new System.Drawing.Point(224, 37);
            this.Edit1.Name = "Edit1";
            this.Edit1.Size = new System.Drawing.Size(151, 21);
            this.Edit1.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Image = RegCsharp.Properties.Resources.OK2;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(113, 227);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(67, 24);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Image = RegCsharp.Properties.Resources.Close1;
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(224, 227);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(77, 24);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // butInvertT
            // 
            this.butInvertT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butInvertT.Location = new System.Drawing.Point(381, 63);
            this.butInvertT.Name = "butInvertT";
            this.butInvertT.Size = new System.Drawing.Size(31, 21);
            this.butInvertT.TabIndex = 12;
            this.butInvertT.Text = "1/x";
            this.butInvertT.UseVisualStyleBackColor = true;
            this.butInvertT.Visible = false;
            this.butInvertT.Click += new System.EventHandler(this.butInvertT_Click);
            // 
            // PropertiesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(424, 272);
            this.ControlBox = false;
            this.Controls.Add(this.butInvertT);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.Edit1);
            this.Controls.Add(this.Edit2);
            this.Controls.Add(this.Edit3);
            this.Controls.Add(this.Edit4);
            this.Controls.Add(this.te5);
            this.Controls.Add(this.te4);
            this.Controls.Add(this.te6);
            this.Controls.Add(this.te3);
            this.Controls.Add(this.te2);
            this.Controls.Add(this.te1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PropertiesDialog";
            this.Text = "Parameter des Blockes";
            this.Activated += new System.EventHandler(this.PropertiesDialog_Activated);
            this.Load += new System.EventHandler(this.PropertiesDialog_Load_1);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
