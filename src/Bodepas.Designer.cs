namespace RegCsharp
{
    partial class Bodepas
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.darstellungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernAlsASCIIDateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endeReglerDatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.druckenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.curveInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reglerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orstkurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ortskurveBodediagrammToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reglerauslegungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eckfrequenzNeuDarstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phasenreserveÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.andererReglertypToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BodePlot = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xAxisZoomEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisZoomEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.showPointValues = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ReglerText = new System.Windows.Forms.RichTextBox();
            this.ScrollBarV = new System.Windows.Forms.VScrollBar();
            this.ScrollBarH = new System.Windows.Forms.HScrollBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelcurve = new System.Windows.Forms.Label();
            this.chart2D1 = new ChartTool.Chart2D();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cBPhiOpenLoop = new System.Windows.Forms.CheckBox();
            this.cBFopenloop = new System.Windows.Forms.CheckBox();
            this.cBPhiprozess = new System.Windows.Forms.CheckBox();
            this.cBFProzess = new System.Windows.Forms.CheckBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BodePlot)).BeginInit();
            this.ChartProperties.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.darstellungToolStripMenuItem,
            this.orstkurveToolStripMenuItem,
            this.reglerauslegungToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1007, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // darstellungToolStripMenuItem
            // 
            this.darstellungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.speichernAlsASCIIDateiToolStripMenuItem,
            this.previewToolStripMenuItem,
            this.druckenToolStripMenuItem1,
            this.curveInfoToolStripMenuItem,
            this.endeReglerDatenToolStripMenuItem});
            this.darstellungToolStripMenuItem.Name = "darstellungToolStripMenuItem";
            this.darstellungToolStripMenuItem.Size = new System.Drawing.Size(57, 24);
            this.darstellungToolStripMenuItem.Text = "Datei";
            // 
            // speichernAlsASCIIDateiToolStripMenuItem
            // 
            this.speichernAlsASCIIDateiToolStripMenuItem.Name = "speichernAlsASCIIDateiToolStripMenuItem";
            this.speichernAlsASCIIDateiToolStripMenuItem.Size = new System.Drawing.Size(250, 26);
            this.speichernAlsASCIIDateiToolStripMenuItem.Text = "Speichern als ASCII Datei";
            this.speichernAlsASCIIDateiToolStripMenuItem.Click += new System.EventHandler(this.speichernAlsASCIIDateiToolStripMenuItem_Click);
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.Text = "Druckvorschau";
            this.previewToolStripMenuItem.Click += new System.EventHandler(this.previewToolStripMenuItem_Click);
            // 
            // druckenToolStripMenuItem1
            // 
            this.druckenToolStripMenuItem1.Name = "druckenToolStripMenuItem1";
            this.druckenToolStripMenuItem1.Text = "Drucken";
            this.druckenToolStripMenuItem1.Click += new System.EventHandler(this.druckenToolStripMenuItem1_Click);
            // 
            // curveInfoToolStripMenuItem
            // 
            this.curveInfoToolStripMenuItem.Name = "curveInfoToolStripMenuItem";
            this.curveInfoToolStripMenuItem.Text = "Kurveninfo";
            this.curveInfoToolStripMenuItem.Click += new System.EventHandler(this.toolStripCurveInfo_Click);
            // 
            // endeReglerDatenToolStripMenuItem
            // 
            this.endeReglerDatenToolStripMenuItem.Name = "endeReglerDatenToolStripMenuItem";
            this.endeReglerDatenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.End)));
            this.endeReglerDatenToolStripMenuItem.Size = new System.Drawing.Size(250, 26);
            this.endeReglerDatenToolStripMenuItem.Text = "Beenden";
            this.endeReglerDatenToolStripMenuItem.Click += new System.EventHandler(this.endeReglerDatenToolStripMenuItem_Click);
            // 
            // orstkurveToolStripMenuItem
            // 
            this.orstkurveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ortskurveBodediagrammToolStripMenuItem});
            this.orstkurveToolStripMenuItem.Name = "orstkurveToolStripMenuItem";
            this.orstkurveToolStripMenuItem.Size = new System.Drawing.Size(83, 24);
            this.orstkurveToolStripMenuItem.Text = "Orstkurve";
            // 
            // ortskurveBodediagrammToolStripMenuItem
            // 
            this.ortskurveBodediagrammToolStripMenuItem.Name = "ortskurveBodediagrammToolStripMenuItem";
            this.ortskurveBodediagrammToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.ortskurveBodediagrammToolStripMenuItem.Text = "&Ortskurve/Bodediagramm";
            this.ortskurveBodediagrammToolStripMenuItem.Click += new System.EventHandler(this.ortskurveBodediagrammToolStripMenuItem_Click);
            // 
            // reglerauslegungToolStripMenuItem
            // 
            this.reglerauslegungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eckfrequenzNeuDarstellenToolStripMenuItem,
            this.phasenreserveÄndernToolStripMenuItem,
            this.andererReglertypToolStripMenuItem,
            this.reglerInfoToolStripMenuItem});
            this.reglerauslegungToolStripMenuItem.Enabled = false;
            this.reglerauslegungToolStripMenuItem.Name = "reglerauslegungToolStripMenuItem";
            this.reglerauslegungToolStripMenuItem.Size = new System.Drawing.Size(132, 24);
            this.reglerauslegungToolStripMenuItem.Text = "Reglerauslegung";
            // 
            // reglerInfoToolStripMenuItem
            // 
            this.reglerInfoToolStripMenuItem.Name = "reglerInfoToolStripMenuItem";
            this.reglerInfoToolStripMenuItem.Text = "Reglerdaten";
            this.reglerInfoToolStripMenuItem.Click += new System.EventHandler(this.ReglerInfo_Click);
            // 
            // eckfrequenzNeuDarstellenToolStripMenuItem
            // 
            this.eckfrequenzNeuDarstellenToolStripMenuItem.Name = "eckfrequenzNeuDarstellenToolStripMenuItem";
            this.eckfrequenzNeuDarstellenToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
            this.eckfrequenzNeuDarstellenToolStripMenuItem.Text = "&Eckfrequenz neu darstellen";
            this.eckfrequenzNeuDarstellenToolStripMenuItem.Click += new System.EventHandler(this.eckfrequenzNeuDarstellenToolStripMenuItem_Click);
            // 
            // phasenreserveÄndernToolStripMenuItem
            // 
            this.phasenreserveÄndernToolStripMenuItem.Name = "phasenreserveÄndernToolStripMenuItem";
            this.phasenreserveÄndernToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
            this.phasenreserveÄndernToolStripMenuItem.Text = "&Phasenreserve ändern";
            this.phasenreserveÄndernToolStripMenuItem.Click += new System.EventHandler(this.phasenreserveÄndernToolStripMenuItem_Click);
            // 
            // andererReglertypToolStripMenuItem
            // 
            this.andererReglertypToolStripMenuItem.Name = "andererReglertypToolStripMenuItem";
            this.andererReglertypToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
            this.andererReglertypToolStripMenuItem.Text = "&anderer Reglertyp";
            this.andererReglertypToolStripMenuItem.Click += new System.EventHandler(this.andererReglertypToolStripMenuItem_Click);
            // 
            // BodePlot
            // 
            this.BodePlot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            this.BodePlot.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.BodePlot.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.BackwardDiagonal;
            this.BodePlot.BackImageTransparentColor = System.Drawing.Color.Gray;
            chartArea1.AxisX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.IsLogarithmic = true;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.Teal;
            chartArea1.CursorX.Interval = 0.001D;
            chartArea1.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Maroon;
            chartArea1.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.CursorX.Position = -2D;
            chartArea1.CursorY.Interval = 0.001D;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Maroon;
            chartArea1.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.CursorY.Position = 5D;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 90F;
            chartArea1.Position.Width = 95F;
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea2.Name = "ChartArea2";
            chartArea2.Visible = false;
            this.BodePlot.ChartAreas.Add(chartArea1);
            this.BodePlot.ChartAreas.Add(chartArea2);
            this.BodePlot.Location = new System.Drawing.Point(86, 87);
            this.BodePlot.Name = "BodePlot";
            this.BodePlot.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Bright;
            this.BodePlot.Size = new System.Drawing.Size(580, 346);
            this.BodePlot.TabIndex = 2;
            this.BodePlot.Text = "Bode Plot";
            this.BodePlot.Visible = false;
            this.BodePlot.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.BodePlot_GetToolTipText);
            this.BodePlot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BodePlot_KeyDown);
            this.BodePlot.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BodePlot_MouseDown);
            // 
            // ChartProperties
            // 
            this.ChartProperties.BackColor = System.Drawing.Color.Silver;
            this.ChartProperties.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ChartProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xAxisZoomEnable,
            this.yAxisZoomEnable,
            this.showPointValues,
            this.saveImageAs});
            this.ChartProperties.Name = "contextMenuStrip1";
            this.ChartProperties.Size = new System.Drawing.Size(220, 108);
            this.ChartProperties.Text = "Chart Properties";
            // 
            // xAxisZoomEnable
            // 
            this.xAxisZoomEnable.CheckOnClick = true;
            this.xAxisZoomEnable.Name = "xAxisZoomEnable";
            this.xAxisZoomEnable.Size = new System.Drawing.Size(219, 26);
            this.xAxisZoomEnable.Text = "X-Axis Zoom Enable";
            this.xAxisZoomEnable.CheckStateChanged += new System.EventHandler(this.xAxisZoomEnable_CheckStateChanged);
            // 
            // yAxisZoomEnable
            // 
            this.yAxisZoomEnable.CheckOnClick = true;
            this.yAxisZoomEnable.Name = "yAxisZoomEnable";
            this.yAxisZoomEnable.Size = new System.Drawing.Size(219, 26);
            this.yAxisZoomEnable.Text = "Y-Axis Zoom Enable";
            this.yAxisZoomEnable.CheckStateChanged += new System.EventHandler(this.yAxisZoomEnable_CheckStateChanged);
            // 
            // showPointValues
            // 
            this.showPointValues.CheckOnClick = true;
            this.showPointValues.Name = "showPointValues";
            this.showPointValues.Size = new System.Drawing.Size(219, 26);
            this.showPointValues.Text = "Show Point Values";
            // 
            // saveImageAs
            // 
            this.saveImageAs.Name = "saveImageAs";
            this.saveImageAs.Size = new System.Drawing.Size(219, 26);
            this.saveImageAs.Text = "Save Image As";
            this.saveImageAs.Click += new System.EventHandler(this.saveImageAs_Click);
            // 
            // ReglerText
            // 
            this.ReglerText.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReglerText.Location = new System.Drawing.Point(12, 87);
            this.ReglerText.Name = "ReglerText";
            this.ReglerText.Size = new System.Drawing.Size(383, 202);
            this.ReglerText.TabIndex = 3;
            this.ReglerText.Text = "";
            this.ReglerText.Visible = false;
            this.ReglerText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BodePlot_KeyDown);
            // 
            // ScrollBarV
            // 
            this.ScrollBarV.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollBarV.LargeChange = 0;
            this.ScrollBarV.Location = new System.Drawing.Point(990, 28);
            this.ScrollBarV.Name = "ScrollBarV";
            this.ScrollBarV.Size = new System.Drawing.Size(17, 494);
            this.ScrollBarV.SmallChange = 0;
            this.ScrollBarV.TabIndex = 4;
            this.ScrollBarV.Visible = false;
            this.ScrollBarV.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBarV_Scroll);
            // 
            // ScrollBarH
            // 
            this.ScrollBarH.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ScrollBarH.LargeChange = 0;
            this.ScrollBarH.Location = new System.Drawing.Point(0, 505);
            this.ScrollBarH.Name = "ScrollBarH";
            this.ScrollBarH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ScrollBarH.Size = new System.Drawing.Size(990, 17);
            this.ScrollBarH.SmallChange = 0;
            this.ScrollBarH.TabIndex = 5;
            this.ScrollBarH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBarH_Scroll);
            // 
            // labelcurve
            // 
            this.labelcurve.AutoSize = true;
            this.labelcurve.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelcurve.ForeColor = System.Drawing.Color.Red;
            this.labelcurve.Location = new System.Drawing.Point(628, 113);
            this.labelcurve.Name = "labelcurve";
            this.labelcurve.Size = new System.Drawing.Size(81, 29);
            this.labelcurve.TabIndex = 6;
            this.labelcurve.Text = "label1";
            this.labelcurve.Visible = false;
            // 
            // chart2D1
            // 
            this.chart2D1.AllClearButton = true;
            this.chart2D1.AutoScaleButton = true;
            this.chart2D1.BackColorButton = true;
            this.chart2D1.BottomTitle = "";
            this.chart2D1.ContextMenuStrip = this.ChartProperties;
            this.chart2D1.ButtonLinLog = true;
            this.chart2D1.ButtonPanel = true;
            this.chart2D1.ColorBlackButton = true;
            this.chart2D1.Cursor = System.Windows.Forms.Cursors.Default;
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
            this.chart2D1.IsY2 = new bool[10];
            this.chart2D1.LastClearButton = true;
            this.chart2D1.LegendButton = true;
            this.chart2D1.LoadButton = true;
            this.chart2D1.Location = new System.Drawing.Point(0, 51);
            this.chart2D1.Margin = new System.Windows.Forms.Padding(4);
            this.chart2D1.MinimumSize = new System.Drawing.Size(583, 346);
            this.chart2D1.Name = "chart2D1";
            this.chart2D1.PenScaleButton = true;
            this.chart2D1.PrintButton = true;
            this.chart2D1.SaveButton = true;
            this.chart2D1.ScallingButton = true;
            this.chart2D1.Size = new System.Drawing.Size(990, 454);
            this.chart2D1.TabIndex = 7;
            this.chart2D1.TitleButton = true;
            this.chart2D1.TopTitle = "";
            this.chart2D1.XGap = 0D;
            this.chart2D1.XGrid = true;
            this.chart2D1.XGridButton = true;
            this.chart2D1.XLOG = true;
            this.chart2D1.XMajGrid = 1D;
            this.chart2D1.XMax = 1D;
            this.chart2D1.XMin = 0D;
            this.chart2D1.XMinGrid = 0D;
            this.chart2D1.Y2Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.Auto;
            this.chart2D1.Y2Grid = false;
            this.chart2D1.YGap = 0D;
            this.chart2D1.YGrid = true;
            this.chart2D1.YGridButton = true;
            this.chart2D1.YMajGrid = double.NaN;
            this.chart2D1.YMax = double.NaN;
            this.chart2D1.YMin = double.NaN;
            this.chart2D1.YMinGrid = 0D;
            this.chart2D1.ZoomButton = true;
            this.chart2D1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BodePlot_KeyDown);
            this.chart2D1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chart2D1_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cBPhiOpenLoop);
            this.panel1.Controls.Add(this.cBFopenloop);
            this.panel1.Controls.Add(this.cBPhiprozess);
            this.panel1.Controls.Add(this.cBFProzess);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(990, 23);
            this.panel1.TabIndex = 8;
            // 
            // cBPhiOpenLoop
            // 
            this.cBPhiOpenLoop.AutoSize = true;
            this.cBPhiOpenLoop.Checked = true;
            this.cBPhiOpenLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBPhiOpenLoop.Location = new System.Drawing.Point(345, 3);
            this.cBPhiOpenLoop.Name = "cBPhiOpenLoop";
            this.cBPhiOpenLoop.Size = new System.Drawing.Size(154, 22);
            this.cBPhiOpenLoop.TabIndex = 3;
            this.cBPhiOpenLoop.Text = "Phi Offener Kreis";
            this.cBPhiOpenLoop.UseVisualStyleBackColor = true;
            this.cBPhiOpenLoop.Click += new System.EventHandler(this.cBFProzess_Click);
            // 
            // cBFopenloop
            // 
            this.cBFopenloop.AutoSize = true;
            this.cBFopenloop.Checked = true;
            this.cBFopenloop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBFopenloop.Location = new System.Drawing.Point(215, 3);
            this.cBFopenloop.Name = "cBFopenloop";
            this.cBFopenloop.Size = new System.Drawing.Size(157, 22);
            this.cBFopenloop.TabIndex = 2;
            this.cBFopenloop.Text = "|Fo| Offener Kreis";
            this.cBFopenloop.UseVisualStyleBackColor = true;
            this.cBFopenloop.Click += new System.EventHandler(this.cBFProzess_Click);
            // 
            // cBPhiprozess
            // 
            this.cBPhiprozess.AutoSize = true;
            this.cBPhiprozess.Location = new System.Drawing.Point(112, 3);
            this.cBPhiprozess.Name = "cBPhiprozess";
            this.cBPhiprozess.Size = new System.Drawing.Size(112, 22);
            this.cBPhiprozess.TabIndex = 1;
            this.cBPhiprozess.Text = "Phi Strecke";
            this.cBPhiprozess.UseVisualStyleBackColor = true;
            this.cBPhiprozess.Click += new System.EventHandler(this.cBFProzess_Click);
            // 
            // cBFProzess
            // 
            this.cBFProzess.AutoSize = true;
            this.cBFProzess.Location = new System.Drawing.Point(12, 3);
            this.cBFProzess.Name = "cBFProzess";
            this.cBFProzess.Size = new System.Drawing.Size(106, 22);
            this.cBFProzess.TabIndex = 0;
            this.cBFProzess.Text = "|F| Strecke";
            this.cBFProzess.UseVisualStyleBackColor = true;
            this.cBFProzess.Click += new System.EventHandler(this.cBFProzess_Click);
            // 
            // Bodepas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 522);
            this.Controls.Add(this.ReglerText);
            this.Controls.Add(this.chart2D1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelcurve);
            this.Controls.Add(this.BodePlot);
            this.Controls.Add(this.ScrollBarH);
            this.Controls.Add(this.ScrollBarV);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Bodepas";
            this.Text = "BodePlotter Reglerauslegung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Bodepas_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Bodepas_FormClosed);
            this.Load += new System.EventHandler(this.Bodepas_Load);
            this.Resize += new System.EventHandler(this.Bodepas_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BodePlot)).EndInit();
            this.ChartProperties.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem darstellungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speichernAlsASCIIDateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endeReglerDatenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem druckenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem curveInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reglerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem orstkurveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ortskurveBodediagrammToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reglerauslegungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eckfrequenzNeuDarstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem phasenreserveÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem andererReglertypToolStripMenuItem;
        private System.Windows.Forms.DataVisualization.Charting.Chart BodePlot;
        private System.Windows.Forms.ContextMenuStrip ChartProperties;
        private System.Windows.Forms.ToolStripMenuItem xAxisZoomEnable;
        private System.Windows.Forms.ToolStripMenuItem showPointValues;
        private System.Windows.Forms.ToolStripMenuItem saveImageAs;
        private System.Windows.Forms.ToolStripMenuItem yAxisZoomEnable;
        private System.Windows.Forms.RichTextBox ReglerText;
        private System.Windows.Forms.VScrollBar ScrollBarV;
        private System.Windows.Forms.HScrollBar ScrollBarH;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelcurve;
        public ChartTool.Chart2D chart2D1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cBPhiOpenLoop;
        private System.Windows.Forms.CheckBox cBFopenloop;
        private System.Windows.Forms.CheckBox cBPhiprozess;
        private System.Windows.Forms.CheckBox cBFProzess;
    }
}
