/*
 * Helpers for tests that drive Form1 the way a user would, reaching its private controls through
 * reflection and pumping Windows Forms messages with Application.DoEvents after each step. Clicks
 * and raised events pass through Closing, where a 50 ms timer closes any message box that opens.
 * Those boxes either fail the test or, inside Messages, are collected through the shared static
 * list. Camera calls go straight through Form1's static methods. Log sends process-wide stderr to
 * a temp file, which is why test parallelization is off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication1.Tests
{
    /// <summary>
    /// Drives Form1 and its video window as a user does, on the camera stand-in, and reads back
    /// the controls, the camera's state and the lines the camera logs.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Needed so GetField and GetMethod also find private fields and protected methods such as
        /// OnMouseDown and OnScroll.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            // Lets Load and other pending messages run before the test acts on the form.
            Application.DoEvents();
            return form;
        }

        public static Form1 Init()
        {
            var form = Start();
            Click(form, "btnInitSystem");
            return form;
        }

        /// <summary>Runs a test on a form that has been through Init System, then closes it.</summary>
        public static void WithInit(Action<Form1> test)
        {
            var form = Init();
            try { test(form); } finally { Quit(form); }
        }

        public static void Quit(Form1 form)
        {
            // Read before the form closes, because the video window is a separate form that is
            // closed on its own; the IsDisposed check avoids closing it twice.
            var video = Video(form);
            form.Close();
            if (video != null && !video.IsDisposed)
                video.Close();
            Application.DoEvents();
        }

        public static T Get<T>(object owner, string name)
        {
            // A misspelled field name makes GetField return null, so this throws
            // NullReferenceException; a field of the wrong type throws InvalidCastException.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static Dialog Video(Form1 form)
        {
            return Get<Dialog>(form, "DisplayVideoWindow");
        }

        public static string Text(Form1 form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        public static void Type(Form1 form, string control, object value)
        {
            var box = Get<Control>(form, control);
            // Setting Value, not Text, makes the value take effect at once; a value outside
            // Minimum..Maximum throws ArgumentOutOfRangeException.
            if (box is NumericUpDown)
                ((NumericUpDown)box).Value = Convert.ToDecimal(value);
            else
                box.Text = value.ToString();
            Application.DoEvents();
        }

        public static void Click(Form1 form, string button)
        {
            var control = Get<Control>(form, button);   // a Button or a RadioButton
            Assert.True(control.Enabled && control.Visible, button + " can't be clicked: it is disabled or hidden");
            // Looked up on the runtime type because Button and RadioButton each declare their own
            // PerformClick.
            Closing(() => control.GetType().GetMethod("PerformClick").Invoke(control, null));
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            // Invoking the base method still dispatches to any override and raises the event's
            // handlers.
            Closing(() => typeof(Control).GetMethod(method, Any).Invoke(control, new object[] { e }));
        }

        public static MouseEventArgs Mouse(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        public static void Press(Form1 form, string button, int holdMilliseconds)
        {
            var control = Get<Control>(form, button);
            Raise(control, "OnMouseDown", Mouse(5, 5));
            // The UI thread sleeps, so no messages are processed between the press and the
            // release.
            System.Threading.Thread.Sleep(holdMilliseconds);
            Raise(control, "OnMouseUp", Mouse(5, 5));
        }

        public static void Scroll(Form1 form, string bar, int value)
        {
            var scrollBar = Get<ScrollBar>(form, bar);
            // Setting Value raises ValueChanged but not Scroll, so OnScroll is raised as a thumb
            // release would.
            scrollBar.Value = value;
            typeof(ScrollBar).GetMethod("OnScroll", Any).Invoke(scrollBar,
                new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, value) });
            Application.DoEvents();
        }

        public static int Camera(int command)
        {
            return Form1.MelneFen_Control(command, 0, 0, 0, 0);
        }

        public static Form1.structReturnValues Values()
        {
            var values = new Form1.structReturnValues();
            Form1.MelneFen_ReadReturnParameters(ref values);
            return values;
        }

        /// <summary>
        /// Static and shared by all tests.
        /// </summary>
        static List<string> expected;   // the message boxes a test waits for, else null

        /// <summary>Runs an action and returns the texts of the message boxes it showed.</summary>
        public static List<string> Messages(Action action)
        {
            expected = new List<string>();
            // Reset even if the action throws, so later Closing calls again fail on any message
            // box.
            try { action(); return expected; } finally { expected = null; }
        }

        /// <summary>Runs an action, closing each message box it shows: one not waited for fails.</summary>
        static void Closing(Action action)
        {
            var texts = new List<string>();
            // A Forms timer ticks only while messages are pumped, which the modal loop of an open
            // message box does; that is how a box is seen while the action is blocked on it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Copied first because closing a form changes OpenForms during enumeration.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)open.GetType().GetField("msgbox_text", Any).GetValue(open));
                        open.Close();
                    }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            Application.DoEvents();
            if (expected != null)
                expected.AddRange(texts);
            else
                Assert.Empty(texts);
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>Runs an action and returns the lines the camera logged meanwhile.</summary>
        public static List<string> Log(Action action)
        {
            string path = Path.GetTempFileName();
            // A copy of fd 2 is kept so stderr can be restored; GetTempFileName has already
            // created the file, so no create flag or mode is needed.
            int saved = dup(2), file = open(path, 1 | 0x200, 0);   // O_WRONLY | O_TRUNC
            dup2(file, 2);
            try { action(); }
            finally { dup2(saved, 2); close(file); close(saved); }
            var lines = new List<string>();
            foreach (string line in File.ReadAllLines(path))
                if (line.StartsWith("camera: "))
                    lines.Add(line.Substring(8));
            File.Delete(path);
            return lines;
        }
    }
}
