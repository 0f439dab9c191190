namespace RegCsharp
{
    partial class MainForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oeffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.berechnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ortskurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bodeRechnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reglerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seriellParallelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abtastKontinuierlichToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deutschToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolSSLl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.drawArea1 = new RegCsharp.DrawArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.berechnenToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.spracheToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oeffnenToolStripMenuItem,
            this.speichernToolStripMenuItem,
            this.endeToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // oeffnenToolStripMenuItem
            // 
            this.oeffnenToolStripMenuItem.Name = "oeffnenToolStripMenuItem";
            this.oeffnenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.oeffnenToolStripMenuItem.Text = "Öffnen";
            this.oeffnenToolStripMenuItem.Click += new System.EventHandler(this.FileOpenItem_Click);
            // 
            // speichernToolStripMenuItem
            // 
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.speichernToolStripMenuItem.Text = "Speichern";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.FileSaveItem_Click);
            // 
            // endeToolStripMenuItem
            // 
            this.endeToolStripMenuItem.Name = "endeToolStripMenuItem";
            this.endeToolStripMenuItem.Text = "Ende";
            this.endeToolStripMenuItem.Click += new System.EventHandler(this.endeToolStripMenuItem_Click);
            // 
            // berechnenToolStripMenuItem
            // 
            this.berechnenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bodeToolStripMenuItem,
            this.ortskurveToolStripMenuItem,
            this.bodeRechnerToolStripMenuItem,
            this.reglerToolStripMenuItem,
            this.seriellParallelToolStripMenuItem,
            this.abtastKontinuierlichToolStripMenuItem});
            this.berechnenToolStripMenuItem.Name = "berechnenToolStripMenuItem";
            this.berechnenToolStripMenuItem.Text = "Berechnen";
            // 
            // bodeToolStripMenuItem
            // 
            this.bodeToolStripMenuItem.Name = "bodeToolStripMenuItem";
            this.bodeToolStripMenuItem.Click += new System.EventHandler(this.bodeToolStripMenuItem_Click);
            // 
            // ortskurveToolStripMenuItem
            // 
            this.ortskurveToolStripMenuItem.Name = "ortskurveToolStripMenuItem";
            this.ortskurveToolStripMenuItem.Click += new System.EventHandler(this.ortskurveToolStripMenuItem_Click);
            // 
            // bodeRechnerToolStripMenuItem
            // 
            this.bodeRechnerToolStripMenuItem.Name = "bodeRechnerToolStripMenuItem";
            this.bodeRechnerToolStripMenuItem.Click += new System.EventHandler(this.bodeRechnerToolStripMenuItem_Click);
            // 
            // reglerToolStripMenuItem
            // 
            this.reglerToolStripMenuItem.Name = "reglerToolStripMenuItem";
            this.reglerToolStripMenuItem.Click += new System.EventHandler(this.reglerToolStripMenuItem_Click);
            // 
            // seriellParallelToolStripMenuItem
            // 
            this.seriellParallelToolStripMenuItem.Name = "seriellParallelToolStripMenuItem";
            this.seriellParallelToolStripMenuItem.Click += new System.EventHandler(this.seriellParallelToolStripMenuItem_Click);
            // 
            // abtastKontinuierlichToolStripMenuItem
            // 
            this.abtastKontinuierlichToolStripMenuItem.Name = "abtastKontinuierlichToolStripMenuItem";
            this.abtastKontinuierlichToolStripMenuItem.Click += new System.EventHandler(this.abtastKontinuierlichToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Text = "Report";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // spracheToolStripMenuItem
            // 
            this.spracheToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deutschToolStripMenuItem,
            this.englishToolStripMenuItem});
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            this.spracheToolStripMenuItem.Text = "Sprache";
            // 
            // deutschToolStripMenuItem
            // 
            this.deutschToolStripMenuItem.Name = "deutschToolStripMenuItem";
            this.deutschToolStripMenuItem.Text = "Deutsch";
            this.deutschToolStripMenuItem.Click += new System.EventHandler(this.deutschToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSSLl2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolSSLl2
            // 
            this.toolSSLl2.Name = "toolSSLl2";
            this.toolSSLl2.Size = new System.Drawing.Size(0, 17);
            // 
            // drawArea1
            // 
            this.drawArea1.BackColor = System.Drawing.Color.White;
            this.drawArea1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawArea1.Location = new System.Drawing.Point(0, 49);
            this.drawArea1.Name = "drawArea1";
            this.drawArea1.Size = new System.Drawing.Size(1000, 629);
            this.drawArea1.TabIndex = 3;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Signalflußplan (*.sfp)|*.sfp|*.*|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "sfp";
            this.saveFileDialog1.Filter = "Signalflußplan (*.sfp)|*.sfp|*.*|*.*";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.drawArea1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "RegCsharp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oeffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem berechnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ortskurveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bodeRechnerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reglerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seriellParallelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abtastKontinuierlichToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spracheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deutschToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolSSLl2;
        public RegCsharp.DrawArea drawArea1;
        public System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
