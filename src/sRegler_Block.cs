/*
 * Block that draws a short label, "sReg" when _art is 14 or "pReg" when it is 16, three pixels
 * inside its own copy of the position. It keeps x and y in step with the base through Move and
 * stores them under the keys "x" and "y" when serialized. A third constructor builds the block
 * from an abtastRegler_Block by copying its writable public properties through reflection, then
 * tags it 16. The gli and name properties derive their values from _art and other base fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Reflection;

namespace RegCsharp {
	//---------------------------------------------------------------------------
	[Serializable]
	public class sRegler_Block: Block, ISerializable {
		int    x;
		int    y;
		//---------------------------------------------------------------------------
		public sRegler_Block(): base() {
			_art= 14;

			// _art is assigned before Initialize runs, so Initialize sees 14.
			Initialize();
		}
		//---------------------------------------------------------------------------
		public sRegler_Block(int x, int y) : base(x, y) {
			_art= 14;
			this.x= x;
			this.y= y;

			Initialize();
		}
		//---------------------------------------------------------------------------
		public sRegler_Block(abtastRegler_Block abtblock, int x, int y) : base(x, y) {
			System.Type abtType= abtblock.GetType();
			PropertyInfo[] properties= abtType.GetProperties();
			// Each setter is invoked on this object, so a property must be declared on a type both
			// objects share, or Invoke throws.
			foreach (PropertyInfo property in properties) {
				if (property.CanWrite) {
					MethodInfo get= property.GetGetMethod();
					MethodInfo set= property.GetSetMethod();
					set.Invoke(this, new Object[] {get.Invoke(abtblock, null)});
				}
			}

			// Set after the copy, so the block ends up tagged 16 whatever the loop wrote.
			_art= 16;
			this.x= x;
			this.y= y;
		}
		//---------------------------------------------------------------------------
		public override int gli {
			get {
				// Checks run in order: _t at or below 1e-9 gives 2 first; e.g. _t=0.5, _t2=0 gives
				// 6, and _t=0.5, _t2=1, _d=2, _art=14 gives 14.
				if (_t<=1e-9)
					return 2;
				else if (_t2==0.0 || (_d<1.1 && _art==14))
					return 6;
				else
					return _art;
			}
		}
		//---------------------------------------------------------------------------
		public override string name {
			get {
				// Any other _art, or an spr value other than 0 or 1, falls through to "sRegler".
				switch (_art) {
					case 16:
						switch (MainForm.spr) {
							case 0:
								return "pRegler";
							case 1:
								return "pController";
						}
						break;
					case 14:
						switch (MainForm.spr) {
							case 0:
								return "sRegler";
							case 1:
								return "sController";
						}
						break;
				}
				return "sRegler";
			}
		}
		//---------------------------------------------------------------------------
		public sRegler_Block(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt) {
			//Get the values from info and assign them to the appropriate properties
			x= (int) info.GetValue("x", typeof(int));
			y= (int) info.GetValue("y", typeof(int));
		}//End Constructor

		//Serialization function.
		public override void GetObjectData(SerializationInfo info, StreamingContext ctxt) {
			// Base values are written first, so the constructor above can read them through
			// base(info, ctxt).
			base.GetObjectData(info, ctxt);
			//You can use any custom name for your name-value pair. But make sure you
			// read the values with the same name. For ex:- If you write EmpId as "EmployeeId"
			// then you should read the same with "EmployeeId"
			info.AddValue("x", x);
			// These keys must match the ones read in the serialization constructor.
			info.AddValue("y", y);
		}

		//---------------------------------------------------------------------------
		public override void Draw(Graphics g) {
			base.Draw(g);

			// For any other _art value only the base drawing appears.
			if (_art==14)
				using (Font font = new Font("Arial", 10)) g.DrawString("sReg", font, Brushes.Black, x+3, y+3);
			else if (_art==16)
				using (Font font = new Font("Arial", 10)) g.DrawString("pReg", font, Brushes.Black, x+3, y+3);
		}
		//---------------------------------------------------------------------------
		public override void Move(int deltaX, int deltaY) {
			base.Move(deltaX, deltaY);

			// Keeps the label position moving with the block.
			x += deltaX;
			y += deltaY;
		}
		//---------------------------------------------------------------------------
		public void SetArt(int art) {
			// Changes the label, the name and gli's final branch.
			_art=art;
		}
	//---------------------------------------------------------------------------
	}
	//---------------------------------------------------------------------------
	}
