/*
 * Exercises the block diagram editor through the real window, as a user would: mouse events, keys,
 * menu items and the modal dialogs they open, all driven by the Ui helper. Loop builds one fixed
 * closed loop, and the first four tests start from it. The tests check the editor's lists,
 * numbering, selection and geometry after each action. The save test writes a diagram, loads it
 * into a second window and runs regalt on it. The last test starts from an empty window to check
 * which lines the editor refuses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace RegCsharp.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Open input -> summing point -> PT1 (block 1) -> line out; a P block (block 2) feeds the
        /// summing point from below through a minus line.
        /// </summary>
        internal static MainForm Loop(out Block pt1, out Block p)
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            // The summing point goes first, at 48,108, so the input line and the feedback line can
            // both end on it.
            d.ActiveButton = DrawArea.DrawBlockType.Summierstelle;
            Ui.Click(d, 48, 108);
            // K and T are both 1; the tests later check pt1.t and pt1.k against these values.
            pt1 = Ui.Place(d, DrawArea.DrawBlockType.PT1, 120, 108, "1", "1");
            p = Ui.Place(d, DrawArea.DrawBlockType.P, 120, 180, "1");
            // The Verzweigung at 192,108 splits PT1's output into the line out and the feedback
            // path.
            d.ActiveButton = DrawArea.DrawBlockType.Verzweigung;
            Ui.Click(d, 192, 108);
            Ui.Line(d, 0, 108, 48, 108);
            Ui.Line(d, 48, 108, 96, 108);
            Ui.Line(d, 144, 108, 192, 108);
            Ui.Line(d, 192, 108, 192, 180);
            Ui.Line(d, 192, 180, 144, 180);
            Ui.Line(d, 96, 180, 48, 180);
            Ui.Line(d, 48, 180, 48, 108);
            d.ActiveButton = DrawArea.DrawBlockType.Minus;
            // 48,144 lies on the last line, 48,180 to 48,108, so that line is the one marked
            // minus.
            Ui.Click(d, 48, 144);
            return m;
        }

        [Fact]
        public void ToolsPlaceBlocksPointsAndLines()
        {
            Block pt1, p;
            MainForm m = Loop(out pt1, out p);
            DrawArea d = m.drawArea1;
            Assert.Equal(new[] { 1, 2 }, new[] { pt1.Number, p.Number });
            Assert.Equal(new[] { 4, 1 }, new[] { pt1.art, p.art });
            Assert.Equal(1.0, pt1.t);
            Assert.Equal(1, d.SumList.Count);
            Assert.Equal(1, d.VerzwList.Count);
            Assert.Equal(7, d.WirkungsList.Count);
            // 11 shapes are the 2 blocks, the summing point, the Verzweigung and the 7 lines.
            Assert.Equal(11, d.ShapesList.Count);
            Assert.True(d.WirkungsList[6].minus);
            Assert.Equal(new[] { 1, 2, 3, 3, 4 }, new[] { d.WirkungsList[0].ri, d.WirkungsList[3].ri, d.WirkungsList[4].ri, d.WirkungsList[5].ri, d.WirkungsList[6].ri });
            // After the Minus click the active tool is back at Pointer.
            Assert.Equal(DrawArea.DrawBlockType.Pointer, d.ActiveButton);
            // a double click with the pointer opens the block's dialog again
            Ui.Dialogs(() => Ui.Mouse(d, "OnMouseDoubleClick", 110, 100, 2), f => { Ui.Text(f, "Edit1", "3"); Ui.Press(f, "buttonOK"); });
            // Edit1 is the box Place fills with K, so answering 3 there sets k.
            Assert.Equal(3.0, pt1.k);
            m.Dispose();
        }

        [Fact]
        public void SavedDiagramOpensWithTheSameBlocksParametersAndLines()
        {
            Block pt1, p;
            MainForm m = Loop(out pt1, out p);
            string file = Path.Combine(Path.GetTempPath(), "diagram-test.sfp");
            // The save menu opens a file dialog, and Ui.File answers it with the temp path.
            Ui.Dialogs(() => Ui.Menu(m, "speichernToolStripMenuItem"), f => Ui.File(f, file));
            MainForm n = Ui.Start();
            DrawArea d = n.drawArea1;
            Ui.Dialogs(() => Ui.Menu(n, "oeffnenToolStripMenuItem"), f => Ui.File(f, file));
            // The file is deleted once loaded, so the later checks see only what the load built in
            // the second window.
            File.Delete(file);
            Assert.Equal(2, d.BlocksList.Count);
            Assert.IsType<PT1>(d.BlocksList[0]);
            Assert.IsType<P>(d.BlocksList[1]);
            Assert.Equal(new[] { 1.0, 1.0 }, new[] { d.BlocksList[0].t, d.BlocksList[0].k });
            Assert.Equal(7, d.WirkungsList.Count);
            Assert.Equal(11, d.ShapesList.Count);
            Assert.True(d.WirkungsList[6].minus);
            // Comparing with the first window checks that the line's end point survives the save
            // and load unchanged.
            Assert.Equal(m.drawArea1.WirkungsList[3].EndPoint, d.WirkungsList[3].EndPoint);
            d.EingaengeBelegen();
            Assert.Equal(new[] { 71, -2 }, d.BlocksList[0].e.ToArray());
            d.omega = 1;
            regalt r = new regalt { drawArea = d };
            r.loesung();
            // The result is compared to 3 decimal places.
            Assert.Equal(-6.9897, r.Pfrequenzgang[0].frequenzgang[1].re, 3);
            // a file that holds other kinds than the diagram's is refused before they are made
            string other = Path.Combine(Path.GetTempPath(), "other-test.sfp");
            using (FileStream s = File.Create(other)) new BinaryFormatter().Serialize(s, new ArrayList { new Other() });
            // The answer handles only the file dialog. The message box that follows is left to
            // Ui.Dialogs, which closes it with Cancel, so seen[0] is the file dialog and seen[1]
            // the message box.
            List<string> seen = Ui.Dialogs(() => Ui.Menu(n, "oeffnenToolStripMenuItem"), f => { if (Ui.IsFileDialog(f)) Ui.File(f, other); });
            File.Delete(other);
            Assert.Equal("MessageBoxForm", seen[1]);
            // Made is set only from Other's OnDeserialized callback, so false here means no Other
            // object was deserialized.
            Assert.False(Other.Made);
            // The refused load leaves the diagram that was already loaded in place.
            Assert.Equal(2, d.BlocksList.Count);
            m.Dispose();
            n.Dispose();
        }

        [Serializable]
        public class Other
        {
            public static bool Made;

            [OnDeserialized]
            private void Read(StreamingContext c) { Made = true; }
        }

        [Fact]
        public void DeleteRemovesTheSelectionFromEveryListAndRenumbers()
        {
            Block pt1, p;
            MainForm m = Loop(out pt1, out p);
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Pointer;
            // 110,100 lies inside PT1, so a pointer click there selects it alone.
            Ui.Click(d, 110, 100);
            Assert.True(pt1.Selected);
            Ui.Key(d, Keys.Delete);
            Assert.Equal(1, d.BlocksList.Count);
            Assert.Same(p, d.BlocksList[0]);
            Assert.Equal(1, p.Number);
            Assert.DoesNotContain(pt1, d.ShapesList);
            // Only one shape leaves ShapesList, 11 down to 10, so the lines that touched PT1 stay.
            Assert.Equal(10, d.ShapesList.Count);
            m.Dispose();
        }

        [Fact]
        public void PointerMovesAndSelectsOnTheGrid()
        {
            Block pt1, p;
            MainForm m = Loop(out pt1, out p);
            DrawArea d = m.drawArea1;
            d.ActiveButton = DrawArea.DrawBlockType.Pointer;
            // The press at 110,186 is inside P, and the drag ends 50,24 further on. The test
            // asserts that P lands at 144,192.
            Ui.Mouse(d, "OnMouseDown", 110, 186);
            Ui.Mouse(d, "OnMouseMove", 160, 210);
            Ui.Mouse(d, "OnMouseUp", 160, 210);
            Assert.Equal(new System.Drawing.Point(144, 192), p.StartPoint);
            Assert.False(pt1.Selected);
            // a rubber band over the upper row selects the summing point, PT1 and their lines
            Ui.Mouse(d, "OnMouseDown", 30, 90);
            Ui.Mouse(d, "OnMouseMove", 150, 125);
            Ui.Mouse(d, "OnMouseUp", 150, 125);
            Assert.True(pt1.Selected && d.SumList[0].Selected && d.WirkungsList[1].Selected);
            Assert.False(p.Selected);
            // the handle at the lower right corner of the selected P block widens it, and its line
            Ui.Click(d, 150, 200);
            // With P at 144,192, its lower right handle is at 192,216; the drag moves it to
            // 240,228.
            Ui.Mouse(d, "OnMouseDown", 192, 216);
            Ui.Mouse(d, "OnMouseMove", 240, 228);
            Ui.Mouse(d, "OnMouseUp", 240, 228);
            Assert.Equal(0, p.HitTest(new System.Drawing.Point(236, 224)));
            Assert.Equal(240, Ui.Get<System.Drawing.Point>(p, "point2").X);
            // the summing point's output moves with it
            Summierstelle sum = d.SumList[0];
            // A click on empty canvas at 600,400 clears the selection before the summing point is
            // dragged.
            Ui.Click(d, 600, 400);
            Ui.Mouse(d, "OnMouseDown", 48, 108);
            Ui.Mouse(d, "OnMouseMove", 72, 132);
            Ui.Mouse(d, "OnMouseUp", 72, 132);
            // The output point takes its X from handle 1 and its Y from handle 2.
            Assert.Equal(new System.Drawing.Point(sum.GetHandle(1).X, sum.GetHandle(2).Y), sum.ausPoint);
            Assert.NotEqual(new System.Drawing.Point(48, 108), sum.ausPoint);
            m.Dispose();
        }

        [Fact]
        public void LineOnAnotherLineOrWithoutLengthIsRejected()
        {
            MainForm m = Ui.Start();
            DrawArea d = m.drawArea1;
            Ui.Line(d, 0, 108, 96, 108);
            // The line starts in the middle of the first line. One dialog opens, which Ui.Dialogs
            // closes, and no line is added.
            var seen = Ui.Dialogs(() => Ui.Line(d, 48, 108, 48, 180), f => { });
            Assert.Single(seen);
            // A line of zero length is dropped without opening a dialog.
            Ui.Line(d, 144, 108, 144, 108);
            Assert.Equal(1, d.WirkungsList.Count);
            Assert.Equal(1, d.ShapesList.Count);
            // starting at the end of a line makes a bend and is kept
            Ui.Line(d, 96, 108, 96, 180);
            Assert.Equal(2, d.WirkungsList.Count);
            // a vertical line from one block into another is removed, and no other line
            Ui.Place(d, DrawArea.DrawBlockType.P, 264, 108);
            Ui.Place(d, DrawArea.DrawBlockType.P, 264, 180);
            seen = Ui.Dialogs(() => Ui.Line(d, 264, 108, 264, 180), f => { });
            Assert.Single(seen);
            Assert.Equal(2, d.WirkungsList.Count);
            // 4 shapes are the 2 earlier lines and the 2 P blocks.
            Assert.Equal(4, d.ShapesList.Count);
            m.Dispose();
        }
    }
}
