/*
 * A dialog that loads an ASCII data file into an editable text box, estimates how many curve
 * columns it holds, and gathers the import settings into the public LoadOpt object LO1. Showing
 * the form runs the load handler, so the file dialog opens at once. Loading fills textBox1 and
 * calls checkseps, which counts the fields of one line and offers that count minus one as the
 * curve range; picking another separator recounts. The phase-wrap buttons write LO1.phasewrap as
 * they change, and OK copies the remaining settings into LO1 and closes with DialogResult.OK,
 * while Cancel closes with Abort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace RegCsharp
{
	public class frmLoadOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Settings holder filled by toolStripButtonOK_Click and the phase-wrap handlers; created
		/// in the constructor.
		/// </summary>
		public LoadOpt LO1;

		private System.Windows.Forms.TabControl tabPages;
		private System.Windows.Forms.TabPage tabOptions;
		private System.Windows.Forms.TabPage tabData;
		private System.Windows.Forms.TabPage tabInfo;
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox grpOffset;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton optComma;
		private System.Windows.Forms.RadioButton optTab;
		private System.Windows.Forms.RadioButton optBlank;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Helper for converting text to double and splitting a line into tokens, used by the OK
		/// and analyze handlers.
		/// </summary>
		private DataTools dt = new DataTools();
		private System.Windows.Forms.ImageList imgLstToolbar;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonInfo;
		private System.Windows.Forms.ToolStripButton toolStripButtonLoad;
		private System.Windows.Forms.ToolStripButton toolStripButtonOK;
		private System.Windows.Forms.ToolStripButton toolStripButtonCancel;
		
		/// <summary>
		/// Message and label prefixes that deutsch and english overwrite; checkseps and the load
		/// handler read them, so they take the language chosen in the constructor.
		/// </summary>
		private string wrongDataFormat = "wrong Data Format";
		private string nbofcrvs="nb of crvs: ";
		private string Nbofpoints = "Nb of points= ";
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.NumericUpDown numericUpDownNbCvs;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button butAnalyze;
		public System.Windows.Forms.TextBox txtFactor;
		public System.Windows.Forms.TextBox txtTimeDelay;
		public System.Windows.Forms.RadioButton ChkOptLog;
		public System.Windows.Forms.RadioButton optNoChange;
		public System.Windows.Forms.TextBox txtOffset;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.CheckBox chkIgnoreFirst;
		public System.Windows.Forms.NumericUpDown NUD_ignoreFirstLines;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox ChkOptTimeDelay;
		public System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rB90;
		private System.Windows.Forms.Label labelNbofPoint;
		public System.Windows.Forms.RadioButton rB180;
		public System.Windows.Forms.RadioButton rBnoWrap;
	  private System.ComponentModel.IContainer components = null;

		public frmLoadOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// LO1 is created only after InitializeComponent, so no phase-wrap handler may fire
			// before this line; the designer sets rBnoWrap.Checked before attaching its handler,
			// which keeps that true.
			LO1 = new LoadOpt();
            LO1.init();
            // When MainForm.spr is 0 the German texts replace the designer's English ones;
            // otherwise the designer texts stay and english is not called.
            if (MainForm.spr == 0) deutsch();
		}

		
		/// <summary>
		/// Replaces tooltips, captions, the info text and the count prefixes with German text;
		/// wrongDataFormat keeps its English value.
		/// </summary>
		public void deutsch()
		{
			toolStripButtonInfo.ToolTipText = "Öffne Info - Seite";
			toolStripButtonLoad.ToolTipText = "Lade eine Datei mit Daten, 1 Zeile pro Punkt";
            toolStripButtonOK.ToolTipText = "Schließe und zeichne Kurve";
			toolStripButtonCancel.ToolTipText = "Schließe ohne Zeichnen";
			grpOffset.Text = "Verstärkung und Offset";
			this.Text = "Lade Datei mit Kurvendaten";
			optBlank.Text = "Leerzeichen";
			optTab.Text = "Tabulator";
			optComma.Text = "Komma";
			chkIgnoreFirst.Text = "Ignoriere erste: ";
			label6.Text = "Zeile(n)";
			label8.Text = "Öffne Fenster zur Zeilenanalyse--->";
			groupBox2.Text = "X- Werte";
			optNoChange.Text = "unverändert";
			ChkOptLog.Text = "Aktiviere log- Achse und x *2 Pi";
			ChkOptTimeDelay.Text = "Zeitverschoben, positiv nach links";
			txtInfo.Text = "Datei Information \r\n *.sim. *.gpf, *.gpp, *bdf oder ähnlich\r\n"; 
			txtInfo.AppendText("ASCII-Dateien mit mehrere Zahlen per Zeile \r\n");
			txtInfo.AppendText("getrennt mit Separator (Leerzeichen oder anderes) \r\n");
			txtInfo.AppendText("in der Form: x sep y1 sep y2 sep y3 ... \r\n"); 
			txtInfo.AppendText("\r\n*.gpf\r\n");
			txtInfo.AppendText("Betragswerte |F(w)| eines Frequenzganges F(w)\r\n");
			txtInfo.AppendText("über der Frequenz f. Bei log- Skala werden die \r\n");
			txtInfo.AppendText("f- Werte mit 2 PI multipliziert und die Chart auf log gestellt.\r\n");
			txtInfo.AppendText("\r\n*.gpp\r\n");
			txtInfo.AppendText("Phasenwerte phi eines Frequenzganges F(w)\r\n");
			txtInfo.AppendText("über der Frequenz f. Bei log- Skala werden die  \r\n");
			txtInfo.AppendText("f- Werte mit 2 PI multipliziert und die Chart auf log gestellt.\r\n");
			txtInfo.AppendText("\r\n");
			txtInfo.AppendText("*.bdf \r\n");
			txtInfo.AppendText("Eine Datei für Betrag und Phase über f:\r\n");
		    txtInfo.AppendText("f sep |F| sep Phi pro Zeile. Wenn log- Skala gewählt,\r\n");
			txtInfo.AppendText("werden die f- Werte mit 2 PI multipliziert und die Chart auf log gestellt.");

			nbofcrvs = "Anzahl Krv.: ";
			Nbofpoints = "Anzahl Punkte: ";

			label5.Text = "Gewählt:";

		}

		/// <summary>
		/// Sets all texts, including wrongDataFormat, back to English, so it can undo a call to
		/// deutsch.
		/// </summary>
		public void english()
		{
			toolStripButtonInfo.ToolTipText = "Open Info Page";
			toolStripButtonLoad.ToolTipText = "load a data file (ASC II)";
            toolStripButtonOK.ToolTipText = "Close and draw curve";
			toolStripButtonCancel.ToolTipText = "Close without drawing";
			grpOffset.Text = "Gain and offset";
			this.Text = "Load file with Curve data";
			optBlank.Text = "Blanc";
			optTab.Text = "TabStop";
			optComma.Text = "Comma";
			chkIgnoreFirst.Text = "Ignore the first ";
			label6.Text = "line(s)";
			label8.Text = "Open Window to analyze data--->";
			groupBox2.Text = "X- Values";
			optNoChange.Text = "Original, unchanged";
			ChkOptLog.Text = "x-value * 2 PI and chart to log axis";
			ChkOptTimeDelay.Text = "Shifted with time delay (pos shift right)";
			txtInfo.Text = "File Information \r\n";
			txtInfo.AppendText("*.sim. *.gpf, *.gpp, *bdf or similar \r\n");
			txtInfo.AppendText("These ASCII-files contain per line two or more \r\n");
			txtInfo.AppendText("floating point numbers, separated with a blank \r\n");
			txtInfo.AppendText("or other separator: x sep y1 sep y2 sep y3 ... \r\n");
			txtInfo.AppendText(" \r\n"); 
			txtInfo.AppendText("*.gpf \r\n");
			txtInfo.AppendText("Data of magnitude |F(p)| of a frequency function \r\n");
			txtInfo.AppendText("vs. frequency f. If the log-scale is selected, f  \r\n");
			txtInfo.AppendText("will be multiplied with 2 PI and chart is set to log. \r\n"); 
			txtInfo.AppendText(" \r\n");
			txtInfo.AppendText("*.gpp \r\n");
			txtInfo.AppendText("Data of phase phi  of a  frequency function \r\n");
			txtInfo.AppendText("vs. frequency f. If the log-scale is selected, f  \r\n");
			txtInfo.AppendText("will be multiplied with 2 PI and chart is set to log. \r\n"); 
			txtInfo.AppendText("     \r\n");
			txtInfo.AppendText("*.bdf  \r\n");
			txtInfo.AppendText("Contains  mag. and phase of a frequency function: \r\n");
			txtInfo.AppendText("f sep |F| sep Phi per line. If the log-scale is selected,  \r\n");
			txtInfo.AppendText("f will be multiplied with 2 PI and chart is set to log. \r\n");

			wrongDataFormat = "wrong Data Format";
			nbofcrvs = "nb of crvs: ";
			Nbofpoints = "Nb of points= ";
			label5.Text = "Selected Nb:";


		}
	
		/// <summary>
		/// Maps the checked separator button to its character, falling back to a blank when none is
		/// checked.
		/// </summary>
		private char getSeparator()
		{
			char sep = ' ';

			if (optBlank.Checked)
				return ' ';
			else if (optComma.Checked)
				return ',';
			else if (optTab.Checked)
				return '\t';
			return sep;
		}

		
		private void toolStripButtonInfo_Click(object sender, System.EventArgs e)
		{
			tabPages.SelectedTab = tabInfo;
		}

		private void toolStripButtonCancel_Click(object sender, System.EventArgs e)
		{
						DialogResult = DialogResult.Abort;
						Close();
		}

		/// <summary>
		/// Counts the fields in one line of the loaded text and sets the curve selector to that
		/// count minus one, the first field being taken as the x column.
		/// </summary>
		private void checkseps()
		{
			char separator = getSeparator();
			string sep = separator.ToString();
			int length = 0;
			// Five or more lines are needed; otherwise only the format message is shown and the
			// selector keeps its old range.
			if (textBox1.Lines.Length > 4)
			{
				int c;
				int c1 = 0;
				int pos = 0;
				// The line examined is the third from the end, e.g. index 7 for a 10-line text.
				int l = textBox1.Lines.Length - 3;
				string zeile = textBox1.Lines[l];
				// A line of two characters or fewer gives c1 = 0, so the selector is set to -1.
				if (zeile.Length > 2)
				{
					//Ignore leading separators
					while ((pos < zeile.Length - 1) && (zeile.Substring(pos,1) == sep))
						pos ++;
					// Count the separators that are single within the line
					c = pos+1;
					// Each pass finds the next separator, skips a run of repeats, and counts a
					// field when text follows it; the final miss makes pos -1 and c 0, which
					// counts the last field. For "1 2 3" with a blank, c1 becomes 1, 2, then 3,
					// and the selector gets 2. A trailing separator adds nothing because c then
					// equals the line length.
					while (pos >= 0)
					{
						pos = zeile.IndexOf(sep,c);
						while ((pos > -1) && (pos < zeile.Length - 1) && (zeile.Substring(pos + 1,1) == sep))
							pos ++;
						c = pos + 1;
						if (c < zeile.Length) c1 ++;
					}
				}
				else c1 = 0;

				length = c1; 
				// Maximum is set before Value because a Value above the current Maximum throws
				// ArgumentOutOfRangeException.
				numericUpDownNbCvs.Maximum= length-1;
				numericUpDownNbCvs.Value = length-1;
				label4.Text= nbofcrvs + (length-1).ToString();

			}
            else MessageBox.Show(wrongDataFormat);
		}

		/// <summary>
		/// Also attached to the form's Shown event, so it runs once when the dialog appears.
		/// </summary>
		private void toolStripButtonLoad_Click(object sender, System.EventArgs e)
		{
			//read file via Stream
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				StreamReader sr = new StreamReader(openFileDialog1.OpenFile());
				textBox1.Text = sr.ReadToEnd();
				sr.Close();
				// The point count is the raw number of text lines, header and blank lines
				// included.
				labelNbofPoint.Text= Nbofpoints + textBox1.Lines.Length.ToString();
				numericUpDownNbCvs.Focus();
				checkseps();
				// FilterIndex is 1-based; 2 is the "Bodeplot|*.bdf" entry, which turns on the log
				// x-axis option.
				if (openFileDialog1.FilterIndex == 2) ChkOptLog.Checked = true;
			}
		}

		/// <summary>
		/// Shared Click handler of all three separator buttons, so each change of separator
		/// recounts the columns.
		/// </summary>
		private void optTab_Click(object sender, System.EventArgs e)
		{
			checkseps();
		}

		private void toolStripButtonOK_Click(object sender, System.EventArgs e)
		{
			// The result is set before the fields are copied, so Close below ends the dialog with
			// OK.
			DialogResult = DialogResult.OK;
			//check correctness of data
			dt.ConvertToDouble(txtFactor.Text,ref LO1.factor);
			dt.ConvertToDouble(txtOffset.Text,ref LO1.offset);
			// An unchecked time-delay box forces the delay to 0, whatever txtTimeDelay holds.
			if (ChkOptTimeDelay.Checked) dt.ConvertToDouble(txtTimeDelay.Text,ref LO1.delay);
			else LO1.delay = 0.0;
			LO1.selectedCurve = (int)numericUpDownNbCvs.Value;
            LO1.separator = getSeparator();
			LO1.XaxisLog = ChkOptLog.Checked;
			if (chkIgnoreFirst.Checked) LO1.IgnoreFirstLines =  System.Convert.ToInt32(NUD_ignoreFirstLines.Value);
			else LO1.IgnoreFirstLines = 0;
			// The legend is the chosen file's name without its folder.
			LO1.legend = System.IO.Path.GetFileName(openFileDialog1.FileName);
			Close();
		}

		/// <summary>
		/// Splits the line picked in numericUpDown1 and lists each token with its parsed number; it
		/// also runs on that spinner's ValueChanged.
		/// </summary>
		private void butAnalyze_Click(object sender, System.EventArgs e)
		{
			string[] strA = new string[20];
			int length =0;

			// The spinner range follows the current text, so an edited text box limits which line
			// can be analysed. A text without lines has nothing to analyse.
			if (textBox1.Lines.Length == 0) return;
			numericUpDown1.Maximum = textBox1.Lines.Length -1;
			string zeile = textBox1.Lines[(int)numericUpDown1.Value];
			length = dt.Str2NString(zeile,ref strA, getSeparator());

			listBox1.Items.Clear();
			for (int i=0;i<length;i++)
			{
				double zahl=0.0;
				
				// zahl starts at 0.0 for each token, so a token ConvertToDouble leaves untouched
				// shows as 0.
				dt.ConvertToDouble(strA[i],ref zahl);
				listBox1.Items.Add(strA[i]+"   "+"Zahl=  "+ zahl.ToString());
			}
		}

		/// <summary>
		/// Attached to both CheckedChanged and Click of rBnoWrap; it writes only while the button
		/// is checked, so unchecking it leaves the value set by the other button.
		/// </summary>
		private void rBnoWrap_Click(object sender, System.EventArgs e)
		{
			if (rBnoWrap.Checked) LO1.phasewrap = "no";
		}

		private void rB90_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rB90.Checked) LO1.phasewrap = "90";
		}

		private void rB180_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rB180.Checked) LO1.phasewrap = "180";
		}

		private void numericUpDownNbCvs_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyValue 13 is the Enter key, so Enter in the curve selector acts like the OK
			// button.
			if (e.KeyValue == 13) toolStripButtonOK_Click(sender,e);
		}

		/// <summary>
		/// Disposes the designer container, which holds the image list, before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the events: Shown to the load handler, the separator
		/// buttons to optTab_Click, and numericUpDown1 to the analyze handler. The analysis list,
		/// button and spinner sit at x 317 or more, right of the 297-pixel client width. The
		/// open-file filter order fixes the FilterIndex test in the load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadOptions));
			this.tabPages = new System.Windows.Forms.TabControl();
			this.tabOptions = new System.Windows.Forms.TabPage();
			this.labelNbofPoint = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rB180 = new System.Windows.Forms.RadioButton();
			this.rB90 = new System.Windows.Forms.RadioButton();
			this.rBnoWrap = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.NUD_ignoreFirstLines = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ChkOptTimeDelay = new System.Windows.Forms.CheckBox();
			this.txtTimeDelay = new System.Windows.Forms.TextBox();
			this.ChkOptLog = new System.Windows.Forms.RadioButton();
			this.optNoChange = new System.Windows.Forms.RadioButton();
			this.chkIgnoreFirst = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownNbCvs = new System.Windows.Forms.NumericUpDown();
			this.optComma = new System.Windows.Forms.RadioButton();
			this.optTab = new System.Windows.Forms.RadioButton();
			this.optBlank = new System.Windows.Forms.RadioButton();
			this.grpOffset = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtOffset = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFactor = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabData = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.tabInfo = new System.Windows.Forms.TabPage();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.imgLstToolbar = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonOK = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.butAnalyze = new System.Windows.Forms.Button();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPages.SuspendLayout();
			this.tabOptions.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ignoreFirstLines)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNbCvs)).BeginInit();
			this.grpOffset.SuspendLayout();
			this.tabData.SuspendLayout();
			this.tabInfo.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabPages
			// 
			this.tabPages.Controls.Add(this.tabOptions);
			this.tabPages.Controls.Add(this.tabData);
			this.tabPages.Controls.Add(this.tabInfo);
			this.tabPages.Location = new System.Drawing.Point(10, 36);
			this.tabPages.Name = "tabPages";
			this.tabPages.SelectedIndex = 0;
			this.tabPages.Size = new System.Drawing.Size(279, 422);
			this.tabPages.TabIndex = 0;
			// 
			// tabOptions
			// 
			this.tabOptions.Controls.Add(this.labelNbofPoint);
			this.tabOptions.Controls.Add(this.groupBox3);
			this.tabOptions.Controls.Add(this.label8);
			this.tabOptions.Controls.Add(this.label6);
			this.tabOptions.Controls.Add(this.NUD_ignoreFirstLines);
			this.tabOptions.Controls.Add(this.groupBox2);
			this.tabOptions.Controls.Add(this.chkIgnoreFirst);
			this.tabOptions.Controls.Add(this.groupBox1);
			this.tabOptions.Controls.Add(this.grpOffset);
			this.tabOptions.Location = new System.Drawing.Point(4, 22);
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tabOptions.Size = new System.Drawing.Size(271, 396);
			this.tabOptions.TabIndex = 0;
			this.tabOptions.Text = "Options";
			this.tabOptions.UseVisualStyleBackColor = true;
			// 
			// labelNbofPoint
			// 
			this.labelNbofPoint.AutoSize = true;
			this.labelNbofPoint.Location = new System.Drawing.Point(67, 358);
			this.labelNbofPoint.Name = "labelNbofPoint";
			this.labelNbofPoint.Size = new System.Drawing.Size(53, 13);
			this.labelNbofPoint.TabIndex = 11;
			this.labelNbofPoint.Text = "No Points";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rB180);
			this.groupBox3.Controls.Add(this.rB90);
			this.groupBox3.Controls.Add(this.rBnoWrap);
			this.groupBox3.Location = new System.Drawing.Point(6, 139);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(160, 57);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Phase wrap";
			// 
			// rB180
			// 
			this.rB180.AutoSize = true;
			this.rB180.Location = new System.Drawing.Point(61, 34);
			this.rB180.Name = "rB180";
			this.rB180.Size = new System.Drawing.Size(79, 17);
			this.rB180.TabIndex = 2;
			this.rB180.Text = "+180   -180";
			this.rB180.UseVisualStyleBackColor = true;
			this.rB180.CheckedChanged += new System.EventHandler(this.rB180_CheckedChanged);
			// 
			// rB90
			// 
			this.rB90.AutoSize = true;
			this.rB90.Location = new System.Drawing.Point(61, 16);
			this.rB90.Name = "rB90";
			this.rB90.Size = new System.Drawing.Size(70, 17);
			this.rB90.TabIndex = 1;
			this.rB90.Text = "+90  -270";
			this.rB90.UseVisualStyleBackColor = true;
			this.rB90.CheckedChanged += new System.EventHandler(this.rB90_CheckedChanged);
			// 
			// rBnoWrap
			// 
			this.rBnoWrap.AutoSize = true;
			this.rBnoWrap.Checked = true;
			this.rBnoWrap.Location = new System.Drawing.Point(16, 16);
			this.rBnoWrap.Name = "rBnoWrap";
			this.rBnoWrap.Size = new System.Drawing.Size(37, 17);
			this.rBnoWrap.TabIndex = 0;
			this.rBnoWrap.TabStop = true;
			this.rBnoWrap.Text = "no";
			this.rBnoWrap.UseVisualStyleBackColor = true;
			this.rBnoWrap.CheckedChanged += new System.EventHandler(this.rBnoWrap_Click);
			this.rBnoWrap.Click += new System.EventHandler(this.rBnoWrap_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(67, 371);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(198, 13);
			this.label8.TabIndex = 9;
			this.label8.Text = "Open the window to analyze the data--->";
			this.label8.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(175, 204);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "lines";
			// 
			// NUD_ignoreFirstLines
			// 
			this.NUD_ignoreFirstLines.Location = new System.Drawing.Point(121, 202);
			this.NUD_ignoreFirstLines.Name = "NUD_ignoreFirstLines";
			this.NUD_ignoreFirstLines.Size = new System.Drawing.Size(45, 20);
			this.NUD_ignoreFirstLines.TabIndex = 7;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ChkOptTimeDelay);
			this.groupBox2.Controls.Add(this.txtTimeDelay);
			this.groupBox2.Controls.Add(this.ChkOptLog);
			this.groupBox2.Controls.Add(this.optNoChange);
			this.groupBox2.Location = new System.Drawing.Point(6, 229);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(259, 117);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "X-Values";
			// 
			// ChkOptTimeDelay
			// 
			this.ChkOptTimeDelay.AutoSize = true;
			this.ChkOptTimeDelay.Location = new System.Drawing.Point(6, 65);
			this.ChkOptTimeDelay.Name = "ChkOptTimeDelay";
			this.ChkOptTimeDelay.Size = new System.Drawing.Size(200, 17);
			this.ChkOptTimeDelay.TabIndex = 7;
			this.ChkOptTimeDelay.Text = "shifted with time delay (pos shift right)";
			this.ChkOptTimeDelay.UseVisualStyleBackColor = true;
			// 
			// txtTimeDelay
			// 
			this.txtTimeDelay.Location = new System.Drawing.Point(25, 88);
			this.txtTimeDelay.Name = "txtTimeDelay";
			this.txtTimeDelay.Size = new System.Drawing.Size(121, 20);
			this.txtTimeDelay.TabIndex = 6;
			this.txtTimeDelay.Text = "0";
			// 
			// ChkOptLog
			// 
			this.ChkOptLog.AutoSize = true;
			this.ChkOptLog.Location = new System.Drawing.Point(6, 42);
			this.ChkOptLog.Name = "ChkOptLog";
			this.ChkOptLog.Size = new System.Drawing.Size(163, 17);
			this.ChkOptLog.TabIndex = 3;
			this.ChkOptLog.TabStop = true;
			this.ChkOptLog.Tag = "1";
			this.ChkOptLog.Text = "Activate Log Axis and x * 2 pi";
			this.ChkOptLog.UseVisualStyleBackColor = true;
			// 
			// optNoChange
			// 
			this.optNoChange.AutoSize = true;
			this.optNoChange.Checked = true;
			this.optNoChange.Location = new System.Drawing.Point(6, 19);
			this.optNoChange.Name = "optNoChange";
			this.optNoChange.Size = new System.Drawing.Size(118, 17);
			this.optNoChange.TabIndex = 2;
			this.optNoChange.TabStop = true;
			this.optNoChange.Tag = "0";
			this.optNoChange.Text = "Orginal, unchanged";
			this.optNoChange.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreFirst
			// 
			this.chkIgnoreFirst.AutoSize = true;
			this.chkIgnoreFirst.Location = new System.Drawing.Point(25, 203);
			this.chkIgnoreFirst.Name = "chkIgnoreFirst";
			this.chkIgnoreFirst.Size = new System.Drawing.Size(93, 17);
			this.chkIgnoreFirst.TabIndex = 5;
			this.chkIgnoreFirst.Text = "Ignore the first";
			this.chkIgnoreFirst.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.numericUpDownNbCvs);
			this.groupBox1.Controls.Add(this.optComma);
			this.groupBox1.Controls.Add(this.optTab);
			this.groupBox1.Controls.Add(this.optBlank);
			this.groupBox1.Location = new System.Drawing.Point(172, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(93, 191);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Separator";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Selected Nb:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 101);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(51, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "nb of cvs";
			// 
			// numericUpDownNbCvs
			// 
			this.numericUpDownNbCvs.Location = new System.Drawing.Point(6, 149);
			this.numericUpDownNbCvs.Name = "numericUpDownNbCvs";
			this.numericUpDownNbCvs.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownNbCvs.TabIndex = 5;
			this.numericUpDownNbCvs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownNbCvs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownNbCvs_KeyDown);
			// 
			// optComma
			// 
			this.optComma.AutoSize = true;
			this.optComma.Location = new System.Drawing.Point(6, 65);
			this.optComma.Name = "optComma";
			this.optComma.Size = new System.Drawing.Size(60, 17);
			this.optComma.TabIndex = 4;
			this.optComma.TabStop = true;
			this.optComma.Tag = "2";
			this.optComma.Text = "Comma";
			this.optComma.UseVisualStyleBackColor = true;
			this.optComma.Click += new System.EventHandler(this.optTab_Click);
			// 
			// optTab
			// 
			this.optTab.AutoSize = true;
			this.optTab.Location = new System.Drawing.Point(6, 42);
			this.optTab.Name = "optTab";
			this.optTab.Size = new System.Drawing.Size(66, 17);
			this.optTab.TabIndex = 3;
			this.optTab.TabStop = true;
			this.optTab.Tag = "1";
			this.optTab.Text = "TabStop";
			this.optTab.UseVisualStyleBackColor = true;
			this.optTab.Click += new System.EventHandler(this.optTab_Click);
			// 
			// optBlank
			// 
			this.optBlank.AutoSize = true;
			this.optBlank.Checked = true;
			this.optBlank.Location = new System.Drawing.Point(6, 19);
			this.optBlank.Name = "optBlank";
			this.optBlank.Size = new System.Drawing.Size(52, 17);
			this.optBlank.TabIndex = 2;
			this.optBlank.TabStop = true;
			this.optBlank.Tag = "0";
			this.optBlank.Text = "Blank";
			this.optBlank.UseVisualStyleBackColor = true;
			this.optBlank.Click += new System.EventHandler(this.optTab_Click);
			// 
			// grpOffset
			// 
			this.grpOffset.Controls.Add(this.label3);
			this.grpOffset.Controls.Add(this.txtOffset);
			this.grpOffset.Controls.Add(this.label2);
			this.grpOffset.Controls.Add(this.txtFactor);
			this.grpOffset.Controls.Add(this.label1);
			this.grpOffset.Location = new System.Drawing.Point(6, 6);
			this.grpOffset.Name = "grpOffset";
			this.grpOffset.Size = new System.Drawing.Size(160, 124);
			this.grpOffset.TabIndex = 0;
			this.grpOffset.TabStop = false;
			this.grpOffset.Text = "Gain and Offset";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 101);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "y = Factor *( dat - offset)";
			// 
			// txtOffset
			// 
			this.txtOffset.Location = new System.Drawing.Point(19, 71);
			this.txtOffset.Name = "txtOffset";
			this.txtOffset.Size = new System.Drawing.Size(127, 20);
			this.txtOffset.TabIndex = 3;
			this.txtOffset.Text = "0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Offset";
			// 
			// txtFactor
			// 
			this.txtFactor.Location = new System.Drawing.Point(19, 32);
			this.txtFactor.Name = "txtFactor";
			this.txtFactor.Size = new System.Drawing.Size(127, 20);
			this.txtFactor.TabIndex = 1;
			this.txtFactor.Text = "1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Factor";
			// 
			// tabData
			// 
			this.tabData.Controls.Add(this.textBox1);
			this.tabData.Location = new System.Drawing.Point(4, 22);
			this.tabData.Name = "tabData";
			this.tabData.Padding = new System.Windows.Forms.Padding(3);
			this.tabData.Size = new System.Drawing.Size(271, 396);
			this.tabData.TabIndex = 1;
			this.tabData.Text = "Data Editor";
			this.tabData.UseVisualStyleBackColor = true;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(6, 6);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(259, 368);
			this.textBox1.TabIndex = 0;
			this.textBox1.WordWrap = false;
			// 
			// tabInfo
			// 
			this.tabInfo.Controls.Add(this.txtInfo);
			this.tabInfo.Location = new System.Drawing.Point(4, 22);
			this.tabInfo.Name = "tabInfo";
			this.tabInfo.Padding = new System.Windows.Forms.Padding(3);
			this.tabInfo.Size = new System.Drawing.Size(271, 396);
			this.tabInfo.TabIndex = 2;
			this.tabInfo.Text = "Info";
			this.tabInfo.UseVisualStyleBackColor = true;
			// 
			// txtInfo
			// 
			this.txtInfo.Location = new System.Drawing.Point(6, 6);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.Size = new System.Drawing.Size(259, 369);
			this.txtInfo.TabIndex = 0;
			this.txtInfo.Text = resources.GetString("txtInfo.Text");
			// 
			// imgLstToolbar
			// 
			// The toolbar images are missing: 16 blank placeholders.
			for (int i = 0; i < 16; i++) this.imgLstToolbar.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imgLstToolbar.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imgLstToolbar.Images.SetKeyName(0, "imtPrintSetup.bmp");
			this.imgLstToolbar.Images.SetKeyName(1, "imgAutoScale.bmp");
			this.imgLstToolbar.Images.SetKeyName(2, "imgBackText.bmp");
			this.imgLstToolbar.Images.SetKeyName(3, "imgBLinethick.bmp");
			this.imgLstToolbar.Images.SetKeyName(4, "imgClear.bmp");
			this.imgLstToolbar.Images.SetKeyName(5, "imgConfirm.bmp");
			this.imgLstToolbar.Images.SetKeyName(6, "imgDel.bmp");
			this.imgLstToolbar.Images.SetKeyName(7, "imgIndentCurve.bmp");
			this.imgLstToolbar.Images.SetKeyName(8, "imgManualScale.bmp");
			this.imgLstToolbar.Images.SetKeyName(9, "imgOpen.bmp");
			this.imgLstToolbar.Images.SetKeyName(10, "imgPrint.bmp");
			this.imgLstToolbar.Images.SetKeyName(11, "imgQuestion.bmp");
			this.imgLstToolbar.Images.SetKeyName(12, "imgRemove.bmp");
			this.imgLstToolbar.Images.SetKeyName(13, "imgSave.bmp");
			this.imgLstToolbar.Images.SetKeyName(14, "imgSetup.bmp");
			this.imgLstToolbar.Images.SetKeyName(15, "imgCurveColor.bmp");
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Sim|*.sim|Bodeplot|*.bdf|Text|*.txt| All|*.*";
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(26, 26);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInfo,
            this.toolStripButtonLoad,
            this.toolStripButtonOK,
            this.toolStripButtonCancel});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(297, 33);
			this.toolStrip1.TabIndex = 18;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonInfo
			// 
			this.toolStripButtonInfo.AutoSize = false;
			this.toolStripButtonInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonInfo.Image = global::RegCsharp.Properties.Resources.Info1919;
			this.toolStripButtonInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonInfo.Name = "toolStripButtonInfo";
			this.toolStripButtonInfo.Size = new System.Drawing.Size(30, 30);
			this.toolStripButtonInfo.Text = "toolStripBBPoly";
			this.toolStripButtonInfo.ToolTipText = "Opens the Info-Box";
			this.toolStripButtonInfo.Click += new System.EventHandler(this.toolStripButtonInfo_Click);
			// 
			// toolStripButtonLoad
			// 
			this.toolStripButtonLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonLoad.Image = global::RegCsharp.Properties.Resources.LoadDat;
			this.toolStripButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonLoad.Name = "toolStripButtonLoad";
			this.toolStripButtonLoad.Size = new System.Drawing.Size(30, 30);
			this.toolStripButtonLoad.Text = "toolStripBBMult";
			this.toolStripButtonLoad.ToolTipText = "Load a data file";
			this.toolStripButtonLoad.Click += new System.EventHandler(this.toolStripButtonLoad_Click);
			// 
			// toolStripButtonOK
			// 
			this.toolStripButtonOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOK.Image = global::RegCsharp.Properties.Resources.OK2;
			this.toolStripButtonOK.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOK.Name = "toolStripButtonOK";
			this.toolStripButtonOK.Size = new System.Drawing.Size(30, 30);
			this.toolStripButtonOK.Text = "toolStripBBMath";
			this.toolStripButtonOK.ToolTipText = "Close this window and draws the selected curve";
			this.toolStripButtonOK.Click += new System.EventHandler(this.toolStripButtonOK_Click);
			// 
			// toolStripButtonCancel
			// 
			this.toolStripButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCancel.Image = global::RegCsharp.Properties.Resources.Close1;
			this.toolStripButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCancel.Name = "toolStripButtonCancel";
			this.toolStripButtonCancel.Size = new System.Drawing.Size(30, 30);
			this.toolStripButtonCancel.Text = "toolStripButton4";
			this.toolStripButtonCancel.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.Location = new System.Drawing.Point(317, 82);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(289, 225);
			this.listBox1.TabIndex = 19;
			// 
			// butAnalyze
			// 
			this.butAnalyze.Location = new System.Drawing.Point(317, 43);
			this.butAnalyze.Name = "butAnalyze";
			this.butAnalyze.Size = new System.Drawing.Size(75, 23);
			this.butAnalyze.TabIndex = 20;
			this.butAnalyze.Text = "Analyze";
			this.butAnalyze.UseVisualStyleBackColor = true;
			this.butAnalyze.Click += new System.EventHandler(this.butAnalyze_Click);
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(486, 46);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(74, 20);
			this.numericUpDown1.TabIndex = 21;
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.butAnalyze_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(440, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(30, 13);
			this.label7.TabIndex = 22;
			this.label7.Text = "Line:";
			// 
			// frmLoadOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(297, 466);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.butAnalyze);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.tabPages);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
            this.Name = "frmLoadOptions";
			this.ShowIcon = false;
			this.Text = "Load File into Chart";
			this.Shown += new System.EventHandler(this.toolStripButtonLoad_Click);
			this.tabPages.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			this.tabOptions.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NUD_ignoreFirstLines)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNbCvs)).EndInit();
			this.grpOffset.ResumeLayout(false);
			this.grpOffset.PerformLayout();
			this.tabData.ResumeLayout(false);
			this.tabData.PerformLayout();
			this.tabInfo.ResumeLayout(false);
			this.tabInfo.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
