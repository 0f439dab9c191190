using System.Drawing;
using System.IO;

namespace RegCsharp.Properties
{
    /// <summary>
    /// The program's images and cursors. The art is missing, so every image is a blank bitmap and
    /// every cursor a blank (transparent) 32 x 32 .cur.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Image()
        {
            return new Bitmap(16, 16);
        }

        private static byte[] Cursor()
        {
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            // header: reserved, type 2 (cursor), one image
            w.Write((short)0); w.Write((short)2); w.Write((short)1);
            // entry: 32 x 32, no palette count, hot spot (0, 0), size and offset of the image
            w.Write((byte)32); w.Write((byte)32); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)0); w.Write((short)0); w.Write(40 + 8 + 256); w.Write(22);
            // bitmap header of a 1 bit image with XOR and AND mask (height 64)
            w.Write(40); w.Write(32); w.Write(64); w.Write((short)1); w.Write((short)1);
            w.Write(0); w.Write(256); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            // palette black and white, XOR mask all 0, AND mask all 1: every pixel transparent
            w.Write(0); w.Write(0xFFFFFF);
            for (int i = 0; i < 128; i++) w.Write((byte)0);
            for (int i = 0; i < 128; i++) w.Write((byte)0xFF);
            return m.ToArray();
        }

        internal static byte[] D { get { return Cursor(); } }
        internal static byte[] DT1 { get { return Cursor(); } }
        internal static byte[] I { get { return Cursor(); } }
        internal static byte[] P { get { return Cursor(); } }
        internal static byte[] PD { get { return Cursor(); } }
        internal static byte[] PI { get { return Cursor(); } }
        internal static byte[] PT1 { get { return Cursor(); } }
        internal static byte[] PT2 { get { return Cursor(); } }
        internal static byte[] Poly { get { return Cursor(); } }
        internal static byte[] Totzeit { get { return Cursor(); } }
        internal static byte[] Mehrpunkt1 { get { return Cursor(); } }
        internal static byte[] Fkl { get { return Cursor(); } }
        internal static byte[] Gen { get { return Cursor(); } }
        internal static byte[] Sp_A { get { return Cursor(); } }

        internal static Bitmap Close1 { get { return Image(); } }
        internal static Bitmap OK2 { get { return Image(); } }
        internal static Bitmap DelAll { get { return Image(); } }
        internal static Bitmap Info1919 { get { return Image(); } }
        internal static Bitmap LoadBdf { get { return Image(); } }
        internal static Bitmap LoadDat { get { return Image(); } }
        internal static Bitmap LoadSim { get { return Image(); } }
        internal static Bitmap Loadufk { get { return Image(); } }
        internal static Bitmap Print__2_ { get { return Image(); } }
        internal static Bitmap Printsetup { get { return Image(); } }
        internal static Bitmap ReportPreview { get { return Image(); } }
        internal static Bitmap SaveOhne { get { return Image(); } }
        internal static Bitmap SaveUFK { get { return Image(); } }
        internal static Bitmap Savetxt { get { return Image(); } }
        internal static Bitmap loadfz { get { return Image(); } }
        internal static Bitmap savebdf { get { return Image(); } }
        internal static Bitmap savedat { get { return Image(); } }
        internal static Bitmap savefz { get { return Image(); } }
        internal static Bitmap savesim { get { return Image(); } }
        internal static Bitmap scansprung { get { return Image(); } }
    }
}
