using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace RegCsharp
{
	/// <summary>
	/// Sampled controller in parallel structure, type 15. a_t and q are public fields, not
	/// properties: sRegler_Block(abtastRegler_Block, x, y) copies every writable public property,
	/// and sRegler_Block has neither.
	/// </summary>
	[Serializable]
	public class abtastRegler_Block : Block, ISerializable
	{
		/// <summary>
		/// Sample time in seconds.
		/// </summary>
		public double a_t = 0.005;
		/// <summary>
		/// q0..q3 are the coefficients of the velocity algorithm (Regdat.qwerte); q[4] holds the
		/// choice of the D part.
		/// </summary>
		public double[] q = new double[5];

		public abtastRegler_Block()
		{
			_art = 15;
			Initialize();
		}

		public abtastRegler_Block(int x, int y) : base(x, y)
		{
			_art = 15;
			Initialize();
		}

		public abtastRegler_Block(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
		{
			a_t = (double)info.GetValue("a_t", typeof(double));
			q = (double[])info.GetValue("q", typeof(double[]));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
			info.AddValue("a_t", a_t);
			info.AddValue("q", q);
		}

		/// <summary>
		/// As for sRegler_Block: a time constant at or below 1e-9 makes it an I controller, no t2
		/// a PI controller.
		/// </summary>
		public override int gli
		{
			get
			{
				if (_t <= 1e-9)
					return 2;
				else if (_t2 == 0.0)
					return 6;
				else
					return 15;
			}
		}

		public override string name
		{
			get { return MainForm.spr == 0 ? "aRegler" : "dController"; }
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			using (Font font = new Font("Arial", 10)) g.DrawString("aReg", font, Brushes.Black, rectangle.X + 3, rectangle.Y + 3);
		}
	}
}
