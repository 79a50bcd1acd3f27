using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace OblaRio.Tests
{
    // Reaches the main window's own methods and fields, as its menus and buttons do.
    static class Form1Access
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        // A main window after its Load, as the program shows it at start.
        public static Form1 Loaded()
        {
            var f = new Form1();
            f.Call("Form1_Load", f, EventArgs.Empty);
            // A test ticks the drive search itself, so that no window's tick runs inside a later test.
            f.Get<System.Windows.Forms.Timer>("timerDriveSearch").Stop();
            return f;
        }

        public static object Call(this Form1 f, string name, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(name, All).Invoke(f, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(this Form1 f, string name)
        {
            return (T)typeof(Form1).GetField(name, All).GetValue(f);
        }
    }
}
