using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RegCsharp
{
    /// <summary>
    /// The drawing area of the main window: it holds the block diagram, paints it, hands the mouse
    /// to the active tool and keeps the settings of the frequency responses and of the controller
    /// design.
    /// </summary>
    public class DrawArea : UserControl
    {
        public enum DrawBlockType
        {
            Pointer, P, I, D, PT1, PT2, DT1, PI, PD, Totzeit, Mehrpunkt, Polynom, APolynom,
            sRegler, aRegler, Fkl, Sprungantwort, Gen, Math, Summierstelle, Verzweigung,
            Wirkungslinie, Minus, ConvertController
        }

        public MainForm Owner;

        public GraphicsList<Block> BlocksList = new GraphicsList<Block>();
        /// <summary>
        /// Every item of the diagram in drawing order; the other lists hold them by kind.
        /// </summary>
        public GraphicsList<Shapes> ShapesList = new GraphicsList<Shapes>();
        public GraphicsList<Wirkungslinie> WirkungsList = new GraphicsList<Wirkungslinie>();
        public GraphicsList<Summierstelle> SumList = new GraphicsList<Summierstelle>();
        public GraphicsList<Verzweigung> VerzwList = new GraphicsList<Verzweigung>();

        public Rectangle NetRectangle;
        public bool DrawNetRectangle;

        #region settings of frequency response and controller design
        public double omega = 0.1;
        public int bodeeingang = 71;
        public int bodeausgang = 1;
        public bool ortswahl;
        public bool mehrortwahl;
        public bool designcontroller;
        public bool freqscro;
        /// <summary>
        /// There is no step-response scan in this program.
        /// </summary>
        public bool scanreg = false;
        public bool nokurve;
        public double phires = 60;
        public double din_kor;
        public bool parwahl;
        public bool abtwahl;
        public static int multigraph;
        public static int bodezahl;
        public List<Frequenzgang> cpmarr1 = new List<Frequenzgang>();
        public List<Bodepas> Tbodedg = new List<Bodepas>();
        public ReglerAuslegung Regaus;
        public double[] Tnstart = new double[70];
        public double[] Tvstart = new double[70];
        public double[] St_startValues = new double[70];
        #endregion

        private readonly Tool[] tools;
        private DrawBlockType activeButton = DrawBlockType.Pointer;

        public DrawArea()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            tools = new Tool[] {
                new ToolPointer(), new Tool_P(), new Tool_I(), new Tool_D(), new Tool_PT1(), new Tool_PT2(),
                new Tool_DT1(), new Tool_PI(), new Tool_PD(), new Tool_Totzeit(), new Tool_Mehrpunkt(),
                new Tool_Polynom(false), new Tool_Polynom(true), new Tool_sRegler(), new Tool_aRegler(),
                new Tool_Fkl(), new Tool_Sprungantwort(), new Tool_Gen(), new Tool_Math(), new Tool_Summierstelle(),
                new Tool_Verzweigung(), new Tool_Wirkungslinie(), new Tool_Minus(), new Tool_ConvertController() };
        }

        /// <summary>
        /// The tool that gets the mouse. The line tool starts afresh each time it is chosen.
        /// </summary>
        public DrawBlockType ActiveButton
        {
            get { return activeButton; }
            set
            {
                activeButton = value;
                if (value == DrawBlockType.Wirkungslinie) tools[(int)value] = new Tool_Wirkungslinie();
            }
        }

        #region painting and input
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shapes s in ShapesList)
            {
                s.Draw(e.Graphics);
                s.DrawTracker(e.Graphics);
            }
            if (DrawNetRectangle)
                ControlPaint.DrawFocusRectangle(e.Graphics, NetRectangle, Color.Black, Color.Transparent);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left) tools[(int)activeButton].OnMouseDown(this, e);
            else if (e.Button == MouseButtons.Right) ActiveButton = DrawBlockType.Pointer;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            tools[(int)activeButton].OnMouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left) tools[(int)activeButton].OnMouseUp(this, e);
        }

        /// <summary>
        /// A double click with the pointer opens the dialog of the block under the mouse again.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (activeButton != DrawBlockType.Pointer) return;
            foreach (Block b in BlocksList)
                if (b.HitTest(e.Location) >= 0)
                {
                    Capture = false;
                    OpenPropertiesDiaglog(e, b);
                    break;
                }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete) DeleteSelection();
            else if (e.KeyCode == Keys.Escape)
            {
                ActiveButton = DrawBlockType.Pointer;
                Capture = false;
                if (Owner != null) Owner.toolSSLl2.Text = "";
                Refresh();
            }
        }

        /// <summary>
        /// Removes the selected items from every list and numbers the rest anew.
        /// </summary>
        public void DeleteSelection()
        {
            for (int i = ShapesList.Count - 1; i >= 0; i--)
                if (ShapesList[i].Selected) ShapesList.Delete(i);
            DeleteSelected(BlocksList);
            DeleteSelected(WirkungsList);
            DeleteSelected(SumList);
            DeleteSelected(VerzwList);
            Refresh();
        }

        private static void DeleteSelected<T>(GraphicsList<T> list) where T : Shapes
        {
            for (int i = list.Count - 1; i >= 0; i--)
                if (list[i].Selected) list.Delete(i);
            list.UpdateList();
        }
        #endregion

        #region file
        public void Save(string fileName)
        {
            ArrayList shapes = new ArrayList();
            foreach (Shapes s in ShapesList) shapes.Add(s);
            new Serializer(fileName).SaveToFile(shapes);
        }

        /// <summary>
        /// Replaces the diagram with the one stored in the file and sorts its items into the lists
        /// by kind, in their stored order.
        /// </summary>
        public void Open(string fileName)
        {
            ArrayList shapes = new Serializer(fileName).LoadFromFile();
            BlocksList = new GraphicsList<Block>();
            ShapesList = new GraphicsList<Shapes>();
            WirkungsList = new GraphicsList<Wirkungslinie>();
            SumList = new GraphicsList<Summierstelle>();
            VerzwList = new GraphicsList<Verzweigung>();
            foreach (Shapes s in shapes)
            {
                ShapesList.Add(s);
                if (s is Block) BlocksList.Add((Block)s);
                else if (s is Wirkungslinie) WirkungsList.Add((Wirkungslinie)s);
                else if (s is Verzweigung) VerzwList.Add((Verzweigung)s);
                else if (s is Summierstelle) SumList.Add((Summierstelle)s);
            }
            BlocksList.UpdateList();
            WirkungsList.UpdateList();
            SumList.UpdateList();
            VerzwList.UpdateList();
            Refresh();
        }
        #endregion

        #region block dialogs
        /// <summary>
        /// Opens the dialog that belongs to the kind of block, near the mouse.
        /// </summary>
        public void OpenPropertiesDiaglog(MouseEventArgs e, Block b)
        {
            Form dialog;
            if (b is Math_Block) { MathForm((Math_Block)b); return; }
            if (b is Generator_Block) { GeneratorPopUp((Generator_Block)b); return; }
            if (b is Polynom_Block || b is MehrPunkt_Block || b.art == (int)Type.Kennlinie) dialog = new LISTE1(b);
            else if (b is Frequenzgang_Block) dialog = new LISTFkl(b, Owner);
            else if (b is Sprungantwort_Block) dialog = new LISTESpAblock(b, Owner);
            else dialog = new PropertiesDialog(b);
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = PointToScreen(e.Location);
            dialog.ShowDialog(this);
            // Under a window manager a message box is owned by the active dialog; a dialog left to
            // the finalizer would be laid out there after its fonts are gone, and Mono stops.
            dialog.Dispose();
            Refresh();
        }

        /// <summary>
        /// Lets the user choose the function of a math block, then its gain and limit.
        /// </summary>
        public void MathForm(Math_Block b)
        {
            Form form = new Form
            {
                Text = Text1.mystr(1, 14, MainForm.spr),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(260, 80),
                MaximizeBox = false,
                MinimizeBox = false
            };
            ComboBox functions = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 10), Width = 240 };
            functions.Items.AddRange(Math_Block.Functions);
            functions.SelectedIndex = b.fu - 1;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 45) };
            form.Controls.AddRange(new Control[] { functions, ok });
            form.AcceptButton = ok;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                b.fu = functions.SelectedIndex + 1;
                // the operating point is asked again for the new function
                b.dd = false;
                using (PropertiesDialog dialog = new PropertiesDialog(b) { StartPosition = FormStartPosition.CenterParent }) dialog.ShowDialog(this);
            }
            Refresh();
        }

        public void GeneratorPopUp(Generator_Block b)
        {
            using (FunktionGenerator dialog = new FunktionGenerator(b) { StartPosition = FormStartPosition.CenterParent }) dialog.ShowDialog(this);
            Refresh();
        }
        #endregion

        #region signal flow
        /// <summary>
        /// Fills the input list e of every block: each input line is followed back through bends,
        /// branch points and summing points to its source blocks, the sign turning at every line
        /// with a minus mark. A start with no source is an open input and gets the next number
        /// from 71 (knr).
        /// </summary>
        public void EingaengeBelegen()
        {
            foreach (Wirkungslinie w in WirkungsList) w.knr = 0;
            int next = 71;
            foreach (Block b in BlocksList)
            {
                b.e.Clear();
                int nr = b.pruefen(WirkungsList);
                if (nr > 0) Verfolgen(WirkungsList[nr - 1], 1, b.e, new List<Wirkungslinie>(), ref next);
            }
        }

        private void Verfolgen(Wirkungslinie w, int sign, List<int> e, List<Wirkungslinie> seen, ref int next)
        {
            if (seen.Contains(w)) return;
            seen.Add(w);
            if (w.minus) sign = -sign;
            Point p = w.StartPoint;
            foreach (Block s in BlocksList)
                if (s.checkposition(s.StartPoint, p) || s.checkposition(s.EndPoint, p))
                {
                    e.Add(sign * s.Number);
                    return;
                }
            // a branch point is a summing point with a single line ending in it
            List<Summierstelle> points = new List<Summierstelle>(VerzwList);
            points.AddRange(SumList);
            foreach (Summierstelle s in points)
                if (!s.VerSumCheck(p))
                {
                    foreach (Wirkungslinie l in WirkungsList)
                        if (s.wirkungsuchen(l) > 0) Verfolgen(l, sign, e, seen, ref next);
                    return;
                }
            foreach (Wirkungslinie l in WirkungsList)
                if (l != w && l.EndPoint == p)
                {
                    Verfolgen(l, sign, e, seen, ref next);
                    return;
                }
            if (w.knr == 0) w.knr = next++;
            e.Add(sign * w.knr);
        }

        public void setddtrue()
        {
            foreach (Block b in BlocksList) b.dd = true;
        }
        #endregion

        #region controller design
        /// <summary>
        /// Designs the next controller of Regaus and shows it in a Bodepas window in design mode;
        /// closing that window hands on to the next controller. Without a result the design ends.
        /// </summary>
        public void ControllerAndPlot()
        {
            Regaus.reglerauslegen();
            if (Regaus.okie) new Bodepas(this).Show();
            else designcontroller = false;
        }

        /// <summary>
        /// Serial K(1 + 1/pTn)(1 + pTv) to parallel K'(1 + 1/pTn' + pTv') and back. The way back
        /// needs Tn' >= 4 Tv'; otherwise the block stays as it is.
        /// </summary>
        public void ConvertBetweenSerialAndParallel(Block b)
        {
            sRegler_Block s = (sRegler_Block)b;
            if (s.art == 14)
            {
                double f = 1 + s.t2 / s.t;
                s.k = s.k * f;
                s.t = s.t * f;
                s.t2 = s.t2 / f;
                s.SetArt(16);
            }
            else
            {
                if (s.t < 4 * s.t2)
                {
                    MessageBox.Show(MainForm.spr == 0 ? "Umwandlung nicht möglich: TN < 4 Tv" : "no conversion possible: TN < 4 Tv",
                        "RegCsharp", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                double tn = (s.t + Math.Sqrt(s.t * s.t - 4 * s.t * s.t2)) / 2;
                s.k = s.k * tn / s.t;
                s.t2 = s.t - tn;
                s.t = tn;
                s.SetArt(14);
            }
            Refresh();
        }

        /// <summary>
        /// Replaces a continuous controller by a sampled one and the other way round, with the same
        /// number, place, parameters and inputs; a serial controller is made parallel first.
        /// </summary>
        public void ConvertBetweenDiscreteAndContinuous(Block b)
        {
            Block n;
            if (b.art == 15)
                n = new sRegler_Block((abtastRegler_Block)b, b.StartPoint.X, b.StartPoint.Y);
            else
            {
                if (b.art == 14) ConvertBetweenSerialAndParallel(b);
                n = new abtastRegler_Block(b.StartPoint.X, b.StartPoint.Y)
                {
                    Number = b.Number, k = b.k, t = b.t, t2 = b.t2, d = b.d, grenze = b.grenze, e = b.e, Selected = b.Selected
                };
            }
            for (int i = 0; i < BlocksList.Count; i++)
                if (BlocksList[i] == b) BlocksList[i] = n;
            for (int i = 0; i < ShapesList.Count; i++)
                if (ShapesList[i] == b) ShapesList[i] = n;
            Refresh();
        }
        #endregion
    }
}
