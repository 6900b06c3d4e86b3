using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XPing.Tests
{
    /// <summary>
    /// Starts XPing through its entry point, as a fresh process would, and runs a job on its window
    /// from inside the message loop; the window is closed afterwards.
    /// </summary>
    static class App
    {
        public static void Run(Action<PingPanel> job)
        {
            Exception failure = null;
            ThreadExceptionEventHandler onError = (sender, e) => failure = failure ?? e.Exception;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                PingPanel form = Application.OpenForms.OfType<PingPanel>().First();
                try
                {
                    job(form);
                    form.Close();
                }
                catch (Exception ex)
                {
                    failure = ex;
                    form.Dispose();
                }
            };
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            typeof(PingPanel).Assembly.GetType("XPing.PanelData").GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Application.ThreadException += onError;
            // The timers update the rows on pool threads: the grid must be touched on its own thread only.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                timer.Start();
                typeof(PingPanel).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                Application.ThreadException -= onError;
                SynchronizationContext.SetSynchronizationContext(context);
                timer.Dispose();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>Lets the window work until the condition holds, for at most ten seconds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "timed out");
        }

        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Types a host into the box and sends it with Enter, or with the Ping button.</summary>
        public static void Add(PingPanel form, string host, bool enter = true)
        {
            TextEdit box = Field<TextEdit>(form, "tePing");
            box.Text = host;
            if (enter)
            {
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            }
            else
            {
                Field<SimpleButton>(form, "sbPing").PerformClick();
            }
        }

        /// <summary>The grid's rows as shown: one array of cell texts a row.</summary>
        public static string[][] Shown(PingPanel form)
        {
            Application.DoEvents();
            GridControl grid = Field<GridControl>(form, "gcPing");
            return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.FormattedValue).ToArray()).ToArray();
        }

        /// <summary>The total of a row's 错误率 "failed/total".</summary>
        public static int Total(string[] row)
        {
            return int.Parse(row[4].Split('/')[1]);
        }

        public static string[] Row(PingPanel form, string host)
        {
            return Shown(form).FirstOrDefault(row => row[0] == host);
        }
    }
}
