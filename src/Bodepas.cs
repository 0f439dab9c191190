/*
 * Plots frequency responses in two modes chosen by drawArea.designcontroller. In plain mode bode()
 * computes the response with a new regalt, and SingleGraph or MultiGraph draws it. In design mode
 * controller() draws open loop and process curves from the design object drawArea.Regaus. Each
 * curve goes into the visible chart2D1 and, through the nested Curve classes, into the hidden MS
 * Chart BodePlot, which serves printing, image export and point tooltips. drawArea.ortswahl
 * switches between the Bode view and the polar view. The scroll bars either rescale drawArea.omega
 * and recompute, or shift fixed axes. In design mode the first close attempt is turned into a
 * display of the controller data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Numerics;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;
using System.IO;

namespace RegCsharp
{
    public partial class Bodepas : Form
    {
        private const double dom = 1.03912230383517;
        /// <summary>
        /// Frequency grid of the current plot, taken from Regalt.omega by bode() or from
        /// regaus.omeg by controller(). Index 0 is never plotted or exported, since every loop over
        /// it starts at 1.
        /// </summary>
        private double[] omega;
        /// <summary>
        /// First curve of the current plot; in the polar view the tooltip search compares hovered
        /// points against its stored response.
        /// </summary>
        private Curve curve1;
        private Curve curve2;
        /// <summary>
        /// Replaced by each bode() call; while it is non-null the pfrequenzgang property exports
        /// its data instead of the design's.
        /// </summary>
        private regalt Regalt;
        /// <summary>
        /// Set from drawArea.Regaus by controller(); the design menu handlers and FormClosing use
        /// it and rely on controller() having run first.
        /// </summary>
        private ReglerAuslegung regaus;
        /// <summary>
        /// Counts horizontal scroll events; the plot is recomputed only when the count is even.
        /// </summary>
        private int horizontal;
        /// <summary>
        /// Curves built by MultiGraph in the Bode view; cleared at the start of each MultiGraph
        /// call.
        /// </summary>
        private List<Curve> curveList = new List<Curve>();
        /// <summary>
        /// Visibility state of ReglerText; ReglerDaten flips it on each call.
        /// </summary>
        private bool showinfo=false;
        /// <summary>
        /// line is the number of text lines daten_regler wrote into ReglerText, used for its
        /// height. While click is 0, the next close in design mode is cancelled and the controller
        /// data are shown instead; 1 lets the close through.
        /// </summary>
        private int line=0, click=0;
        DataPoint selectDataPoint = null;
        /// <summary>
        /// Legend names of the four design-mode curves; translate() replaces them with English
        /// texts before controller() reads them.
        /// </summary>
        private String Openloopmag = "Fo Betrag";
        private String OpenloopPhase = "Fo Phase";
        private String Processmag = "Strecke Betrag";
        private String processPhase = "Steecke Phase";
        /// <summary>
        /// Row k holds the magnitude and phase colours of the k-th curve pair, so curve pair
        /// indices run from 0 to 4.
        /// </summary>
        private Color[,] CurveColor = 
        {
            {Color.Red, Color.HotPink},{Color.LawnGreen, Color.DarkViolet},
            {Color.YellowGreen, Color.RosyBrown},{Color.Purple, Color.PapayaWhip},
            {Color.LightSkyBlue, Color.DarkKhaki}
        };

        /// <summary>
        /// Builds the controls first, because Load and all handlers use them, then keeps the
        /// drawArea whose flags and data decide what this window plots.
        /// </summary>
        public Bodepas(DrawArea drawArea)
        {                 
            InitializeComponent();
            this.drawArea = drawArea;
        }

        /// <summary>
        /// Shared with the drawing area that opened the window: mode flags (designcontroller,
        /// ortswahl, mehrortwahl), the frequency scale omega, and the list of open Bode windows.
        /// </summary>
        public DrawArea drawArea {get;set;
        }

        /// <summary>
        /// Sets up the window before the first plot: tooltip activity, layout, scroll bar positions
        /// and language. It then draws either the plain response or the controller design.
        /// </summary>
        private void Bodepas_Load(object sender, EventArgs e)
        {
            MainForm mainForm;
            // Copies whether the tooltips of the open MainForm are active onto the chart's own
            // tooltip; the loop stops at the first form named MainForm.
            foreach (Form fb in Application.OpenForms)
                if (fb.Name == "MainForm")
                {
                    mainForm = fb as MainForm;
                    if (mainForm.toolTip1.Active)
                        chart2D1.toolTip2.Active = true;
                    else chart2D1.toolTip2.Active = false;
                    break;
                }

            // Layout is done before drawing so BodePlot and its chart areas have their final
            // positions.
            Resize_BodePlot();
            ScrollBarH.BringToFront();
            // the curve choice belongs to the controller design
            panel1.Visible = drawArea.designcontroller;
            // The horizontal scroll handler reacts only to the event type, not to Value, and the
            // vertical handler does the same except for ThumbTrack, so 50 only keeps the thumbs
            // away from both ends.
            ScrollBarV.Value = 50;
            ScrollBarH.Value = 50;            

            // spr 1 switches menus and legend names to English; spr 0 sets the chart's own texts
            // to German; any other value leaves the designer texts.
            if (MainForm.spr == 1)
                translate();

            if (MainForm.spr == 0)
                chart2D1.Germanlanguage = true;

            if (drawArea.designcontroller)
                controller();          
            else bode();

        }
        /// <summary>
        /// Closing in Bode mode gives back this window's slot in drawArea: the bode counter goes
        /// down and the window leaves Tbodedg. In design mode drawArea designs the next controller
        /// while Baumr holds entries; after the last one the design mode ends.
        /// </summary>
        private void Bodepas_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!(drawArea.designcontroller))
            {
                DrawArea.bodezahl--;
                drawArea.Tbodedg.Remove(this);
            }
            else if (drawArea.designcontroller)
            {
                // With an empty Baumr no controller plot is requested after closing; the design ends.
                if (regaus.Baumr.Count > 0) 
                {
                    drawArea.ControllerAndPlot();
                }
                else drawArea.designcontroller = false;
            }
        }
        /// <summary>
        /// A minimized form has an empty client area, so the layout step is skipped until the
        /// window is restored.
        /// </summary>
        private void Bodepas_Resize(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                Resize_BodePlot();                
            }
        }
        /// <summary>
        /// Design mode only: while click is 0 the close is cancelled, the design is evaluated and
        /// its data text is shown. The click increment lets the next close attempt pass to
        /// FormClosed.
        /// </summary>
        private void Bodepas_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (drawArea.designcontroller && click == 0)
            {
                // Keeping the window open lets the user read the controller data that follow;
                // closing again then ends this controller's window.
                e.Cancel = true;
                regaus.abarbeiten();
                ReglerText.Clear();
                // Writes the data text into ReglerText and returns its line count in line, which
                // ReglerDaten uses for the box height.
                regaus.daten_regler(ReglerText, ref line);
                // The data are shown, also where they were shown before a redesign.
                showinfo = false;
                ReglerDaten();
                click++;
            }
        }
        /// <summary>
        /// A right click opens the ChartProperties menu at the mouse position reported by the
        /// event.
        /// </summary>
        private void BodePlot_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ChartProperties.Visible = true;
                ChartProperties.Top = e.Y;
                ChartProperties.Left = e.X;
            }
        }
        /// <summary>
        /// Zoom on the X axis is switched for the Bode and the polar area together. The horizontal
        /// scroll bar is squeezed to height 0 while zooming is on and gets its 17 pixels back when
        /// zooming is off.
        /// </summary>
        private void xAxisZoomEnable_CheckStateChanged(object sender, EventArgs e)
        {
            if (xAxisZoomEnable.Checked)
            {
                BodePlot.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
                BodePlot.ChartAreas[1].AxisX.ScaleView.Zoomable = true;
                ScrollBarH.Height = 0;
            }
            else
            {
                BodePlot.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
                BodePlot.ChartAreas[1].AxisX.ScaleView.Zoomable = false;
                ScrollBarH.Height = 17;
            }
        }
        /// <summary>
        /// Y zoom covers the magnitude axis and the phase axis (AxisY2) of the Bode area as well as
        /// the Y axis of the polar area.
        /// </summary>
        private void yAxisZoomEnable_CheckStateChanged(object sender, EventArgs e)
        {
            if (yAxisZoomEnable.Checked)
            {
                BodePlot.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
                BodePlot.ChartAreas[0].AxisY2.ScaleView.Zoomable = true;
                BodePlot.ChartAreas[1].AxisY.ScaleView.Zoomable = true;

            }
            else
            {
                BodePlot.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
                BodePlot.ChartAreas[1].AxisY.ScaleView.Zoomable = false;
                BodePlot.ChartAreas[0].AxisY2.ScaleView.Zoomable = false;
            }
        }
        /// <summary>
        /// Toggles the controller data box on and off.
        /// </summary>
        private void ReglerInfo_Click(object sender, EventArgs e)
        {
            ReglerDaten();
        }
        /// <summary>
        /// Asks for a new phase margin through the dialog that receives regaus. On OK the value the
        /// dialog left in phires becomes phir1, the design is rebuilt and redrawn. click is reset
        /// so the next close shows the new data.
        /// </summary>
        private void phasenreserveÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            regaus.newphase = true;
            CustomMeassageBox cmd = new CustomMeassageBox(Text1.mystr(9, 19, MainForm.spr),Text1.mystr(9, 18, MainForm.spr), regaus, 4, " ", null);
            cmd.StartPosition = FormStartPosition.CenterParent;

            if (cmd.ShowDialog(drawArea) == DialogResult.OK)
            {
                regaus.phir1 = regaus.phires;
                regaus.bild_neu();
                RemoveSeries();
                controller();
            }
            click = 0;
        }
        /// <summary>
        /// Sets freqscro on drawArea, then rebuilds and re-runs the design before drawing it again;
        /// click 0 makes the next close show the updated data.
        /// </summary>
        private void eckfrequenzNeuDarstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawArea.freqscro = true;
            regaus.bild_neu();
            RemoveSeries();
            regaus.reglerauslegen();
            controller();
            click = 0;
        }
        /// <summary>
        /// Runs the design again with a new controller type. If the design fails (okie false),
        /// click is set to 1 before Close, because Close raises FormClosing synchronously and the
        /// window must then close without the data step.
        /// </summary>
        private void andererReglertypToolStripMenuItem_Click(object sender, EventArgs e)
        {
            regaus.neuauslegung = true;
            regaus.reglerauslegen();
            if (regaus.okie)
            {
                RemoveSeries();
                controller();
            }
            else if(!regaus.okie)
            {
                click = 1;
                Close();
            }
            click=0;
        }
        private void endeReglerDatenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Shared by BodePlot, ReglerText and chart2D1: Escape closes the window, so it goes
        /// through the same FormClosing rule as a menu close.
        /// </summary>
        private void BodePlot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
        /// <summary>
        /// In the Bode view a large step multiplies or divides drawArea.omega by 10 and a small
        /// step by 3. Example: omega 1, one LargeIncrement gives 10, then two SmallDecrements give
        /// 10/9. In the polar view the X axis of the polar area moves by 2 or 1 units instead.
        /// ThumbTrack and other event types change nothing but are still counted.
        /// </summary>
        private void ScrollBarH_Scroll(object sender, ScrollEventArgs e)
        {
            // Outside the polar view any scroll leaves multi-curve mode, so the recomputed plot is
            // a single response.
            if (!drawArea.ortswahl) drawArea.mehrortwahl = false;
            if (e.Type == ScrollEventType.LargeIncrement)
            {                    
                if (!(drawArea.ortswahl))
                {
                    drawArea.omega = drawArea.omega * 10;                    
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisX.Maximum += 2;
                    BodePlot.ChartAreas[1].AxisX.Minimum += 2;                    
                }
            }
            else if (e.Type == ScrollEventType.SmallIncrement)
            {
                if (!(drawArea.ortswahl))
                {
                    drawArea.omega = drawArea.omega * 3;                    
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisX.Maximum += 1;
                    BodePlot.ChartAreas[1].AxisX.Minimum += 1;                    
                }
            }
            else if (e.Type == ScrollEventType.LargeDecrement)
            {
                if (!(drawArea.ortswahl))
                {
                    drawArea.omega = drawArea.omega / 10;                    
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisX.Maximum -= 2;
                    BodePlot.ChartAreas[1].AxisX.Minimum -= 2;
                }
            }
            else if (e.Type == ScrollEventType.SmallDecrement)
            {
                if (!(drawArea.ortswahl))
                {
                    drawArea.omega = drawArea.omega / 3;
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisX.Maximum -= 1;
                    BodePlot.ChartAreas[1].AxisX.Minimum -= 1;
                }
            }
            // A click on a scroll bar raises an increment event followed by an EndScroll event, so
            // redrawing on even counts recomputes once per click, after omega has changed.
            horizontal++;

            if (horizontal % 2 == 0)
            {
                // Plain mode recomputes the response with the new omega via bode(). Design mode
                // re-runs the design with freqscro set and redraws only if it succeeds (okie);
                // otherwise the old plot stays. In the polar view nothing is recomputed, since the
                // axis shift is all that changed.
                if (!(drawArea.designcontroller) && !(drawArea.ortswahl))
                {
                    RemoveSeries();
                    bode();                    
                }
                else if (drawArea.designcontroller && !(drawArea.ortswahl))
                {
                    drawArea.freqscro = true;
                    regaus.reglerauslegen();
                    if (regaus.okie)
                    {
                        RemoveSeries();
                        controller();                        
                    }
                }
            }
        }
        /// <summary>
        /// Shifts the Y range of the visible BodePlot area without changing its span. Bode view: 40
        /// dB for a large step or thumb drag, 20 dB for a small step. Polar view: 2 or 1 units.
        /// Increment moves both limits down; example: −60..40 after a LargeIncrement becomes
        /// −100..0.
        /// </summary>
        private void ScrollBarV_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.ThumbTrack)
            {
                if (!drawArea.ortswahl)
                {
                    BodePlot.ChartAreas[0].AxisY.Maximum -= 40;
                    BodePlot.ChartAreas[0].AxisY.Minimum -= 40;
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisY.Maximum -= 2;
                    BodePlot.ChartAreas[1].AxisY.Minimum -= 2;                    
                }
            }
            else if (e.Type == ScrollEventType.SmallIncrement)
            {
                if (!drawArea.ortswahl)
                {
                    BodePlot.ChartAreas[0].AxisY.Maximum -= 20;
                    BodePlot.ChartAreas[0].AxisY.Minimum -= 20;
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisY.Maximum -= 1;
                    BodePlot.ChartAreas[1].AxisY.Minimum -= 1;
                }
            }
            else if (e.Type == ScrollEventType.LargeDecrement)
            {
                if (!drawArea.ortswahl)
                {
                    BodePlot.ChartAreas[0].AxisY.Maximum += 40;
                    BodePlot.ChartAreas[0].AxisY.Minimum += 40;
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisY.Maximum += 2;
                    BodePlot.ChartAreas[1].AxisY.Minimum += 2;
                }
            }
            else if (e.Type == ScrollEventType.SmallDecrement)
            {
                if (!drawArea.ortswahl)
                {
                    BodePlot.ChartAreas[0].AxisY.Maximum += 20;
                    BodePlot.ChartAreas[0].AxisY.Minimum += 20;
                }
                else
                {
                    BodePlot.ChartAreas[1].AxisY.Maximum += 1;
                    BodePlot.ChartAreas[1].AxisY.Minimum += 1;
                }
            }
        }
        /// <summary>
        /// A tooltip is produced only when a data point is hit and Show Point Values is checked.
        /// The Bode view shows the point itself; the polar view shows the frequency found for the
        /// point.
        /// </summary>
        private void BodePlot_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            HitTestResult result = BodePlot.HitTest(e.X, e.Y, ChartElementType.DataPoint);
            selectDataPoint = null;
            if (result.ChartElementType == ChartElementType.DataPoint && showPointValues.Checked)
            {
                selectDataPoint = (DataPoint)result.Object;
                if (!drawArea.ortswahl) e.Text = selectDataPoint.ToString();
                else CalculateFrequencyInPolarPlot(selectDataPoint, e);
            }
        }
        /// <summary>
        /// Flips between the Bode and the polar view and redraws from data already computed: the
        /// design plot, the pairs in drawArea.cpmarr1, or Regalt's response, which needs bode() to
        /// have run before.
        /// </summary>
        private void ortskurveBodediagrammToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drawArea.ortswahl = !drawArea.ortswahl;
            RemoveSeries();            
            if (drawArea.designcontroller) controller();
            else if (drawArea.mehrortwahl) MultiGraph();
            else SingleGraph();
        }
        /// <summary>
        /// Each preview gets a new PrintDocument with the PrintPage handler attached, so the page
        /// holds a title line plus the chart. Any failure is shown in a message box instead of
        /// propagating.
        /// </summary>
        private void previewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                BodePlot.Printing.PrintDocument = new PrintDocument();
                BodePlot.Printing.PrintDocument.PrintPage +=new PrintPageEventHandler(PrintDocument_PrintPage);  
                this.BodePlot.Printing.PrintPreview();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Print(true) shows the printer dialog before printing; the page content comes from
        /// PrintDocument_PrintPage as in the preview.
        /// </summary>
        private void druckenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                BodePlot.Printing.PrintDocument = new PrintDocument();
                BodePlot.Printing.PrintDocument.PrintPage +=new PrintPageEventHandler(PrintDocument_PrintPage);
                BodePlot.Printing.Print(true);   
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Chart Control for .NET Framework",MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Toggles the curve description label and picks its text from the language table: entry 35
        /// for plain plots, entry 36 for the design.
        /// </summary>
        private void toolStripCurveInfo_Click(object sender, EventArgs e)
        {
            labelcurve.Visible = !(labelcurve.Visible);
            labelcurve.BringToFront();
            if (!(drawArea.designcontroller))
            {
                labelcurve.Text = Text1.mystr(9, 35, MainForm.spr);
            }
            else
            {                
                labelcurve.Text = Text1.mystr(9, 36, MainForm.spr);
            }
        }
        /// <summary>
        /// Each call builds a new regalt bound to drawArea, so changed settings such as
        /// drawArea.omega enter the calculation. Multi-curve mode draws the pairs from
        /// drawArea.cpmarr1; otherwise loesung fills Pfrequenzgang, which SingleGraph reads.
        /// </summary>
        private void bode()
        {
            Regalt = new regalt();
            Regalt.drawArea=drawArea;            
            omega = Regalt.omega;
            
            if (drawArea.mehrortwahl)
            {                
                Regalt.MultiGraph();
                MultiGraph();
            }
            else 
            {
                Regalt.loesung();
                SingleGraph();
            }
            BodePlot.Invalidate();            
        }
        /// <summary>
        /// Draws the response that bode() has computed: in the Bode view magnitude (dB) and phase
        /// (degrees, right axis) of Pfrequenzgang[0] over omega, in the polar view the complex
        /// response Pfrequenzgang[10].
        /// </summary>
        private void SingleGraph()
        {
            if (!drawArea.ortswahl)
            {
                // Magnitude goes to chart curve 0 and phase to curve 1; BodeInitial fills both
                // chart curves and the BodePlot series.
                curve1 = new Curve(Regalt.Pfrequenzgang[0], omega, BodePlot, 0, chart2D1);
                curve1.BodeInitial();
                curve1.AmplitudeColor = CurveColor[0, 0];
                curve1.PhaseColor = CurveColor[0, 1];
                // The phase name is set only in the Bode view, because the polar view has no phase
                // curve; curve 0 is named in both views.
                chart2D1.CurveNames[1] = "Phi In: " + drawArea.bodeeingang + " Block: " + drawArea.bodeausgang;
            }
            else PolarGraph(Regalt.Pfrequenzgang[10], 0);
            chart2D1.CurveNames[0] = "|F| In: " + drawArea.bodeeingang + " Block: " + drawArea.bodeausgang;
            ShowChart();
        }
        /// <summary>
        /// Draws every stored pair of drawArea.cpmarr1 (dB/degrees, complex response), pair k in
        /// the colours CurveColor[k, 0/1].
        /// </summary>
        private void MultiGraph()
        {
            curveList.Clear();
            // Only complete pairs are drawn: for 5 entries the loop runs k = 0 and 1, and entry 4
            // is skipped.
            for (int k = 0; 2 * k + 1 < drawArea.cpmarr1.Count; k++)
            {
                if (!drawArea.ortswahl)
                {
                    // Pair k takes chart curves 2k (magnitude) and 2k+1 (phase); the polar view
                    // uses curve k instead, as in the naming below.
                    Curve c = new Curve(drawArea.cpmarr1[2 * k], omega, BodePlot, 2 * k, chart2D1);
                    c.BodeInitial();
                    c.AmplitudeColor = CurveColor[k, 0];
                    c.PhaseColor = CurveColor[k, 1];
                    curveList.Add(c);
                }
                else PolarGraph(drawArea.cpmarr1[2 * k + 1], k);
                chart2D1.CurveNames[drawArea.ortswahl ? k : 2 * k] = (k + 1).ToString() + ". |F|";
                if (!drawArea.ortswahl) chart2D1.CurveNames[2 * k + 1] = (k + 1).ToString() + ". Phi";
            }
            // The first Bode curve becomes curve1 for the tooltip search; in the polar view the
            // list stays empty and PolarGraph sets curve1 for k 0.
            if (curveList.Count > 0) curve1 = curveList[0];
            ShowChart();
        }
        /// <summary>
        /// Draws one response as real part against imaginary part: the PolarPlotCurve fills the
        /// polar area of BodePlot, and chart2D1 curve cnb gets the same points. The chart colour is
        /// set here because a polar curve has no chart attached to it.
        /// </summary>
        private void PolarGraph(Frequenzgang points, int cnb)
        {
            Curve c = new PolarPlotCurve(points, BodePlot);
            c.BodeInitial();
            c.AmplitudeColor = CurveColor[cnb, 0];
            for (int i = 1; i < points.frequenzgang.Length; i++)
                chart2D1.setPoint(cnb, points.frequenzgang[i].re, points.frequenzgang[i].im);
            SetChartColor(chart2D1, cnb, CurveColor[cnb, 0]);
            if (cnb == 0) curve1 = c;
        }
        /// <summary>
        /// Takes the axis setup from the view after the points are set: logarithmic X and a phase
        /// axis Y2 only in the Bode view. Y2 is scaled and then matched to Y before names and
        /// drawing follow.
        /// </summary>
        private void ShowChart()
        {
            chart2D1.XLOG = !drawArea.ortswahl;
            chart2D1.Y2Enabled = drawArea.ortswahl ? AxisEnabled.False : AxisEnabled.True;
            chart2D1.autoScaling();
            if (!drawArea.ortswahl)
            {
                chart2D1.autoscaleY2();
                chart2D1.Fix_YwithY2();
            }
            chart2D1.updateNames();
            chart2D1.startDrawing();
        }
        /// <summary>
        /// Sets chart2D1's property CurveColor0 … CurveColor9 through reflection, so cnb must lie
        /// between 0 and 9; for other values GetProperty returns null and SetValue throws.
        /// </summary>
        private static void SetChartColor(ChartTool.Chart2D chart, int cnb, Color color)
        {
            chart.GetType().GetProperty("CurveColor" + cnb).SetValue(chart, color, null);
        }
        /// <summary>
        /// Draws the design in the Bode view: open loop magnitude and phase from pfrequenzgang[0]
        /// as curves 0 and 1, process magnitude and phase from pfrequenzgang[3] as curves 2 and 3.
        /// The polar view draws nothing here. The design menu is enabled only from this point.
        /// </summary>
        private void controller()
        {
            regaus = drawArea.Regaus;
            omega = regaus.omeg;            
            reglerauslegungToolStripMenuItem.Enabled=true;

            if (!drawArea.ortswahl)
            {
                for (int i = 1; i < omega.Length; i++)
                {                    
                    // An unchecked box still gives its curve the single point at omega[1], so each
                    // of the four curves exists with at least one point.
                    if (cBFopenloop.Checked)
                        chart2D1.setPoint(0, omega[i], regaus.pfrequenzgang[0].frequenzgang[i].re); 
                    else if (i == 1) chart2D1.setPoint(0 , omega[1], regaus.pfrequenzgang[0].frequenzgang[1].re);

                    if (cBPhiOpenLoop.Checked)
                        chart2D1.setPoint(1, omega[i], regaus.pfrequenzgang[0].frequenzgang[i].im); 
                    else if (i == 1) chart2D1.setPoint(1, omega[1], regaus.pfrequenzgang[0].frequenzgang[1].im);

                    if (cBFProzess.Checked)
                        chart2D1.setPoint(2, omega[i], regaus.pfrequenzgang[3].frequenzgang[i].re);
                    else if (i == 1) chart2D1.setPoint(2, omega[1], regaus.pfrequenzgang[3].frequenzgang[1].re);
                    
                    if (cBPhiprozess.Checked)
                        chart2D1.setPoint(3, omega[i], regaus.pfrequenzgang[3].frequenzgang[i].im);
                    else if (i == 1) chart2D1.setPoint(3, omega[1], regaus.pfrequenzgang[3].frequenzgang[1].im);
                }

                // Only the shown phase curves are moved to the right axis before scaling; an
                // unchecked phase curve stays on the left one.
                if (cBPhiOpenLoop.Checked)
                    chart2D1.setY2(1, true);
                if (cBPhiprozess.Checked)
                    chart2D1.setY2(3, true);
                chart2D1.autoScaling();
                chart2D1.autoscaleY2();
                chart2D1.Fix_YwithY2();
                chart2D1.CurveNames[0] = Openloopmag;
                chart2D1.CurveNames[1] = OpenloopPhase;
                chart2D1.CurveNames[2] = Processmag;
                chart2D1.CurveNames[3] = processPhase;
                chart2D1.updateNames();
                chart2D1.startDrawing();
            }
        }
        /// <summary>
        /// Replaces the German texts with English ones; Load calls it before the first controller()
        /// so the legend names are already translated.
        /// </summary>
        private void translate()
        {
            OpenloopPhase = "Open loop phase";
            Openloopmag = "Open loop Mag";
            processPhase = "process phase";
            Processmag = "process mag";
            darstellungToolStripMenuItem.Text = "File";
            speichernAlsASCIIDateiToolStripMenuItem.Text = "Store as ASCII - file";
            endeReglerDatenToolStripMenuItem.Text = "Close Window";
            previewToolStripMenuItem.Text = "Print preview";
            druckenToolStripMenuItem1.Text = "Print";
            curveInfoToolStripMenuItem.Text = "Curve info";
            reglerInfoToolStripMenuItem.Text = "Controller data";
            orstkurveToolStripMenuItem.Text = "Polar plot";
            ortskurveBodediagrammToolStripMenuItem.Text = "&Polar plot/Bode plot";
            reglerauslegungToolStripMenuItem.Text = "Controller Design";
            eckfrequenzNeuDarstellenToolStripMenuItem.Text = "Corner frequency new";
            phasenreserveÄndernToolStripMenuItem.Text = "Change phase margin";
            andererReglertypToolStripMenuItem.Text = "Change controller type";
            this.Text = "Bode plotter controller design";
            cBFopenloop.Text = "|Fo| open loop";
            cBFProzess.Text = "|F| process";
            cBPhiOpenLoop.Text = "Phi open loop";
            cBPhiprozess.Text = "Phi process";
        }       
        /// <summary>
        /// Shows or hides the data box just below the menu, 73 pixels right of the chart's left
        /// edge, 500 pixels wide and 30 pixels per text line: 8 lines give 240 pixels.
        /// </summary>
        private void ReglerDaten()
        {
            showinfo= !showinfo;
            if (showinfo)
            {
                
                ReglerText.Left = chart2D1.Left + 73;
                ReglerText.Top = menuStrip1.Bottom;
                ReglerText.Visible = true;
                ReglerText.Width = 500;
                ReglerText.Height = line*30;
            }
            else
                ReglerText.Visible = false;

        }
        /// <summary>
        /// BodePlot fills the client area below the menu. The chart area values are percentages of
        /// the chart, and the polar area takes the Bode area's position so both views occupy the
        /// same place.
        /// </summary>
        private void Resize_BodePlot()
        {
            chart2D1.Dock = DockStyle.Fill;
            BodePlot.Height = this.ClientRectangle.Height - menuStrip1.Height;
            BodePlot.Width = this.ClientRectangle.Width;            
            BodePlot.Top = this.ClientRectangle.Top + menuStrip1.Height;
            BodePlot.Left = this.ClientRectangle.Left;
            BodePlot.ChartAreas[0].Position.X = 1;
            BodePlot.ChartAreas[0].Position.Y = 0;
            BodePlot.ChartAreas[0].Position.Height = 97;                                      
            BodePlot.ChartAreas[0].Position.Width = 97;
            BodePlot.ChartAreas[0].InnerPlotPosition.X = 5;
            BodePlot.ChartAreas[0].InnerPlotPosition.Y = 2;
            BodePlot.ChartAreas[0].InnerPlotPosition.Height = 95;
            BodePlot.ChartAreas[0].InnerPlotPosition.Width = 90;
            BodePlot.ChartAreas[1].Position = BodePlot.ChartAreas[0].Position;
        }      
        /// <summary>
        /// Empties BodePlot and chart2D1 before a redraw; without it new points would be added to
        /// the old curves.
        /// </summary>
        private void RemoveSeries()
        {
            while (BodePlot.Series.Count>0)
                BodePlot.Series.RemoveAt(0);
            chart2D1.clearAll();
        }
        /// <summary>
        /// Finds the frequency of a hovered polar point by comparing its Y value with the imaginary
        /// parts at indices 1 to 256 of curve1 (or curve2 if set). The first exact match gives
        /// omega[i]. Exact equality can match because the plotted points come from these same
        /// values. Both arrays need at least 257 entries. With no match the tooltip text stays
        /// unset.
        /// </summary>
        private void CalculateFrequencyInPolarPlot(DataPoint CurveData, ToolTipEventArgs e)
        {
            for (int i = 1; i < 257; i++)
            {
                if (curve1.FrequentPoints.frequenzgang[i].im == CurveData.YValues[0] ||
                    (curve2 !=null && curve2.FrequentPoints.frequenzgang[i].im == CurveData.YValues[0]))
                {
                    e.Text = "W = " + omega[i].ToString();
                    break;
                }
            }
            BodePlot.Invalidate();
        }
        /// <summary>
        /// Prints a centred title in a band as high as the measured text at the top of the margins,
        /// then the chart below it at its on-screen pixel size. The font and format are disposed
        /// once the page is drawn.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs ev)
        {            
            Rectangle margin;            
            margin = new Rectangle(ev.MarginBounds.X,ev.MarginBounds.Y,
            ev.MarginBounds.Width,ev.MarginBounds.Height);
            Font printfont = new Font("Times New Roman",16);
            String str = "Bode Plot for control system";
            SizeF strsize = ev.Graphics.MeasureString(str,printfont);
            margin.Height = (int)strsize.Height;
            StringFormat Sformat = new StringFormat();
            Sformat.Alignment = StringAlignment.Center;
            ev.Graphics.DrawString(str,printfont, Brushes.Black,margin,Sformat);
            Rectangle bodePlot = new Rectangle(ev.MarginBounds.X, margin.Bottom,
            BodePlot.Size.Width,BodePlot.Size.Height);
            BodePlot.Printing.PrintPaint(ev.Graphics,bodePlot);
            printfont.Dispose();
            Sformat.Dispose();
        }
        /// <summary>
        /// FilterIndex counts from 1, so 2 preselects JPEG. The image format follows the end of the
        /// chosen name; since EndsWith compares case-sensitively, a name ending in "JPG" keeps the
        /// default Bmp.
        /// </summary>
        private void saveImageAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog SAFD = new SaveFileDialog();
            SAFD.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png";
            SAFD.FilterIndex = 2;
            SAFD.RestoreDirectory = true;
            if (SAFD.ShowDialog() == DialogResult.OK)
            {                
                ChartImageFormat ImageType = ChartImageFormat.Bmp;
                if (SAFD.FileName.EndsWith("bmp"))
                    ImageType = ChartImageFormat.Bmp;
                else if (SAFD.FileName.EndsWith("jpg"))
                    ImageType = ChartImageFormat.Jpeg;
                else if (SAFD.FileName.EndsWith("png"))
                    ImageType = ChartImageFormat.Png;
                this.BodePlot.SaveImage(SAFD.FileName, ImageType);
            }
        }
        /// <summary>
        /// After a file name is chosen, the Bode_ascii dialog decides between one file and two;
        /// cancelling either dialog writes nothing.
        /// </summary>
        private void speichernAlsASCIIDateiToolStripMenuItem_Click(object sender, EventArgs e)
        {                      
            SaveFileDialog saciid = new SaveFileDialog();            
            saciid.Filter = "Bodefile (*.bdf, *.gpp, *.gpf)|*.bdf;*.gpp;*.gpf|All files|*.*";
            if (saciid.ShowDialog()== DialogResult.OK)
            {
                Bode_ascii bda = new Bode_ascii();
                bda.StartPosition = FormStartPosition.CenterParent;
                if (bda.ShowDialog() == DialogResult.OK)
                {
                    string gf = saciid.FileName;
                    // The extension of the chosen name is dropped, so "plot.bdf" becomes "plot".
                    gf = Path.ChangeExtension(gf, null);
                    // One file gets the .bdf extension; two files get .gpf and .gpp added to the
                    // stripped name.
                    if (bda.singlefile) SaveInSingleFile(gf + ".bdf");
                    else SaveInTwoFiles(gf);
                }
            }
        }
        /// <summary>
        /// Regalt is only assigned by bode(), so a window opened in design mode falls through to
        /// the design's responses.
        /// </summary>
        private Frequenzgang[] pfrequenzgang
        {
            get { return Regalt != null ? Regalt.Pfrequenzgang : regaus.pfrequenzgang; }
        }
        /// <summary>
        /// Writes one line per frequency from index 1: frequency in Hz (omega / 2π), the real part
        /// and the imaginary part, separated by three spaces and ended with CRLF. Example: omega
        /// 6.2832 gives 1. ToString uses the current culture, so the decimal separator can be a
        /// comma.
        /// </summary>
        private void SaveInSingleFile(string filename)
        {            
            string space = "   ";
            using (StreamWriter file = new StreamWriter(filename))
            {
                // The export reads the design's pfrequenzgang in design mode and the plain Bode
                // calculation's otherwise.
                for (int i = 1; i < omega.Length; i++)
                {
                    file.Write((omega[i] / Math.PI / 2).ToString() +
                        space + pfrequenzgang[0].frequenzgang[i].re.ToString());
                    file.Write(space + pfrequenzgang[0].frequenzgang[i].im.ToString());
                    file.Write("\r\n");
                }                
            }
        }
        /// <summary>
        /// Splits the export: the .gpf file gets frequency in Hz and real part, the .gpp file
        /// frequency and imaginary part, with the same format and index range as the single-file
        /// export.
        /// </summary>
        private void SaveInTwoFiles(string filename)
        {
            string space = "   ";
            List<string> buffer = new List<string>();
            using (StreamWriter file = new StreamWriter(filename + ".gpf"))
            {
                for (int i = 1; i < omega.Length; i++)
                {
                    file.Write((omega[i] / Math.PI/2).ToString() +
                        space + pfrequenzgang[0].frequenzgang[i].re.ToString());
                    file.Write("\r\n");
                }
                
            }
            using (StreamWriter file = new StreamWriter(filename + ".gpp"))
            {
                for (int i = 1; i < omega.Length; i++)
                {
                    file.Write((omega[i]/Math.PI/2).ToString() +
                    space + pfrequenzgang[0].frequenzgang[i].im.ToString());
                    file.Write("\r\n");
                }                
            }
        }
        private void chart2D1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape, so a key press closes the window like the KeyDown handler
            // does.
            if (e.KeyChar == 27) Close();
        }
        /// <summary>
        /// Shared by all four curve check boxes: the chart is emptied and the whole design plot is
        /// redrawn with the new selection.
        /// </summary>
        private void cBFProzess_Click(object sender, EventArgs e)
        {
            chart2D1.clearAll();
            controller();
        }
        /// <summary>
        /// Links one frequency response to two BodePlot series (magnitude and phase) and to
        /// chart2D1 curves cnb and cnb + 1. In a Bode curve the real part is plotted as magnitude
        /// and the imaginary part as phase.
        /// </summary>
        private class Curve
        {
            protected Chart bode;
            protected Series amplitude, phase;
            protected Frequenzgang pointsSource;
            /// <summary>
            /// Shared by all Curve instances, polar ones included, so each new curve gets series
            /// names not used before; MS Chart rejects a second series with an existing name.
            /// </summary>
            private static int num = 0;
            /// <summary>
            /// The frequency grid used as X values; null for polar curves, which plot the response
            /// itself.
            /// </summary>
            private double[] xValues;
            private ChartTool.Chart2D chart;
            private int cnb;
            public Curve(Frequenzgang pointsSource, double[] xValues, Chart bode,int cnb,ChartTool.Chart2D chart)
            {
                this.pointsSource = pointsSource;
                this.xValues = xValues;
                this.bode = bode;
                this.chart = chart;
                this.cnb = cnb;
                num++;
            }
            /// <summary>
            /// Largest real part of the stored response, found by a scan from index 1.
            /// </summary>
            public double AmplitudeMax
            {
                get 
                {
                    return AmplitudeMaximumMinimum(true);
                }
            }
            public double AmplitudeMin
            {   
                get
                {
                    return AmplitudeMaximumMinimum(false);
                }
            }            
            /// <summary>
            /// Index 256 is the last point of a 257-entry grid, and index 1 the first plotted one,
            /// so xValues must have at least 257 entries.
            /// </summary>
            private double x_max
            {
                get
                {
                    return xValues[256];
                }
            }
            private double x_min
            {
                get
                {
                    return xValues[1];
                }
            }
            /// <summary>
            /// A polar curve has no chart, so there only the series colour changes and PolarGraph
            /// sets the chart colour itself.
            /// </summary>
            public Color AmplitudeColor
            {
                set
                {
                    amplitude.Color = value;
                    if (chart != null) SetChartColor(chart, cnb, value);
                }
            }
            /// <summary>
            /// Uses the phase series and the chart, both of which exist only for Bode curves, so
            /// only those may set it.
            /// </summary>
            public Color PhaseColor
            {
                set
                {
                    phase.Color = value;
                    SetChartColor(chart, cnb + 1, value);
                }
            }         
            public Series Amplitude
            {
                get
                {
                    return amplitude;
                }
            }
            public Series Phase
            {
                get
                {
                    return phase;
                }
            }
            public Frequenzgang FrequentPoints
            {
                get
                {
                    return pointsSource;
                }
            }            
            /// <summary>
            /// The Bode version only fills the data; its axis layout is left to the chart settings.
            /// </summary>
            public virtual void BodeInitial()
            {
                AddValuesToCurve();   
            }
            /// <summary>
            /// Shows the Bode area and hides the polar one; the phase series goes to the secondary
            /// Y axis so that degrees and dB each get their own scale.
            /// </summary>
            protected virtual void SetCurveProperties()
            {
                bode.ChartAreas[0].Visible = true;
                bode.ChartAreas[1].Visible = false;                
                amplitude.BorderWidth = 1;
                phase.BorderWidth = 1;
                amplitude.ChartType = SeriesChartType.Line;
                phase.ChartType = SeriesChartType.Line;                
                amplitude.ChartArea = "ChartArea1";
                phase.ChartArea = "ChartArea1";
                phase.YAxisType = AxisType.Secondary;                
            }            
            /// <summary>
            /// Magnitude into chart curve cnb, phase into cnb + 1 on the right axis, and both as
            /// series of the chart bode, which saves and prints the image.
            /// </summary>
            protected virtual void AddValuesToCurve()
            {
                // Both series must exist before SetCurveProperties, which configures them.
                amplitude = bode.Series.Add("Amplitude" + num.ToString());
                phase = bode.Series.Add("Phase" + num.ToString());
                SetCurveProperties();
                for (int i = 1; i < pointsSource.frequenzgang.Length; i++)
                {
                    chart.setPoint(cnb, xValues[i], pointsSource.frequenzgang[i].re);
                    chart.setPoint(cnb + 1, xValues[i], pointsSource.frequenzgang[i].im);
                    amplitude.Points.AddXY(xValues[i], pointsSource.frequenzgang[i].re);
                    phase.Points.AddXY(xValues[i], pointsSource.frequenzgang[i].im);
                }
                // Moves the chart2D1 phase curve to the right axis, matching the secondary axis of
                // the phase series.
                chart.setY2(cnb + 1, true);
            }            
            /// <summary>
            /// Scans real parts from index 1 and returns the largest or smallest. Example: values
            /// 3, −2, 5 give 5 for findmax and −2 otherwise.
            /// </summary>
            protected double AmplitudeMaximumMinimum(bool findmax)
            {
                double buffermax = pointsSource.frequenzgang[1].re;
                double buffermin = pointsSource.frequenzgang[1].re;
                for (int i = 1; i < pointsSource.frequenzgang.Length; i++)
                {
                    if (buffermax < pointsSource.frequenzgang[i].re)
                        buffermax = pointsSource.frequenzgang[i].re;
                    if (buffermin > pointsSource.frequenzgang[i].re)
                        buffermin = pointsSource.frequenzgang[i].re;
                }
                return (findmax == true) ? buffermax : buffermin;                

            }
            /// <summary>
            /// Same scan over the imaginary parts, the phase values of a Bode curve.
            /// </summary>
            private double PhaseMaximumMinimum(bool findmax)
            {
                double buffermax = pointsSource.frequenzgang[1].im;
                double buffermin = pointsSource.frequenzgang[1].im;
                for (int i = 1; i < pointsSource.frequenzgang.Length; i++)
                {
                    if (buffermax < pointsSource.frequenzgang[i].im)
                        buffermax = pointsSource.frequenzgang[i].im;
                    if (buffermin > pointsSource.frequenzgang[i].im)
                        buffermin = pointsSource.frequenzgang[i].im;
                }
                return (findmax == true) ? buffermax : buffermin;
            }           
            /// <summary>
            /// X axis of the Bode area from the first to the last grid frequency. Labels use the E1
            /// format, so 1000 shows as 1.0E+003.
            /// </summary>
            protected virtual void OptimizeXAxis()
            {
                bode.ChartAreas[0].AxisX.Title = "Frequenz";
                bode.ChartAreas[0].AxisX.Minimum = x_min;
                bode.ChartAreas[0].AxisX.Maximum = x_max;
                bode.ChartAreas[0].AxisX.Interval = 1;
                bode.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.DimGray;
                bode.ChartAreas[0].AxisX.MajorTickMark.Enabled = true;
                bode.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
                bode.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Gray;
                bode.ChartAreas[0].AxisX.MinorGrid.Enabled = true;
                bode.ChartAreas[0].AxisX.MinorGrid.Interval = 1;
                bode.ChartAreas[0].AxisX.MinorTickMark.Enabled = false;
                bode.ChartAreas[0].AxisX.MinorTickMark.TickMarkStyle = TickMarkStyle.OutsideArea;
                bode.ChartAreas[0].AxisX.LabelStyle.Format = "E1";
                bode.ChartAreas[0].CursorX.AutoScroll = true;
                bode.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            }
            /// <summary>
            /// dB axis with grid and labels every 20 units and zoom switched off.
            /// </summary>
            protected virtual void OptimizeYAxis()
            {
                bode.ChartAreas[0].AxisY.Title = "dB";
                bode.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 12, FontStyle.Bold);

                bode.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.DimGray;
                bode.ChartAreas[0].AxisY.ScaleView.Zoomable = false;                
                bode.ChartAreas[0].AxisY.Interval = 20;
                bode.ChartAreas[0].AxisY.LabelStyle.Interval = 20;
                bode.ChartAreas[0].AxisY.LabelStyle.Format = "##.##";                
                bode.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = true;            
            }
            /// <summary>
            /// Phase axis fixed from −180 to 180 degrees with major steps of 20 and a minor grid
            /// every 10; zooming is switched off for it and for the X axis.
            /// </summary>
            protected void OptimizeSecondYAxis()
            {
                bode.ChartAreas[0].AxisY2.Title = "Grad";
                bode.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
                bode.ChartAreas[0].AxisY2.Interval = 20;
                bode.ChartAreas[0].AxisY2.MinorGrid.Interval = 10;
                bode.ChartAreas[0].AxisY2.MinorGrid.Enabled = true;
                bode.ChartAreas[0].AxisY2.MinorGrid.LineColor = Color.Gray;                              
                bode.ChartAreas[0].AxisY2.Minimum = -180;
                bode.ChartAreas[0].AxisY2.Maximum = 180;                
                bode.ChartAreas[0].AxisY2.ScrollBar.IsPositionedInside = true;
                bode.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
                bode.ChartAreas[0].AxisY2.ScaleView.Zoomable = false;
            }
        }
        /// <summary>
        /// Plots one response as a single series in the polar area, real part on X and imaginary
        /// part on Y. It has its own name counter, and the base constructor runs with no grid, no
        /// chart and curve number 0.
        /// </summary>
        private class PolarPlotCurve : Curve
        {
            private static int polarnum = 0;
            public PolarPlotCurve(Frequenzgang pointsSource, Chart bode):base(pointsSource,null,bode,0,null)
            {                
                this.pointsSource = pointsSource;                
                this.bode = bode;                
                polarnum++;
            }
            /// <summary>
            /// The series must be added before SetCurveProperties touches it; the axes are then set
            /// to fixed ranges.
            /// </summary>
            public override void BodeInitial()
            {
                AddValuesToCurve();
                SetCurveProperties();
                OptimizeXAxis();
                OptimizeYAxis();
            }
            /// <summary>
            /// Hides the Bode area and shows the polar one; only the amplitude series exists here,
            /// so phase stays null.
            /// </summary>
            protected override void SetCurveProperties()
            {                
                bode.ChartAreas[0].Visible = false;
                bode.ChartAreas[1].Visible = true;
                amplitude.BorderWidth = 3;                
                amplitude.ChartType = SeriesChartType.Line;                
                amplitude.ChartArea = "ChartArea2";
            }
            /// <summary>
            /// Points run from index 1 like every other loop over a response, with the real part as
            /// X and the imaginary part as Y.
            /// </summary>
            protected override void AddValuesToCurve()
            {                
                amplitude = bode.Series.Add("AmplitudePolar"+polarnum.ToString());
                for (int i = 1; i < pointsSource.frequenzgang.Length; i++)
                {                    
                    amplitude.Points.AddXY(pointsSource.frequenzgang[i].re, pointsSource.frequenzgang[i].im);
                }
            }
            /// <summary>
            /// Linear X axis fixed from −9 to 16, crossing at 0 so the axes meet at the origin.
            /// </summary>
            protected override void OptimizeXAxis()
            {
                bode.ChartAreas[1].AxisX.IsLogarithmic = false;
                bode.ChartAreas[1].AxisX.MajorTickMark.Enabled = true;
                bode.ChartAreas[1].AxisX.MajorGrid.Enabled = false;
                bode.ChartAreas[1].AxisX.MinorGrid.Enabled = false;
                bode.ChartAreas[1].AxisX.Maximum = 16;
                bode.ChartAreas[1].AxisX.Minimum = -9;
                bode.ChartAreas[1].AxisX.Crossing = 0;
                bode.ChartAreas[1].AxisX.CustomLabels.Clear();
                bode.ChartAreas[1].AxisX.Enabled = AxisEnabled.True;                
            }
            /// <summary>
            /// Y axis fixed from −12 to 4, also crossing at 0; the vertical scroll bar shifts these
            /// limits later.
            /// </summary>
            protected override void OptimizeYAxis()
            {
                bode.ChartAreas[1].AxisY.ScaleView.Zoomable = false;
                bode.ChartAreas[1].AxisY.MajorGrid.Enabled = false;
                bode.ChartAreas[1].AxisY.MinorGrid.Enabled = false;
                bode.ChartAreas[1].AxisY.MajorTickMark.Enabled = true;
                bode.ChartAreas[1].AxisY.Maximum = 4;
                bode.ChartAreas[1].AxisY.Minimum = -12;
                bode.ChartAreas[1].AxisY.Crossing = 0;                
                bode.ChartAreas[1].AxisY.CustomLabels.Clear();
                bode.ChartAreas[1].AxisY.Enabled = AxisEnabled.True;
            }            
        }                                             
    }
}
