using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GNSS_Monitor;

// the window tests share one display, one settings folder and the receiver stand-in's folder
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Starts the program as its own Main does (Program.Main on an STA thread) and reaches the
    // main window through Form1.GetInstance(). Needs a display (build.sh starts Xvfb).
    sealed class ProgramRunner : IDisposable
    {
        public static readonly object OneAtATime = new object();
        readonly Thread thread;
        public Form1 Form { get; private set; }

        public ProgramRunner()
        {
            Monitor.Enter(OneAtATime);
            var main = typeof(Form1).Assembly.GetType("GNSS_Monitor.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            thread = new Thread(() => main.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;   // a window left hanging does not keep the test run alive
            thread.Start();
            Form = WaitFor(() => { var f = Form1.GetInstance(); return f != null && f.IsHandleCreated && f.Visible ? f : null; }, 30000);
            // Form1_Load has run once it has made the satellite list's 64 rows
            WaitFor(() => Ui(() => Get<ListView>("listView_Satelite").Items.Count == 64 ? this : null), 30000);
            // Mono posts every BackgroundWorker event to one static control made on the first window
            // thread of the process: point it at this one's
            Ui(() => { var c = new Control(); c.CreateControl(); typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, c); });
        }

        // a control or other member of the window by its field name
        public T Get<T>(string name) => (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        // runs on the window's thread; a modal dialog left open there fails the test instead of hanging it
        public T Ui<T>(Func<T> f)
        {
            var r = Form.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("the window's thread is busy");
            return (T)Form.EndInvoke(r);
        }
        public void Ui(Action a) => Ui(() => { a(); return 0; });

        public static T WaitFor<T>(Func<T> get, int ms) where T : class
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            for (T v; DateTime.Now < end; Thread.Sleep(50))
                if ((v = get()) != null) return v;
            throw new TimeoutException();
        }

        public void Dispose()
        {
            try
            {
                // the windows a test left open close with it: Mono would finalize them after the display is gone
                if (Form != null && thread.IsAlive) Form.BeginInvoke((Action)(() => { foreach (var f in Form.controlFormList.Values.ToList()) f.Close(); Form.Close(); }));
                thread.Join(20000);
                Form1.instance = null;
            }
            finally { Monitor.Exit(OneAtATime); }
        }
    }

    // the program's members the tests reach by name, private ones too (a base type's field as well)
    static class Reflect
    {
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T F<T>(object o, string name)
        {
            var t = o.GetType();
            while (t.GetField(name, Any) == null) t = t.BaseType;
            return (T)t.GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] a) => o.GetType().GetMethod(name, Any).Invoke(o, a);
    }
}
