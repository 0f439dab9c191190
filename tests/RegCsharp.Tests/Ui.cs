using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RegCsharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RegCsharp.Tests
{
    /// <summary>
    /// Drives the program as a user would: mouse events through DrawArea's own handlers, menu
    /// items by their click, and modal dialogs answered from a timer while they are open.
    /// </summary>
    static class Ui
    {
        private static readonly List<Exception> errors = new List<Exception>();

        static Ui()
        {
            Application.ThreadException += (s, e) => errors.Add(e.Exception);
        }

        /// <summary>
        /// Fails on an exception that an event handler raised inside the message loop.
        /// </summary>
        public static void Check()
        {
            if (errors.Count == 0) return;
            Exception e = errors[0];
            errors.Clear();
            throw new Exception("exception in an event handler", e);
        }

        public static MainForm Start()
        {
            MainForm.spr = 0;
            DrawArea.bodezahl = 0;
            DrawArea.multigraph = 0;
            MainForm m = new MainForm();
            m.Show();
            Application.DoEvents();
            Check();
            return m;
        }

        public static T Get<T>(object o, string name)
        {
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static void Menu(MainForm m, string item)
        {
            Get<ToolStripMenuItem>(m, item).PerformClick();
            Application.DoEvents();
            Check();
        }

        public static void Mouse(Control c, string handler, int x, int y, int clicks = 1)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0) });
        }

        /// <summary>
        /// A click of the active tool: the mouse moves to the point, presses and releases.
        /// </summary>
        public static void Click(DrawArea d, int x, int y)
        {
            Mouse(d, "OnMouseMove", x, y);
            Mouse(d, "OnMouseDown", x, y);
            Mouse(d, "OnMouseUp", x, y);
        }

        /// <summary>
        /// Places a block with its tool; its PropertiesDialog gets K and T.
        /// </summary>
        public static Block Place(DrawArea d, DrawArea.DrawBlockType tool, int x, int y, string k = null, string t = null, string damping = null)
        {
            d.ActiveButton = tool;
            Dialogs(() => Click(d, x, y), f =>
            {
                if (k != null) Text(f, "Edit1", k);
                if (t != null) Text(f, "Edit2", t);
                if (damping != null) Text(f, "Edit3", damping);
                Press(f, "buttonOK");
            });
            return d.BlocksList[d.BlocksList.Count - 1];
        }

        /// <summary>
        /// Draws a signal line with the line tool in two clicks and ends the tool with Esc.
        /// </summary>
        public static void Line(DrawArea d, int x1, int y1, int x2, int y2)
        {
            d.ActiveButton = DrawArea.DrawBlockType.Wirkungslinie;
            Click(d, x1, y1);
            Click(d, x2, y2);
            Key(d, Keys.Escape);
        }

        public static void Key(Control c, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Runs action; every modal window that opens meanwhile is handed to answer, which closes
        /// it (a window it leaves open is closed with Cancel). Returns the types of the windows in
        /// the order they opened.
        /// </summary>
        public static List<string> Dialogs(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    seen.Add(f.GetType().Name);
                    // answered from the window's own message loop, so that a window the answer
                    // opens is answered by the next tick; an answer that fails is reported, and
                    // still closes it
                    Form g = f;
                    g.BeginInvoke(new Action(() =>
                    {
                        try { answer(g); }
                        catch (Exception e) { errors.Add(e); }
                        finally { if (g.Visible && g.DialogResult == DialogResult.None && !deferred.Contains(g)) g.DialogResult = DialogResult.Cancel; }
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Check();
            return seen;
        }

        /// <summary>
        /// Runs a step of a dialog after the current timer tick, from the dialog's own message
        /// loop, so that a dialog it opens is answered as well; a step that fails closes it.
        /// </summary>
        public static void Later(Form f, Action step)
        {
            deferred.Add(f);
            f.BeginInvoke(new Action(() =>
            {
                // waits while a window that f opened itself is still open; a closed f takes no step
                List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                if (!open.Contains(f)) return;
                if (open[open.Count - 1] != f) Later(f, step);
                else
                {
                    // a step that fails is reported, and closes its dialog
                    try { step(); }
                    catch (Exception e) { errors.Add(e); f.DialogResult = DialogResult.Cancel; }
                }
            }));
        }

        private static readonly HashSet<Form> deferred = new HashSet<Form>();

        /// <summary>
        /// Answers a file dialog (Mono's dialog form of a FileDialog) with the given file.
        /// </summary>
        public static void File(Form f, string path)
        {
            object dialog = Get<CommonDialog>(f, "owner");
            Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        }

        public static bool IsFileDialog(Form f)
        {
            return f.GetType().Name == "DialogForm";
        }

        public static void Text(Form f, string box, string text)
        {
            Get<TextBox>(f, box).Text = text;
        }

        public static void Press(Form f, string button)
        {
            Get<Button>(f, button).PerformClick();
        }
    }
}
