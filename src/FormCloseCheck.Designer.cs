namespace RegCsharp
{
    partial class FormCloseCheck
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
            this.butStoreSFP = new System.Windows.Forms.Button();
            this.butBackToProg = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.butStoreReport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butStoreSFP
            // 
            this.butStoreSFP.Image = global::RegCsharp.Properties.Resources.SaveOhne;
            this.butStoreSFP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butStoreSFP.Location = new System.Drawing.Point(34, 50);
            this.butStoreSFP.Name = "butStoreSFP";
            this.butStoreSFP.Size = new System.Drawing.Size(134, 32);
            this.butStoreSFP.TabIndex = 3;
            this.butStoreSFP.Text = "SFP speichern";
            this.butStoreSFP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butStoreSFP.UseVisualStyleBackColor = true;
            this.butStoreSFP.Click += new System.EventHandler(this.butStoreSFP_Click);
            // 
            // butBackToProg
            // 
            this.butBackToProg.Image = global::RegCsharp.Properties.Resources.scansprung;
            this.butBackToProg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butBackToProg.Location = new System.Drawing.Point(34, 130);
            this.butBackToProg.Name = "butBackToProg";
            this.butBackToProg.Size = new System.Drawing.Size(173, 38);
            this.butBackToProg.TabIndex = 2;
            this.butBackToProg.Text = "Zurück zum Programm";
            this.butBackToProg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butBackToProg.UseVisualStyleBackColor = true;
            this.butBackToProg.Click += new System.EventHandler(this.butBackToProg_Click);
            // 
            // butClose
            // 
            this.butClose.Image = global::RegCsharp.Properties.Resources.Close1;
            this.butClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butClose.Location = new System.Drawing.Point(222, 130);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(134, 38);
            this.butClose.TabIndex = 1;
            this.butClose.Text = "Programm schließen";
            this.butClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // butStoreReport
            // 
            this.butStoreReport.Image = global::RegCsharp.Properties.Resources.Savetxt;
            this.butStoreReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butStoreReport.Location = new System.Drawing.Point(34, 12);
            this.butStoreReport.Name = "butStoreReport";
            this.butStoreReport.Size = new System.Drawing.Size(134, 32);
            this.butStoreReport.TabIndex = 0;
            this.butStoreReport.Text = "Report speichern";
            this.butStoreReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butStoreReport.UseVisualStyleBackColor = true;
            this.butStoreReport.Click += new System.EventHandler(this.butStoreReport_Click);
            // 
            // FormCloseCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 180);
            this.Controls.Add(this.butStoreSFP);
            this.Controls.Add(this.butBackToProg);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butStoreReport);
            this.Name = "FormCloseCheck";
            this.Text = "Vor dem Schließen  noch speichern???";
            this.Activated += new System.EventHandler(this.FormCloseCheck_Activated);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butStoreReport;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.Button butBackToProg;
        private System.Windows.Forms.Button butStoreSFP;
    }
}
