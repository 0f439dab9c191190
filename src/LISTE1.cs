/*
 * Edits the parameters of one block in a dialog whose layout depends on bloc.art: 10 shows a
 * numbered 50-row table, 13 a 13-row table of switching points and levels, and 17 and 18 a table
 * of polynomial coefficients plus a limit field, with 18 also showing a sample time and a delay.
 * The load handler builds the layout, titles and tooltips and copies the block's values into the
 * grid, using "xx" to mark unused cells. For 13, 17 and 18, the closing handler writes the grid
 * back into the block unless Cancel set the cancel flag. It reads each column down to its first
 * cell that does not parse. For 17 and 18 the grid can also be loaded from or saved to text files,
 * and for 18 it can be filled from registry values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.Win32;
using TestRegistry;
namespace RegCsharp
{
/// <summary>
/// Keeps the block passed to the constructor and reads and writes that same instance, so whatever
/// the closing handler stores lands directly in the caller's block.
/// </summary>
public class LISTE1:System.Windows.Forms.Form
	{
		/// <summary>
		/// Set to true by the symmetric button just before it closes the form, and reset to false
		/// on load for art 10.
		/// </summary>
		bool sym = false;
		/// <summary>
		/// Set only by Cancel; while false, any close, including the window's own close box, writes
		/// the grid back into the block.
		/// </summary>
		bool cancel = false;
		DataTools dt = new DataTools();
		
		/// <summary>
		/// German defaults; translate overwrites these when MainForm.spr is above zero, so they
		/// must be read after LISTE1_Load has run.
		/// </summary>
		string unkorrekte = "unkorrekte Abtastzeit. ";
		string wirdauf5msgeändert = "wird auf 5 ms geändert";
		string error1 = "Warnung, Nennerglied 0. Ordnung darf nicht Null sein";
		string error2 = "Warnung, Zähler-Ordnung ist größer als Nenner-Ordnung";
		string NoValuesstoredinregistry = "Es sind keine p-q-Werte in Registry gespeichert";
		/// <summary>
		/// Subkey under HKEY_CURRENT_USER that butRCLpq_Click reads its values from.
		/// </summary>
		string keypath = "Software\\MELVIFEN\\Windf";

		private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// InitializeComponent must run first so the controls exist; the block is only stored here,
	    /// and the grid is filled later in LISTE1_Load.
	    /// </summary>
	    public LISTE1(Block bloc)
	    	{
	    	   	InitializeComponent();
	    	   	this.bloc = bloc;
	    	}

		void LISTE1_Load(object sender, System.EventArgs e)
		{
			if (MainForm.spr > 0)
				translate();
				
			// Only art 10 shows the third button, so the three buttons are packed closer together
			// than the two used by the other kinds.
			if (bloc.art == 10)
			{
				sym = false;
				buttonSym.Visible = true;
				buttonOK.Left = 15;
				buttonSym.Left = 107;
				buttonCancel.Left = 211;
			}
			else
			{
				buttonOK.Left = 42;
				buttonCancel.Left = 144;
			}

			// Only art 18 shows the sample time field, and it swaps the file button images for its
			// own file type.
			if (bloc.art != 18)
			{
				tBSampleTime.Visible = false;
				label1.Visible = false;
				butLoadUfk.Image = global::RegCsharp.Properties.Resources.Loadufk;
				butSaveUfk.Image = global::RegCsharp.Properties.Resources.SaveUFK;
			}
			else
			{
				tBSampleTime.Visible = true;
				label1.Visible = true;
				butLoadUfk.Image = global::RegCsharp.Properties.Resources.loadfz;
				butSaveUfk.Image = global::RegCsharp.Properties.Resources.savefz;
			}

			if ((bloc.art == 17) || (bloc.art == 18))
			{
				Width = 630;
				textBox2.Visible = true;
				label2.Visible = true;
			}
			else
			{
				textBox2.Visible = false;
				label2.Visible = false;
				
				if (bloc.art == 10)
					Width = 323;
				else if (bloc.art == 13)
					Width = 445;
			}

			switch (MainForm.spr)
			{
				case 0:
					switch (bloc.art)
					{
						case 10:
							Text = "Kennlinie";
							break;
						
						case 13:
							Text = "Mehrpunktglied";
							break;
	
						case 17:
							Text = "Frequenzgang - Polynom";
							break;
	
						case 18:
							Text = "Polynom von z^-1, Abtastglied";
							break;
					}
					break;
				
				case 1:
					switch (bloc.art)
					{
						case 10:
							Text = "transfer line";
							break;
						
						case 13:
							Text = "multi level block";
							break;
	
						case 17:
							Text = "frequency response polynom";
							break;
	
						case 18:
							Text = "polynom of z^-1, discrete block";
							break;
					}
					break;
			}

			// Height leaves room for the buttons below the grid; with a button height of 38 it
			// becomes round(95.0) + 300 = 395, and the buttons sit at 300 + 19 = 319.
			if ((bloc.art == 10) || (bloc.art == 13))
			{
				Column1.Width = 30;
				
				dataGridView1.Height = 300;
				Height = (int)Math.Round(2.5 * buttonOK.Height, MidpointRounding.ToEven) + dataGridView1.Height;
				buttonOK.Top = dataGridView1.Height + buttonOK.Height / 2;
				buttonCancel.Top = buttonOK.Top;
				
				if (bloc.art == 10)
					buttonSym.Top = buttonOK.Top;
			}

			// Art 10 gets a fixed 50 rows whose first cell shows the numbers 1 to 50; bloc.fu only
			// chooses the tooltip text.
			if (bloc.art == 10)
			{
				dataGridView1.Rows.Add(50);

				switch (MainForm.spr)
				{
					case 0:
						switch (bloc.fu)
						{
							case 1:
								toolTip1.SetToolTip(dataGridView1, "quadratische Interpolation, nur positive Steigungen (auch Null)");
								break;
							case 2:
								toolTip1.SetToolTip(dataGridView1, "quadratische Interpolation, auch negative Steigungen");
								break;
							case 3:
								toolTip1.SetToolTip(dataGridView1, "lineare Interpolation, auch negative Steigungen");
								break;
						}
						
						Column1.HeaderText = "Nr.";
						Column2.HeaderText = "x-Wert";
						Column3.HeaderText = "y-Wert";
						
						break;
						
					case 1:
						switch (bloc.fu)
						{
							case 1:
								toolTip1.SetToolTip(dataGridView1, "quadratic interpolation, only positive gradients (zero too)");
								break;
							case 2:
								toolTip1.SetToolTip(dataGridView1, "quadratic interpolation, negative gradients too");
								break;
							case 3:
								toolTip1.SetToolTip(dataGridView1, "linear interpolation, negative gradients too");
								break;
						}
						
						Column1.HeaderText = "No.";
						Column2.HeaderText = "x-Value";
						Column3.HeaderText = "y-Value";
						
						break;
				}

				for (int q = 0; q < 50; q++)
				{
					dataGridView1.Rows[q].Cells[0].Value = (q + 1);
				}
			}

			else if (bloc.art == 13)
			{
				Column4.Visible = true;
				// Row 0 plus 12 switching-point rows; only column 3 of row 0 is an input, because
				// cells 1 and 2 of that row hold the label text set below.
				dataGridView1.RowCount = 13;

				for (int t = 0; t < 13; t++)
					(dataGridView1.Rows[t].Cells[0]).Value = (t + 1);

				switch (MainForm.spr)
				{
					case 0:
						toolTip1.SetToolTip(this.dataGridView1, "nur steigendes x und y; x_auf muß größer sein als x_ab");
						
						Column1.HeaderText = " Nr";
						Column2.HeaderText = " x_abwärts";
						Column3.HeaderText = " x_aufwärts";
						Column4.HeaderText = " y_Niveau";
						
						dataGridView1.Rows[0].Cells[1].Value = ("     (y-Wert bei");
						dataGridView1.Rows[0].Cells[2].Value = (" kleinstem x)-->");
						break;
						
					case 1:
						toolTip1.SetToolTip(this.dataGridView1, "only ascending x and y; x_up has to be larger than x_down");
						
						Column1.HeaderText = " No";
						Column2.HeaderText = " x_down";
						Column3.HeaderText = " x_up";
						Column4.HeaderText = " y_level";
						
						dataGridView1.Rows[0].Cells[1].Value = ("    (y-value at");
						dataGridView1.Rows[0].Cells[2].Value = (" smallest x)-->");
						break;
				}
				dataGridView1.Rows[0].Cells[3].Selected = true;
			}

			else if ((bloc.art == 17) || (bloc.art == 18))
			{
				Polynom_Block pb = bloc as Polynom_Block;
				// Shows one row per order from 0 up to the larger of nn and nz, so nn = 2 and nz =
				// 1 give 3 rows. The value must stay within 1 to 10, the control's range. The
				// explicit call resizes the grid even when the value equals the current one, in
				// which case no change event fires.
				nudRows.Value = (Math.Max(pb.nn, pb.nz) + 1);
				nudRows_ValueChanged(null, null);

				// With both orders zero the grid would have a single row, so it is widened to 6;
				// these extra rows start empty and are numbered and filled with "xx" further down.
				if (dataGridView1.RowCount == 1)
					dataGridView1.RowCount = 6;

				Column1.Width = 30;

				switch (MainForm.spr)
				{
					case 0:
						Column1.HeaderText = "ordn.";
						Column2.HeaderText = " Nennerglied";
						Column3.HeaderText = "Zählerglied";
						
						if (bloc.art == 17)
							toolTip1.SetToolTip(dataGridView1, "Nennerglied höchster Ordnung darf nicht Null sein (>1E-10); oberhalb höchster Ordnung x eintragen");
						else
							toolTip1.SetToolTip(this.dataGridView1, "z^-1 entspricht einer Verschiebung um eine Abtastperiode, der Nenner bewirkt Rekursion\r\nnullte Nennerordnung darf nicht 0.0 sein");
						break;
						
					case 1:
						Column1.HeaderText = "order";
						Column2.HeaderText = "denominator";
						Column3.HeaderText = "numerator";
						if (bloc.art == 17)
							toolTip1.SetToolTip(dataGridView1, "lowest order of denominator must not be zero (>1E-10); write 'x' above of highest order");
						else
							toolTip1.SetToolTip(this.dataGridView1, "z^-1 causes time lag of one sampling period, the denominator will cause recursion\r\nzero order in denominator must not be 0.0");
						break;
				}

				if (bloc.art == 17)
				{
					dataGridView1.Height = 156;
					// With a button height of 38 the form becomes 156 + 171 = 327 high, and the
					// limit row sits below the grid at 156 + the text box height.
					Height = (dataGridView1.Height + (int)Math.Round(buttonOK.Height * 4.5));
					label2.Top = (dataGridView1.Height + textBox2.Height);
					textBox2.Top = label2.Top;
					buttonOK.Top = (label2.Top + buttonOK.Height);
					buttonCancel.Top = buttonOK.Top;
					Width = (dataGridView1.Width + 150);
				}
				else
				{
					dataGridView1.Height = 156;
					// With a button height of 38 this is 156 + round(220.4) + 50 = 426, which
					// leaves room for the sample time, limit and delay rows stacked under the
					// grid.
					Height = (dataGridView1.Height + (int)Math.Round( buttonOK.Height * 5.8) + 50);
					label1.Top = (dataGridView1.Height + tBSampleTime.Height / 2);
					tBSampleTime.Top = label1.Top;
					textBox2.Top = (tBSampleTime.Top + 2 * tBSampleTime.Height);
					label2.Top = textBox2.Top;
					labDelay.Top = (textBox2.Top + 2 * textBox2.Height);
					labdelay2.Top = labDelay.Top;
					nudDelay.Top = labDelay.Top;
					
					buttonOK.Top = (labDelay.Top + buttonOK.Height);
					buttonCancel.Top = buttonOK.Top;
					Width = (dataGridView1.Width + 200);

					labDelay.Visible = true;
					labdelay2.Visible = true;
					nudDelay.Visible = true;
					butRCLpq.Visible = true;
				}

				// Column 0 shows the order, starting at 0, and replaces the numbers written by
				// nudRows_ValueChanged.
				for (int i = 0; i < dataGridView1.RowCount; i++)
					dataGridView1.Rows[i].Cells[0].Value = i;

				Column2.Width = 150;
				Column3.Width = 150;
				// a column cannot be narrower than its MinimumWidth
				Column4.Width = Column4.MinimumWidth;
			}

			dataGridView1.Width = (Column1.Width + Column2.Width + Column3.Width + Column4.Width);

			switch (bloc.art)
			{
				case 10:
					break;
				
				case 13:
					// Row 0 holds the level at the smallest x, rows 1..nmax the switching points.
					MehrPunkt_Block mp = bloc as MehrPunkt_Block;
					dataGridView1.Rows[0].Cells[3].Value = mp.y_lev[0].ToString();
					for (int r = 1; r < dataGridView1.RowCount; r++)
					{
						// With nmax = 3, rows 1 to 3 show the stored points and rows 4 to 12 show
						// "xx", which the closing handler reads as the end of the list.
						dataGridView1.Rows[r].Cells[1].Value = r <= mp.nmax ? mp.x_ab[r].ToString() : "xx";
						dataGridView1.Rows[r].Cells[2].Value = r <= mp.nmax ? mp.x_au[r].ToString() : "xx";
						dataGridView1.Rows[r].Cells[3].Value = r <= mp.nmax ? mp.y_lev[r].ToString() : "xx";
					}
					break;
				
				case 17:
				case 18:
					Polynom_Block pb = bloc as Polynom_Block;

					if (bloc.art == 18)
					{
						// N4 shows four decimals; the closing handler parses this text back into
						// bloc.t.
						tBSampleTime.Text = string.Format("{0:N4}", bloc.t);
						nudDelay.Value = pb.delay;
					}

					// With nn = 2, rows 0 to 2 of column 1 get b[0] to b[2] and the remaining rows
					// get "xx"; column 2 is filled the same way from a and nz.
					for (int i = 0; i <= pb.nn; i++)
						dataGridView1.Rows[i].Cells[1].Value = pb.b[i].ToString();

					for (int i = pb.nn + 1; i < dataGridView1.RowCount; i++)
						dataGridView1.Rows[i].Cells[1].Value = "xx";

					for (int i = 0; i <= pb.nz; i++)
						dataGridView1.Rows[i].Cells[2].Value = pb.a[i].ToString();

					for (int i = pb.nz + 1; i < dataGridView1.RowCount; i++)
						dataGridView1.Rows[i].Cells[2].Value = "xx";

					textBox2.Text = pb.grenze.ToString();
					dataGridView1.Rows[0].Cells[1].Selected = true;
					break;
			}
		}

		/// <summary>
		/// Runs on every close. For art 17 and 18, bad text in the limit or sample time field shows
		/// a message and leaves the old block value in place. The coefficient warnings only inform
		/// the user and never stop the form from closing.
		/// </summary>
		void LISTE1_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			double wert = 0;

			if (!(cancel))
			{
				switch (bloc.art)
				{
					case 10:
						break;
					
					case 13:
						// Reads the switching points down to the first row that is not complete,
						// at most as many as the block holds.
						MehrPunkt_Block mp = bloc as MehrPunkt_Block;
						double xab = 0, xau = 0, lev = 0;
						// Row 0 holds only the level at the smallest x, so only its column 3 is
						// read.
						dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[0].Cells[3].Value), ref mp.y_lev[0]);
						int n = 1;
						// The loop stops at the first row where any of the three cells fails to
						// parse, at polymaxgrad, or at the end of the grid, whichever comes first.
						for (; n < MehrPunkt_Block.polymaxgrad && n < dataGridView1.RowCount; n++)
						{
							if (!dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[n].Cells[1].Value), ref xab) ||
								!dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[n].Cells[2].Value), ref xau) ||
								!dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[n].Cells[3].Value), ref lev))
								break;
							mp.x_ab[n] = xab;
							mp.x_au[n] = xau;
							mp.y_lev[n] = lev;
						}
						// With rows 1 to 3 complete and row 4 holding "xx", the loop ends at n = 4
						// and nmax becomes 3; if row 1 is already incomplete, nmax becomes 0.
						mp.nmax = n - 1;
						break;
					
					case 17:
					case 18:
						Polynom_Block pb = bloc as Polynom_Block;

						try
						{
							// A parse failure is turned into a FormatException so that the same
							// catch shows the message, and grenze is left unchanged.
							if (!dt.ConvertToDouble(textBox2.Text, ref wert)) throw new FormatException();
							pb.grenze = wert;
						}
						catch (FormatException ex)
						{
							MessageBox.Show(ex.Message, "RegC#", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}

						// The delay is taken over only when the sample time parses, because it is
						// assigned after the throw.
						if (pb.art == 18)
						{
							try
							{
								if (!dt.ConvertToDouble(tBSampleTime.Text, ref wert)) throw new FormatException();
								pb.t = wert;
								pb.delay = (int)nudDelay.Value;
							}
							catch (FormatException ex)
							{
								MessageBox.Show(ex.Message, "RegC#", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}

						// A negative sample time such as -0.01 is reported and replaced by 0.005;
						// zero is not negative and is kept.
						if ((pb.art == 18) && (pb.t < 0d))
						{
							MessageBox.Show(this.unkorrekte + String.Format("{0:N5}", pb.t) + Environment.NewLine + this.wirdauf5msgeändert, "RegC#");
							pb.t = 0.005d;
						}

						double w = 0;
						int i = 0;

						for (; i < dataGridView1.RowCount; i++)
						{
							// A cell left empty by the user has a null Value, which ends the
							// column like a non-number.
							if (dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[i].Cells[1].Value), ref w))
								pb.b[i] = w;
							else
								break;
						}
						// With "1", "0.5" and "xx" in column 1, b[0] and b[1] are set and nn
						// becomes 1; an unparsable row 0 gives nn = -1.
						pb.nn = i - 1;
						i = 0;
						
						for (; i < dataGridView1.RowCount; i++)
						{
							if (dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[i].Cells[2].Value), ref w))
							{
								pb.a[i] = w;
							}
							else
								break;
						}
						// Column 2 is read like column 1, but independently, so nz may differ from
						// nn.
						pb.nz = i - 1;
						
						if (pb.art == 18)
						{
							// For art 18 the first cell of column 1 must parse and be at least
							// 1E-20, otherwise only a warning is shown.
							if (!dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[0].Cells[1].Value), ref w) || (w < 1E-20d))
								MessageBox.Show(error1, "Error", MessageBoxButtons.OK);
						}
						else
						if ((pb.nz > pb.nn))
							MessageBox.Show(error2, "Error", MessageBoxButtons.OK);
						break;
				}
			}
		}

		/// <summary>
		/// Setting cancel before Close makes the closing handler skip the write-back.
		/// </summary>
		void buttonCancel_Click(Object sender, EventArgs e)
		{
			cancel = true;
			Close();
		}

		/// <summary>
		/// Closes like OK, so the grid is written back; the sym flag is the only difference.
		/// </summary>
		void buttonSym_Click(Object sender, EventArgs e)
		{
			sym = true;
			Close();
		}

		/// <summary>
		/// No flag is set, so the closing handler takes over the grid.
		/// </summary>
		void buttonOK_Click(Object sender, EventArgs e)
		{
			Close();
		}

		
	    /// <summary>
	    /// Called from LISTE1_Load only when MainForm.spr is above zero; it swaps label and tooltip
	    /// texts and the message strings used later on closing and by the registry button.
	    /// </summary>
	    private void translate()
	    	{
	    		label1.Text = "sampling time" + "\r\n" + "in seconds";
				toolTip1.SetToolTip(label1, "ampling time must be an integer multiple of the smallest sampling time \n will not be checked by the program for this block");

				label2.Text = "Limit";
				buttonSym.Text = "symmetrical";
				toolTip1.SetToolTip(buttonSym, "positive points will be reflected, negative points will be ignored");

				error1 = "Warning, denominator 0. degree must not be zero";
				error2 = "Warning, order of numerator is larger than order of denominator";
				unkorrekte = "non correct smpling time ";
				wirdauf5msgeändert = "will be changed to 5 ms";
				toolTip1.SetToolTip(butRCLpq, "Recall p - q- values from registry");
				NoValuesstoredinregistry = "No p-q-Values stored in registry";
	    	}

		/// <summary>
		/// Fills the grid from a file; the block takes the coefficients over only on closing. For
		/// art 18, however, the sample time and delay are written straight into the block, so
		/// Cancel does not undo them.
		/// </summary>
		void butLoadUfk_Click(Object sender, EventArgs e)
		{
			var fileContent = new List<String>();
			StreamReader fileReader;
			int num, denom;
			int h;
			int t = 0;
			Polynom_Block pb = bloc as Polynom_Block;

			// Preselects the file type matching the block: FilterIndex 1 for art 17, 2 for art 18.
			if (bloc.art == 17)
				openDialog1.FilterIndex = 1;
			if (bloc.art == 18)
				openDialog1.FilterIndex = 2;

			if (openDialog1.ShowDialog() == DialogResult.OK)
			{
				fileReader = new StreamReader(openDialog1.FileName, System.Text.Encoding.Default);
				
				while (!fileReader.EndOfStream)
				{
					fileContent.Add(fileReader.ReadLine());
				}
				fileReader.Close();

				if (bloc.art == 17)
				{
					// Lines starting with "!" are skipped, so t is the index of the first count
					// line.
					while (fileContent[t].Substring(0, 1) == "!")
						t++;

					denom = Convert.ToInt32(fileContent[t]);
					num = Convert.ToInt32(fileContent[1 + t]);
					
					// h is the number of rows, one more than the larger order; counts 2 and 1 give
					// 3 rows.
					if (num <= denom)
						h = denom + 1;
					else
						h = num + 1;
					
					double wert = 0d;
					nudRows.Value = h;

					int i = 0;

					// Clears the visible rows to "xx" so that cells beyond the shorter list read
					// as the end of that column.
					for (; i < h; i++)
					{
						dataGridView1.Rows[i].Cells[1].Value = ("xx");
						dataGridView1.Rows[i].Cells[2].Value = ("xx");
					}

					i = 0;
					
					for (; i <= denom; i++)
					{
						dt.ConvertToDouble(fileContent[i + 2 + t], ref wert);
						dataGridView1.Rows[i].Cells[2].Value = wert.ToString();
					}

					i = 0;
					
					for (; i <= num; i++)
					{
						dt.ConvertToDouble(fileContent[i + 3 + t + denom], ref wert);
						dataGridView1.Rows[i].Cells[1].Value = wert.ToString();
					}
				}
				else if (bloc.art == 18)
				{
					t = 1;
					denom = Convert.ToInt32(fileContent[t]);
					num = denom;
					h = denom + 1;
					double wert = 0d;
					nudRows.Value = h;
					
					int i = 0;

					for (; i < h; i++)
					{
						dataGridView1.Rows[i].Cells[1].Value = ("xx");
						dataGridView1.Rows[i].Cells[2].Value = ("xx");
					}

					i = 0;

					for (; i <= denom; i++)
					{
						double zahl1 = 0d;
						double zahl2 = 0d;
						// Each pair line holds the column 1 value, then the column 2 value,
						// separated by a space.
						dt.StrTo2Float(fileContent[i + 2], ref zahl1, ref zahl2, ' ');
						dataGridView1.Rows[i].Cells[2].Value = zahl2.ToString();
						dataGridView1.Rows[i].Cells[1].Value = zahl1.ToString();
					}
					
					// After the loop i is denom + 1, so this reads the line right after the last
					// pair.
					dt.ConvertToDouble(fileContent[i + 2], ref wert);
					bloc.t = wert;
					tBSampleTime.Text = wert.ToString();
					pb.delay = Convert.ToInt32(fileContent[i + 3]);
					nudDelay.Value = pb.delay;
				}
			}
		}

		/// <summary>
		/// Saves the coefficients shown in the grid, each column down to its first cell that does
		/// not parse, as the close takes them over.
		/// </summary>
		void butSaveUfk_Click(Object sender, EventArgs e)
		{
			var fileContent = new List<String>();
			StreamWriter fW = null;
			int i;
			Polynom_Block pb = bloc as Polynom_Block;
			fileContent = new List<string>();
			List<double> a = new List<double>(), b = new List<double>();
			double w = 0;
			// Column 2 goes to a and column 1 to b, each stopping at its first unparsable cell,
			// matching what the closing handler reads.
			for (i = 0; i < dataGridView1.RowCount && dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[i].Cells[2].Value), ref w); i++) a.Add(w);
			for (i = 0; i < dataGridView1.RowCount && dt.ConvertToDouble(Convert.ToString(dataGridView1.Rows[i].Cells[1].Value), ref w); i++) b.Add(w);

			if (bloc.art == 17)
			{
				saveFileDialog1.FilterIndex = 1;
			}

			if (bloc.art == 18)
			{
				saveFileDialog1.FilterIndex = 2;
				saveFileDialog1.DefaultExt = "FZ";
			}

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if (bloc.art == 17)
				{
					// Layout read back by butLoadUfk_Click: a "!" header, the count for column 2,
					// the count for column 1, the column 2 values, then the column 1 values.
					fileContent.Add("! Ufk from RegCsarp");
					fileContent.Add(System.Convert.ToString(a.Count - 1));
					fileContent.Add(System.Convert.ToString(b.Count - 1));
					
					i = 0;
					
					for (; i < a.Count; i++)
						fileContent.Add(String.Format("{0:e}", System.Convert.ToString(a[i])));
					
					i = 0;
					
					for (; i < b.Count; i++)
						fileContent.Add(String.Format("{0:e}", System.Convert.ToString(b[i])));
					
					// butLoadUfk_Click does not read this closing line.
					fileContent.Add("0");

					try
					{
						fW = new StreamWriter(saveFileDialog1.FileName);

						for (int u = 0; u < fileContent.Count; u++)
						{
							fW.WriteLine(fileContent[u]);
						}
					}
					catch (IOException ex)
					{
						MessageBox.Show(ex.Message);
					}
					finally
					{
						if (fW != null)
							fW.Close();
					}
				}

				if (bloc.art == 18)
				{
					fileContent.Add("! F(z) from RegCsarp");
					// One order for both columns: the shorter one is filled with zeros.
					int n = Math.Max(a.Count, b.Count) - 1;
					fileContent.Add(System.Convert.ToString(n));
					
					i = 0;

					// With 3 values in a and 2 in b, n is 2 and the last line is "0 " followed by
					// a[2].
					for (; i <= n; i++)
						fileContent.Add(System.Convert.ToString(i < b.Count ? b[i] : 0) + " " + System.Convert.ToString(i < a.Count ? a[i] : 0));
					
					// Sample time and delay come from the block, not from tBSampleTime or
					// nudDelay, so edits made since the form opened are not written here.
					fileContent.Add(bloc.t.ToString());
					fileContent.Add(pb.delay.ToString());
					
					try
					{
						fW = new StreamWriter(saveFileDialog1.FileName);

						for (int u = 0; u < fileContent.Count; u++)
						{
							fW.WriteLine(fileContent[u]);
						}
					}
					catch (IOException ex)
					{
						MessageBox.Show(ex.Message);
					}
					finally
					{
						if (fW != null)
							fW.Close();
					}
				}
			}
		}

		/// <summary>
		/// Adds rows showing their index and "xx" until the grid reaches the chosen count, then
		/// truncates any extra rows; going from 1 to 4 rows adds "1", "2" and "3".
		/// </summary>
		void nudRows_ValueChanged(Object sender, EventArgs e)
		{
			while (dataGridView1.RowCount < nudRows.Value)
				dataGridView1.Rows.Add(new object[] {dataGridView1.RowCount.ToString(), "xx", "xx"});

			if (dataGridView1.RowCount >= nudRows.Value)
				dataGridView1.RowCount = (int)nudRows.Value;
		}

		/// <summary>
		/// Only art 18 uses this; the registry values hold the order first, then one value per row,
		/// with the delay after the last value of "Denom Fz".
		/// </summary>
		void butRCLpq_Click(Object sender, EventArgs e)
		{
			Polynom_Block pb = bloc as Polynom_Block;

			if (bloc.art == 18)
			{
				object q;
				q = RegistryUtils.ReadValue(RegistryRootKeys.HKEY_CURRENT_USER, keypath, "Num FZ", null);

				if (q != null)
				{
					string n = q.ToString();
					q = RegistryUtils.ReadValue(RegistryRootKeys.HKEY_CURRENT_USER, keypath, "Denom Fz", null);
					var d = q.ToString();
					// With "Num FZ" = "1 0.5 0.2" and "Denom Fz" = "1 -0.8 3", two rows are shown:
					// column 2 gets 0.5 and 0.2, column 1 gets 1 and -0.8, and the delay is 3.
					var zahlenN = n.Split(' ');
					var zahlenD = d.Split(' ');
					var num = Convert.ToInt16(zahlenN[0]);
					nudRows.Value = num + 1;
					nudRows_ValueChanged(null, null);
					
					int i = 0;
					
					for (; i <= num; i++)
					{
						dataGridView1.Rows[i].Cells[2].Value = zahlenN[i + 1];
						dataGridView1.Rows[i].Cells[1].Value = zahlenD[i];
					}
					
					// After the loop i is num + 1, the token that follows the last column 1 value;
					// it goes straight into the block as well as into nudDelay.
					var delay = Convert.ToInt16(zahlenD[i]);
					nudDelay.Value = delay;
					pb.delay = delay;
					
					// The sample time is optional; when the value is absent, the text box keeps
					// its current text.
					q = RegistryUtils.ReadValue(RegistryRootKeys.HKEY_CURRENT_USER, keypath, "PIDT1 T0", null);
					if (q != null)
						tBSampleTime.Text = q.ToString();
				}
				else
					System.Windows.Forms.MessageBox.Show(this.NoValuesstoredinregistry);
			}
		}

/// <summary>
/// Disposes the designer's component container, which owns toolTip1, before the base form.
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
/// Designer layout. AllowUserToAddRows is off, so rows come only from the code; Column4 starts
/// hidden; and nudRows is limited to 1 to 10 with a start value of 2.
/// </summary>
private void  InitializeComponent()
{
	this.components = new System.ComponentModel.Container();
	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegCsharp.LISTE1));
	this.dataGridView1 = new System.Windows.Forms.DataGridView();
	this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
	this.label1 = new System.Windows.Forms.Label();
	this.label2 = new System.Windows.Forms.Label();
	this.textBox2 = new System.Windows.Forms.TextBox();
	this.tBSampleTime = new System.Windows.Forms.TextBox();
	this.buttonSym = new System.Windows.Forms.Button();
	this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
	this.butSaveUfk = new System.Windows.Forms.Button();
	this.butLoadUfk = new System.Windows.Forms.Button();
	this.butRCLpq = new System.Windows.Forms.Button();
	this.openDialog1 = new System.Windows.Forms.OpenFileDialog();
	this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
	this.nudRows = new System.Windows.Forms.NumericUpDown();
	this.buttonOK = new System.Windows.Forms.Button();
	this.buttonCancel = new System.Windows.Forms.Button();
	this.labDelay = new System.Windows.Forms.Label();
	this.nudDelay = new System.Windows.Forms.NumericUpDown();
	this.labdelay2 = new System.Windows.Forms.Label();
	((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
	((System.ComponentModel.ISupportInitialize)(this.nudRows)).BeginInit();
	((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
	this.SuspendLayout();
	// 
	// dataGridView1
	// 
	this.dataGridView1.AllowUserToAddRows = false;
	this.dataGridView1.BackgroundColor = System.Drawing.Color.Silver;
	dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
	dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
	this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
	this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
	this.dataGridView1.Location = new System.Drawing.Point(0, 0);
	this.dataGridView1.Name = "dataGridView1";
	this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
	dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
	dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
	dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
	dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
	this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
	this.dataGridView1.RowHeadersVisible = false;
	this.dataGridView1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	this.dataGridView1.Size = new System.Drawing.Size(345, 324);
	this.dataGridView1.TabIndex = 0;
	// 
	// Column1
	// 
	dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
	this.Column1.HeaderText = "Nb";
	this.Column1.Name = "Column1";
	this.Column1.Width = 30;
	// 
	// Column2
	// 
	dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	dataGridViewCellStyle4.Format = "N4";
	dataGridViewCellStyle4.NullValue = null;
	this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
	this.Column2.HeaderText = "Nenner";
	this.Column2.Name = "Column2";
	this.Column2.Width = 150;
	// 
	// Column3
	// 
	dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
	dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	dataGridViewCellStyle5.Format = "N4";
	this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
	this.Column3.HeaderText = "Zähler";
	this.Column3.Name = "Column3";
	this.Column3.Width = 150;
	// 
	// Column4
	// 
	dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
	dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	dataGridViewCellStyle6.Format = "N4";
	this.Column4.DefaultCellStyle = dataGridViewCellStyle6;
	this.Column4.HeaderText = "Column4";
	this.Column4.Name = "Column4";
	this.Column4.Visible = false;
	// 
	// label1
	// 
	this.label1.AutoSize = true;
	this.label1.BackColor = System.Drawing.Color.Transparent;
	this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label1.Location = new System.Drawing.Point(78, 331);
	this.label1.Name = "label1";
	this.label1.Size = new System.Drawing.Size(171, 58);
	this.label1.TabIndex = 1;
	this.label1.Text = "Abtastzeit T \r\nin Sekunden. ";
	// 
	// label2
	// 
	this.label2.AutoSize = true;
	this.label2.BackColor = System.Drawing.Color.Transparent;
	this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label2.Location = new System.Drawing.Point(114, 382);
	this.label2.Name = "label2";
	this.label2.Size = new System.Drawing.Size(94, 29);
	this.label2.TabIndex = 2;
	this.label2.Text = "Grenze";
	// 
	// textBox2
	// 
	this.textBox2.BackColor = System.Drawing.Color.WhiteSmoke;
	this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	this.textBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.textBox2.Location = new System.Drawing.Point(255, 381);
	this.textBox2.Name = "textBox2";
	this.textBox2.Size = new System.Drawing.Size(165, 35);
	this.textBox2.TabIndex = 3;
	// 
	// tBSampleTime
	// 
	this.tBSampleTime.BackColor = System.Drawing.Color.WhiteSmoke;
	this.tBSampleTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	this.tBSampleTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.tBSampleTime.Location = new System.Drawing.Point(255, 341);
	this.tBSampleTime.Name = "tBSampleTime";
	this.tBSampleTime.Size = new System.Drawing.Size(165, 35);
	this.tBSampleTime.TabIndex = 4;
	this.toolTip1.SetToolTip(this.tBSampleTime, "Alle Abtastzeiten im System müssen entweder gleich sein oder ganzzahlige Vielfach" +
        "e der kleinsten Abtastzeit; wird für dieses Glied vom Programm nicht überprüft");
	// 
	// buttonSym
	// 
	this.buttonSym.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
	this.buttonSym.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.buttonSym.Location = new System.Drawing.Point(255, 474);
	this.buttonSym.Name = "buttonSym";
	this.buttonSym.Size = new System.Drawing.Size(165, 38);
	this.buttonSym.TabIndex = 5;
	this.buttonSym.Text = "symmetrisch";
	this.toolTip1.SetToolTip(this.buttonSym, "psitive Werte werden gespiegelt, negative Werte werden ignoriert");
	this.buttonSym.UseVisualStyleBackColor = true;
	this.buttonSym.Visible = false;
	this.buttonSym.Click += new System.EventHandler(this.buttonSym_Click);
	// 
	// butSaveUfk
	// 
	this.butSaveUfk.Image = global::RegCsharp.Properties.Resources.SaveUFK;
	this.butSaveUfk.Location = new System.Drawing.Point(440, 117);
	this.butSaveUfk.Name = "butSaveUfk";
	this.butSaveUfk.Size = new System.Drawing.Size(54, 42);
	this.butSaveUfk.TabIndex = 9;
	this.toolTip1.SetToolTip(this.butSaveUfk, "Speichere die Übertragungsfunktion als Ufk- Datei");
	this.butSaveUfk.UseVisualStyleBackColor = true;
	this.butSaveUfk.Click += new System.EventHandler(this.butSaveUfk_Click);
	// 
	// butLoadUfk
	// 
	this.butLoadUfk.Image = ((System.Drawing.Image)(resources.GetObject("butLoadUfk.Image")));
	this.butLoadUfk.Location = new System.Drawing.Point(440, 60);
	this.butLoadUfk.Name = "butLoadUfk";
	this.butLoadUfk.Size = new System.Drawing.Size(54, 42);
	this.butLoadUfk.TabIndex = 8;
	this.toolTip1.SetToolTip(this.butLoadUfk, "Lade eine Übertragungsfunktion als Ufk- Datei");
	this.butLoadUfk.UseVisualStyleBackColor = true;
	this.butLoadUfk.Click += new System.EventHandler(this.butLoadUfk_Click);
	// 
	// butRCLpq
	// 
	this.butRCLpq.Location = new System.Drawing.Point(440, 174);
	this.butRCLpq.Name = "butRCLpq";
	this.butRCLpq.Size = new System.Drawing.Size(54, 42);
	this.butRCLpq.TabIndex = 11;
	this.butRCLpq.Text = "RCL";
	this.toolTip1.SetToolTip(this.butRCLpq, "Hole p - q- Werte aus Registry");
	this.butRCLpq.UseVisualStyleBackColor = true;
	this.butRCLpq.Visible = false;
	this.butRCLpq.Click += new System.EventHandler(this.butRCLpq_Click);
	// 
	// openDialog1
	// 
	this.openDialog1.Filter = "UFK|*.ufk|FZ|*.fz|All|*.*";
	// 
	// saveFileDialog1
	// 
	this.saveFileDialog1.DefaultExt = "ufk";
	this.saveFileDialog1.Filter = "UFK|*.ufk|FZ|*.fz|All|*.*";
	// 
	// nudRows
	// 
	this.nudRows.Location = new System.Drawing.Point(440, 12);
	this.nudRows.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
	this.nudRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
	this.nudRows.Name = "nudRows";
	this.nudRows.Size = new System.Drawing.Size(50, 35);
	this.nudRows.TabIndex = 10;
	this.nudRows.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
	this.nudRows.ValueChanged += new System.EventHandler(this.nudRows_ValueChanged);
	// 
	// buttonOK
	// 
	this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
	this.buttonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.buttonOK.Image = global::RegCsharp.Properties.Resources.OK2;
	this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
	this.buttonOK.Location = new System.Drawing.Point(12, 474);
	this.buttonOK.Name = "buttonOK";
	this.buttonOK.Size = new System.Drawing.Size(98, 38);
	this.buttonOK.TabIndex = 7;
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
	this.buttonCancel.Location = new System.Drawing.Point(119, 474);
	this.buttonCancel.Name = "buttonCancel";
	this.buttonCancel.Size = new System.Drawing.Size(127, 38);
	this.buttonCancel.TabIndex = 6;
	this.buttonCancel.Text = "Cancel";
	this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	this.buttonCancel.UseVisualStyleBackColor = true;
	this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
	// 
	// labDelay
	// 
	this.labDelay.AutoSize = true;
	this.labDelay.Location = new System.Drawing.Point(132, 422);
	this.labDelay.Name = "labDelay";
	this.labDelay.Size = new System.Drawing.Size(76, 29);
	this.labDelay.TabIndex = 12;
	this.labDelay.Text = "Delay";
	this.labDelay.Visible = false;
	// 
	// nudDelay
	// 
	this.nudDelay.Location = new System.Drawing.Point(255, 422);
	this.nudDelay.Name = "nudDelay";
	this.nudDelay.Size = new System.Drawing.Size(120, 35);
	this.nudDelay.TabIndex = 13;
	this.nudDelay.Visible = false;
	// 
	// labdelay2
	// 
	this.labdelay2.AutoSize = true;
	this.labdelay2.Location = new System.Drawing.Point(381, 424);
	this.labdelay2.Name = "labdelay2";
	this.labdelay2.Size = new System.Drawing.Size(50, 29);
	this.labdelay2.TabIndex = 14;
	this.labdelay2.Text = "*To";
	this.labdelay2.Visible = false;
	// 
	// LISTE1
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(15F, 29F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(782, 649);
	this.Controls.Add(this.labdelay2);
	this.Controls.Add(this.nudDelay);
	this.Controls.Add(this.labDelay);
	this.Controls.Add(this.butRCLpq);
	this.Controls.Add(this.nudRows);
	this.Controls.Add(this.butSaveUfk);
	this.Controls.Add(this.butLoadUfk);
	this.Controls.Add(this.buttonOK);
	this.Controls.Add(this.buttonCancel);
	this.Controls.Add(this.buttonSym);
	this.Controls.Add(this.tBSampleTime);
	this.Controls.Add(this.textBox2);
	this.Controls.Add(this.label2);
	this.Controls.Add(this.label1);
	this.Controls.Add(this.dataGridView1);
	this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.Name = "LISTE1";
	this.Text = "List1";
	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LISTE1_FormClosing);
	this.Load += new System.EventHandler(this.LISTE1_Load);
	((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
	((System.ComponentModel.ISupportInitialize)(this.nudRows)).EndInit();
	((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
	this.ResumeLayout(false);
	this.PerformLayout();

}
		/// <summary>
		/// The block being edited, set by the constructor and cast to MehrPunkt_Block or
		/// Polynom_Block according to art.
		/// </summary>
		Block bloc;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		
		private System.Windows.Forms.TextBox tBSampleTime;
		private System.Windows.Forms.Button buttonSym;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button butLoadUfk;
		private System.Windows.Forms.Button butSaveUfk;
		private System.Windows.Forms.OpenFileDialog openDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Sets the number of coefficient rows; its change event resizes the grid through
		/// nudRows_ValueChanged.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudRows;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.Button butRCLpq;
		private System.Windows.Forms.Label labDelay;
		private System.Windows.Forms.NumericUpDown nudDelay;
		private System.Windows.Forms.Label labdelay2;
	}
}
