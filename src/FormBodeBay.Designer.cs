namespace RegCsharp
{
    partial class FormBodeBay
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butLoadCurve = new System.Windows.Forms.Button();
            this.labelLoadedCurve = new System.Windows.Forms.Label();
            this.butDrawLoadedCurve = new System.Windows.Forms.Button();
            this.butRedrawCalc = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rBPolarPlot = new System.Windows.Forms.RadioButton();
            this.rBBetrag = new System.Windows.Forms.RadioButton();
            this.rBBetragPhase = new System.Windows.Forms.RadioButton();
            this.rBPhase = new System.Windows.Forms.RadioButton();
            this.butStoCurve = new System.Windows.Forms.Button();
            this.cBCurveMemory = new System.Windows.Forms.CheckBox();
            this.butSaveCurve = new System.Windows.Forms.Button();
            this.nuDOmega = new System.Windows.Forms.NumericUpDown();
            this.butStoreFix = new System.Windows.Forms.Button();
            this.butNewCalc = new System.Windows.Forms.Button();
            this.nUDInputNb = new System.Windows.Forms.NumericUpDown();
            this.nUDoutputNb = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chart2D1 = new ChartTool.Chart2D();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewRAM = new System.Windows.Forms.DataGridView();
            this.ColName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RCL = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.butClearDGV = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDOmega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDInputNb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDoutputNb)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRAM)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.butRedrawCalc);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.butStoCurve);
            this.panel1.Controls.Add(this.cBCurveMemory);
            this.panel1.Controls.Add(this.butSaveCurve);
            this.panel1.Controls.Add(this.nuDOmega);
            this.panel1.Controls.Add(this.butStoreFix);
            this.panel1.Controls.Add(this.butNewCalc);
            this.panel1.Controls.Add(this.nUDInputNb);
            this.panel1.Controls.Add(this.nUDoutputNb);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 131);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.butLoadCurve);
            this.groupBox2.Controls.Add(this.labelLoadedCurve);
            this.groupBox2.Controls.Add(this.butDrawLoadedCurve);
            this.groupBox2.Location = new System.Drawing.Point(429, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(181, 66);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Import aus ext. Date";
            // 
            // butLoadCurve
            // 
            this.butLoadCurve.Image = global::RegCsharp.Properties.Resources.LoadDat;
            this.butLoadCurve.Location = new System.Drawing.Point(6, 17);
            this.butLoadCurve.Name = "butLoadCurve";
            this.butLoadCurve.Size = new System.Drawing.Size(35, 35);
            this.butLoadCurve.TabIndex = 15;
            this.toolTip1.SetToolTip(this.butLoadCurve, "Lade eine Vergleichskurve aus Textdatei (z.B. *.sim)");
            this.butLoadCurve.UseVisualStyleBackColor = true;
            this.butLoadCurve.Click += new System.EventHandler(this.butLoadCurve_Click);
            // 
            // labelLoadedCurve
            // 
            this.labelLoadedCurve.AutoSize = true;
            this.labelLoadedCurve.Location = new System.Drawing.Point(6, 53);
            this.labelLoadedCurve.Name = "labelLoadedCurve";
            this.labelLoadedCurve.Size = new System.Drawing.Size(28, 13);
            this.labelLoadedCurve.TabIndex = 25;
            this.labelLoadedCurve.Text = ".......";
            // 
            // butDrawLoadedCurve
            // 
            this.butDrawLoadedCurve.Enabled = false;
            this.butDrawLoadedCurve.Location = new System.Drawing.Point(46, 18);
            this.butDrawLoadedCurve.Name = "butDrawLoadedCurve";
            this.butDrawLoadedCurve.Size = new System.Drawing.Size(128, 34);
            this.butDrawLoadedCurve.TabIndex = 24;
            this.butDrawLoadedCurve.Text = "Zeichne neu";
            this.butDrawLoadedCurve.UseVisualStyleBackColor = true;
            this.butDrawLoadedCurve.Click += new System.EventHandler(this.butDrawLoadedCurve_Click);
            // 
            // butRedrawCalc
            // 
            this.butRedrawCalc.Enabled = false;
            this.butRedrawCalc.Location = new System.Drawing.Point(128, 89);
            this.butRedrawCalc.Name = "butRedrawCalc";
            this.butRedrawCalc.Size = new System.Drawing.Size(119, 28);
            this.butRedrawCalc.TabIndex = 23;
            this.butRedrawCalc.Text = "Zeichne Bode";
            this.toolTip1.SetToolTip(this.butRedrawCalc, "Zeichne das bereits berechnete Bodediagramm neu");
            this.butRedrawCalc.UseVisualStyleBackColor = true;
            this.butRedrawCalc.Click += new System.EventHandler(this.butRedrawCalc_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rBPolarPlot);
            this.groupBox1.Controls.Add(this.rBBetrag);
            this.groupBox1.Controls.Add(this.rBBetragPhase);
            this.groupBox1.Controls.Add(this.rBPhase);
            this.groupBox1.Location = new System.Drawing.Point(253, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 107);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display Mode";
            // 
            // rBPolarPlot
            // 
            this.rBPolarPlot.AutoSize = true;
            this.rBPolarPlot.Location = new System.Drawing.Point(23, 84);
            this.rBPolarPlot.Name = "rBPolarPlot";
            this.rBPolarPlot.Size = new System.Drawing.Size(71, 17);
            this.rBPolarPlot.TabIndex = 22;
            this.rBPolarPlot.TabStop = true;
            this.rBPolarPlot.Text = "Ortskurve";
            this.rBPolarPlot.UseVisualStyleBackColor = true;
            this.rBPolarPlot.Click += new System.EventHandler(this.rBPolarPlot_Click);
            // 
            // rBBetrag
            // 
            this.rBBetrag.AutoSize = true;
            this.rBBetrag.Checked = true;
            this.rBBetrag.Location = new System.Drawing.Point(23, 15);
            this.rBBetrag.Name = "rBBetrag";
            this.rBBetrag.Size = new System.Drawing.Size(74, 17);
            this.rBBetrag.TabIndex = 19;
            this.rBBetrag.TabStop = true;
            this.rBBetrag.Text = "nur Betrag";
            this.rBBetrag.UseVisualStyleBackColor = true;
            this.rBBetrag.Click += new System.EventHandler(this.rBBetrag_Click);
            // 
            // rBBetragPhase
            // 
            this.rBBetragPhase.AutoSize = true;
            this.rBBetragPhase.Location = new System.Drawing.Point(23, 61);
            this.rBBetragPhase.Name = "rBBetragPhase";
            this.rBBetragPhase.Size = new System.Drawing.Size(110, 17);
            this.rBBetragPhase.TabIndex = 21;
            this.rBBetragPhase.Text = "Betrag und Phase";
            this.rBBetragPhase.UseVisualStyleBackColor = true;
            this.rBBetragPhase.Click += new System.EventHandler(this.rBBetrag_Click);
            // 
            // rBPhase
            // 
            this.rBPhase.AutoSize = true;
            this.rBPhase.Location = new System.Drawing.Point(23, 38);
            this.rBPhase.Name = "rBPhase";
            this.rBPhase.Size = new System.Drawing.Size(75, 17);
            this.rBPhase.TabIndex = 20;
            this.rBPhase.Text = "Nur Phase";
            this.rBPhase.UseVisualStyleBackColor = true;
            this.rBPhase.Click += new System.EventHandler(this.rBBetrag_Click);
            // 
            // butStoCurve
            // 
            this.butStoCurve.Enabled = false;
            this.butStoCurve.Location = new System.Drawing.Point(616, 81);
            this.butStoCurve.Name = "butStoCurve";
            this.butStoCurve.Size = new System.Drawing.Size(152, 35);
            this.butStoCurve.TabIndex = 18;
            this.butStoCurve.Text = " In den RAM- Kurvenspeicher";
            this.toolTip1.SetToolTip(this.butStoCurve, "Schiebe letzte Kurve in den RAM-Kurvenspeicher (max. 10 Kurven) ");
            this.butStoCurve.UseVisualStyleBackColor = true;
            this.butStoCurve.Click += new System.EventHandler(this.butStoCurve_Click);
            // 
            // cBCurveMemory
            // 
            this.cBCurveMemory.AutoSize = true;
            this.cBCurveMemory.Location = new System.Drawing.Point(616, 58);
            this.cBCurveMemory.Name = "cBCurveMemory";
            this.cBCurveMemory.Size = new System.Drawing.Size(160, 17);
            this.cBCurveMemory.TabIndex = 17;
            this.cBCurveMemory.Text = "RAM Kurvenspeicher öffnen";
            this.cBCurveMemory.UseVisualStyleBackColor = true;
            this.cBCurveMemory.CheckedChanged += new System.EventHandler(this.cBCurveMemory_CheckedChanged);
            // 
            // butSaveCurve
            // 
            this.butSaveCurve.AccessibleDescription = "";
            this.butSaveCurve.Image = global::RegCsharp.Properties.Resources.savedat;
            this.butSaveCurve.Location = new System.Drawing.Point(212, 48);
            this.butSaveCurve.Name = "butSaveCurve";
            this.butSaveCurve.Size = new System.Drawing.Size(35, 35);
            this.butSaveCurve.TabIndex = 16;
            this.toolTip1.SetToolTip(this.butSaveCurve, "Speichere letztes Bodediagramm als *.bdf- Datei  (f Betrag Phase)");
            this.butSaveCurve.UseVisualStyleBackColor = true;
            this.butSaveCurve.Click += new System.EventHandler(this.butSaveCurve_Click);
            // 
            // nuDOmega
            // 
            this.nuDOmega.DecimalPlaces = 1;
            this.nuDOmega.Increment = new decimal(new int[] {
            6,
            0,
            0,
            131072});
            this.nuDOmega.Location = new System.Drawing.Point(106, 11);
            this.nuDOmega.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nuDOmega.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.nuDOmega.Name = "nuDOmega";
            this.nuDOmega.Size = new System.Drawing.Size(84, 20);
            this.nuDOmega.TabIndex = 14;
            this.nuDOmega.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nuDOmega.ValueChanged += new System.EventHandler(this.nuDTime_ValueChanged);
            // 
            // butStoreFix
            // 
            this.butStoreFix.Enabled = false;
            this.butStoreFix.Location = new System.Drawing.Point(429, 81);
            this.butStoreFix.Name = "butStoreFix";
            this.butStoreFix.Size = new System.Drawing.Size(181, 36);
            this.butStoreFix.TabIndex = 11;
            this.butStoreFix.Text = " In den Chart- Kurvenspeicher";
            this.toolTip1.SetToolTip(this.butStoreFix, "Schiebe letzte Kurve in den Kurvenspeicher (max. 10 Kurven) ");
            this.butStoreFix.UseVisualStyleBackColor = true;
            this.butStoreFix.Click += new System.EventHandler(this.butStoreFix_Click);
            // 
            // butNewCalc
            // 
            this.butNewCalc.Location = new System.Drawing.Point(12, 89);
            this.butNewCalc.Name = "butNewCalc";
            this.butNewCalc.Size = new System.Drawing.Size(110, 28);
            this.butNewCalc.TabIndex = 10;
            this.butNewCalc.Text = " Neuberechnung";
            this.toolTip1.SetToolTip(this.butNewCalc, "Starte eine Neuberechnung aller Blockausgänge  und Zeichne Ergebnis");
            this.butNewCalc.UseVisualStyleBackColor = true;
            this.butNewCalc.Click += new System.EventHandler(this.butNewCalc_Click);
            // 
            // nUDInputNb
            // 
            this.nUDInputNb.Location = new System.Drawing.Point(140, 63);
            this.nUDInputNb.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.nUDInputNb.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDInputNb.Name = "nUDInputNb";
            this.nUDInputNb.Size = new System.Drawing.Size(50, 20);
            this.nUDInputNb.TabIndex = 8;
            this.nUDInputNb.Value = new decimal(new int[] {
            71,
            0,
            0,
            0});
            this.nUDInputNb.ValueChanged += new System.EventHandler(this.nUDInputNb_ValueChanged);
            // 
            // nUDoutputNb
            // 
            this.nUDoutputNb.Location = new System.Drawing.Point(140, 37);
            this.nUDoutputNb.Maximum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.nUDoutputNb.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDoutputNb.Name = "nUDoutputNb";
            this.nUDoutputNb.Size = new System.Drawing.Size(50, 20);
            this.nUDoutputNb.TabIndex = 7;
            this.nUDoutputNb.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDoutputNb.ValueChanged += new System.EventHandler(this.nUDoutputNb_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(68, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = " Eingang Nr.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Ausgang Block Nr.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Startkreisfrequenz w";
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
            this.chart2D1.CurveColor3 = System.Drawing.Color.Black;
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
            this.chart2D1.IsY2 = new bool[10];
            this.chart2D1.LastClearButton = true;
            this.chart2D1.LegendButton = true;
            this.chart2D1.LoadButton = true;
            this.chart2D1.Location = new System.Drawing.Point(0, 131);
            this.chart2D1.MinimumSize = new System.Drawing.Size(500, 300);
            this.chart2D1.Name = "chart2D1";
            this.chart2D1.PenScaleButton = true;
            this.chart2D1.PrintButton = true;
            this.chart2D1.SaveButton = true;
            this.chart2D1.ScallingButton = true;
            this.chart2D1.Size = new System.Drawing.Size(782, 440);
            this.chart2D1.TabIndex = 1;
            this.chart2D1.TitleButton = true;
            this.chart2D1.TopTitle = "";
            this.chart2D1.XGap = 0D;
            this.chart2D1.XGrid = true;
            this.chart2D1.XGridButton = true;
            this.chart2D1.XLOG = false;
            this.chart2D1.XMajGrid = 1D;
            this.chart2D1.XMax = 1D;
            this.chart2D1.XMin = 0D;
            this.chart2D1.XMinGrid = 0D;
            this.chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.Auto;
            this.chart2D1.Y2Grid = true;
            this.chart2D1.YGap = 0D;
            this.chart2D1.YGrid = true;
            this.chart2D1.YGridButton = true;
            this.chart2D1.YMajGrid = double.NaN;
            this.chart2D1.YMax = double.NaN;
            this.chart2D1.YMin = double.NaN;
            this.chart2D1.YMinGrid = 0D;
            this.chart2D1.ZoomButton = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridViewRAM);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(782, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(218, 571);
            this.panel2.TabIndex = 10;
            this.panel2.Visible = false;
            // 
            // dataGridViewRAM
            // 
            this.dataGridViewRAM.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRAM.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRAM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRAM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName1,
            this.RCL});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRAM.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRAM.Location = new System.Drawing.Point(53, 150);
            this.dataGridViewRAM.Name = "dataGridViewRAM";
            this.dataGridViewRAM.Size = new System.Drawing.Size(135, 150);
            this.dataGridViewRAM.TabIndex = 3;
            this.dataGridViewRAM.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRAM_CellClick);
            // 
            // ColName1
            // 
            this.ColName1.HeaderText = "Name";
            this.ColName1.Name = "ColName1";
            this.ColName1.Width = 110;
            // 
            // RCL
            // 
            this.RCL.HeaderText = "RCL";
            this.RCL.Name = "RCL";
            this.RCL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RCL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RCL.Width = 50;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.butClearDGV);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(218, 42);
            this.panel3.TabIndex = 2;
            // 
            // butClearDGV
            // 
            this.butClearDGV.Location = new System.Drawing.Point(135, 10);
            this.butClearDGV.Name = "butClearDGV";
            this.butClearDGV.Size = new System.Drawing.Size(75, 23);
            this.butClearDGV.TabIndex = 1;
            this.butClearDGV.Text = "Clear";
            this.butClearDGV.UseVisualStyleBackColor = true;
            this.butClearDGV.Click += new System.EventHandler(this.butClearDGV_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "RAM - Kurvenspeicher";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "bdf";
            this.saveFileDialog1.Filter = "BDF|*.bdf|All|*.*";
            this.saveFileDialog1.Title = "Store last bode plot as bdf- file";
            // 
            // FormBodeBay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 571);
            this.Controls.Add(this.chart2D1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FormBodeBay";
            this.Text = "Berechnung des Bodediagrammes";
            this.Activated += new System.EventHandler(this.FormBodeBay_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBodeBay_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDOmega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDInputNb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDoutputNb)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRAM)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nUDInputNb;
        private System.Windows.Forms.NumericUpDown nUDoutputNb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button butStoreFix;
        private System.Windows.Forms.Button butNewCalc;
        public ChartTool.Chart2D chart2D1;
        private System.Windows.Forms.NumericUpDown nuDOmega;
        private System.Windows.Forms.Button butLoadCurve;
        private System.Windows.Forms.Button butSaveCurve;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox cBCurveMemory;
        private System.Windows.Forms.DataGridView dataGridViewRAM;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.Button butStoCurve;
        private System.Windows.Forms.Button butClearDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName1;
        private System.Windows.Forms.DataGridViewButtonColumn RCL;
        private System.Windows.Forms.RadioButton rBBetragPhase;
        private System.Windows.Forms.RadioButton rBPhase;
        private System.Windows.Forms.RadioButton rBBetrag;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rBPolarPlot;
        private System.Windows.Forms.Button butRedrawCalc;
        private System.Windows.Forms.Label labelLoadedCurve;
        private System.Windows.Forms.Button butDrawLoadedCurve;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ToolTip toolTip1;
    }
}
