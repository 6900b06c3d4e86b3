/*
 * Pings a list of hosts once a second each and shows the live results in a grid. Clicking Ping, or
 * pressing Enter, adds a PingData row to collection and starts a thread-pool Timer. That timer's
 * StateValue carries the host text and its own Ping, and each tick sends one request and updates
 * that host's row while holding a lock on collection. A right-click menu pauses, resumes or
 * removes the clicked host, keyed by host text across tmTable, pingTable, website and webFlg.
 * Closing the form disposes the timers and Pings still held in the tables.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace XPing
{
    public partial class PingPanel : XtraForm
    {
        public PingPanel()
        {
            InitializeComponent();
        }

        #region -------字段-------

        /// <summary>
        /// Maps each host text to its Timer, which the menu handlers look up by url.
        /// </summary>
        private Hashtable tmTable = new Hashtable();
        private RealTimeSource realTimeSource = new RealTimeSource();
        /// <summary>
        /// Host texts already added, so each host gets only one row, one timer and one Ping.
        /// Without this check the Hashtable.Add calls in sbPing_Click would throw on a duplicate
        /// key.
        /// </summary>
        private List<string> website = new List<string>();
        /// <summary>
        /// The grid rows, one per host. Timer callbacks change them from pool threads, so OnTimer
        /// and the Remove handler lock it.
        /// </summary>
        private readonly BindingList<PingData> collection = new BindingList<PingData>();
        /// <summary>
        /// Holds only the state from the latest click. Each timer keeps its own reference, so
        /// replacing this field does not affect timers already running.
        /// </summary>
        private StateValue stateValue = new StateValue();
        /// <summary>
        /// Maps each host text to the Ping its timer sends with, disposed on remove and on close.
        /// </summary>
        private Hashtable pingTable = new Hashtable();

        #endregion


        #region -------窗体-------

        private void Ping_Load(object sender, EventArgs e)
        {
            // The grid is bound to realTimeSource, which wraps collection, rather than to
            // collection directly.
            gcPing.DataSource = realTimeSource;
            realTimeSource.DataSource = collection;
        }

        private void PingPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (realTimeSource != null)
            {
                // The source is unbound before it is disposed, and then the Pings and Timers left
                // in the tables are disposed.
                realTimeSource.DataSource = null;
                realTimeSource.Dispose();
            }
            foreach (DictionaryEntry item in pingTable)
            {
                (item.Value as Ping).Dispose();
            }
            
            foreach (DictionaryEntry item in tmTable)
            { 
                Timer t = item.Value as Timer;
                t.Dispose();
            }
        }

        #endregion

        #region -------按键-------

        private void sbPing_Click(object sender, EventArgs e)
        {
            // Input is normalized first, so " Example.COM " and "example.com" count as the same
            // host in the duplicate check below.
            tePing.Text = tePing.Text.Trim().ToLower();
            // An empty entry is ignored and focus goes back to the box.
            if (tePing.Text == "")
            {
                tePing.Focus();
                return;
            }
            // A host that is already being pinged is not added again; the box is cleared instead.
            if (website.Contains(tePing.Text))
            {
                tePing.Text = "";
                tePing.Focus();
                return;
            }
            website.Add(tePing.Text);
            SetPing(tePing.Text);
            stateValue = new StateValue();
            stateValue.pingtext = tePing.Text;
            stateValue.ping = new Ping();
            // A due time of 0 makes the first ping run at once, then every 1000 ms on a pool
            // thread, with stateValue passed to OnTimer.
            Timer t = new Timer(new TimerCallback(OnTimer), stateValue, 0, 1000);
            // Both tables use the same host text as website and the row, which is how the menu
            // handlers find them again.
            tmTable.Add(tePing.Text, t);
            pingTable.Add(tePing.Text, stateValue.ping);
            tePing.Text = "";
            tePing.Focus();
            
        }

        private void OnTimer(object obj)
        {
            PingReply reply = null;
            StateValue state = obj as StateValue;
            string host = state.pingtext;
            // A Ping sends one request at a time: a tick that comes while this host's last send
            // still runs is skipped.
            if (!Monitor.TryEnter(state))
            {
                return;
            }

            try
            {
                // The send can wait up to 1000 ms, the full timer period, so it can still be
                // running at the next tick; the TryEnter check above makes that tick skip.
                reply = state.ping.Send(host, 1000);
                // Any status other than Success counts as a failure in the row's err counter, the
                // same as an exception does.
                if (reply.Status == IPStatus.Success)
                {
                    lock (collection)
                    {
                        // Rows are matched by host text, and since duplicates are rejected on add,
                        // at most one row matches. ResetItem reports the change to the bound list
                        // so the grid shows the new values.
                        for (int i = 0; i < collection.Count; i++)
                        {
                            if (collection[i].website.Equals(host))
                            {
                                collection[i].Update(reply);
                                collection.ResetItem(i);
                            }
                        }
                    }
                }
                else
                {
                    lock (collection)
                    {
                        for (int i = 0; i < collection.Count; i++)
                        {
                            if (collection[i].website.Equals(host))
                            {
                                collection[i].UpdateErr();
                                collection.ResetItem(i);
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception from Send, such as a host name that does not resolve, is counted as
                // a failed request.
                lock (collection)
                {
                    for (int i = 0; i < collection.Count; i++)
                    {
                        if (collection[i].website.Equals(host))
                        {
                            collection[i].UpdateErr();
                            collection.ResetItem(i);
                        }
                    }
                }
            }
            // The catch above takes every exception, so the lock taken by TryEnter is released
            // after each send.
            Monitor.Exit(state);
        }


        /// <summary>
        /// Adds the row with its zeroed counters, and the timer started right after fills it in.
        /// </summary>
        public void SetPing(string website)
        {
            collection.Add(new PingData(website));
        }

        private void tePing_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the box acts like the Ping button. The handler ignores its arguments,
                // so null is passed.
                sbPing_Click(null, null);
            }
        }

        #endregion

        #region -------Grid-------

        private void gvPing_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Colors the time cell red when it shows the timeout text that UpdateErr writes.
            if (e.Column.FieldName == "ping")
            {
                string cellValue = this.gvPing.GetRowCellDisplayText(e.RowHandle, this.gvPing.Columns["ping"]);
                if (cellValue.Equals("请求超时"))
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        

        /// <summary>
        /// Host of the row that was last right-clicked. Continue, Stop and Remove all act on this
        /// host.
        /// </summary>
        private string url;
        private const int CONTINUE = 0;
        private const int STOP = 1;
        /// <summary>
        /// Maps host text to CONTINUE or STOP. A host with no entry has never been paused and
        /// counts as running.
        /// </summary>
        private Hashtable webFlg = new Hashtable();

        private void gvPing_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a right-click on a row with a non-negative handle opens the menu.
            if (e.Button == MouseButtons.Right && e.RowHandle >= 0)
            {
                pmKill.ShowPopup(Cursor.Position);
                url = gvPing.GetFocusedRowCellValue(gvPing.Columns["website"]).ToString();
                // Enables only the action that changes the state: a running host can be stopped,
                // and a stopped one can be continued.
                if (webFlg.Contains(url))
                {
                    if (Convert.ToInt16(webFlg[url]) == CONTINUE)
                    {
                        bbiContinue.Enabled = false;
                        bbiStop.Enabled = true;
                    }
                    else if (Convert.ToInt16(webFlg[url]) == STOP)
                    {
                        bbiContinue.Enabled = true;
                        bbiStop.Enabled = false;
                    }
                }
                else
                {
                    bbiContinue.Enabled = false;
                    bbiStop.Enabled = true;
                }
            }
        }

        private void bbiContinue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Timer t = tmTable[url] as Timer;
            // Restarts ticking at once with the same 1000 ms period.
            t.Change(0, 1000);
            webFlg[url] = CONTINUE;
        }

        private void bbiStop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Timer t = tmTable[url] as Timer;
            // An infinite due time stops the timer without disposing it, so Continue can restart it.
            t.Change(Timeout.Infinite, 1000);
            webFlg[url] = STOP;
        }

        private void bbiRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Timer t = tmTable[url] as Timer;
            // Every entry for the host is dropped, so the same host text can be added again later.
            // The row is removed under the collection lock so no timer callback is looping over it
            // at the same moment.
            t.Dispose();
            lock (collection)
            {
                collection.RemoveAt(gvPing.FocusedRowHandle);
            }
            tmTable.Remove(url);
            (pingTable[url] as Ping).Dispose();
            pingTable.Remove(url);
            website.Remove(url);
            webFlg.Remove(url);
        }

        #endregion

        private void sbTip_Click(object sender, EventArgs e)
        {
            Tip tip = new Tip();
            tip.ShowDialog();
        }

    }

    /// <summary>
    /// Per-host state passed to the timer callback. OnTimer also uses it as that host's lock
    /// object.
    /// </summary>
    public class StateValue
    {
        public StateValue() { }

        private string sPingtext;
        private Ping pping;

        public string pingtext
        {
            get { return sPingtext; }
            set { sPingtext = value; }
        }

        public Ping ping
        {
            get { return pping; }
            set { pping = value; }
        }
    }

    /// <summary>
    /// One grid row whose property names match the grid columns' FieldName values; all values are
    /// kept as strings.
    /// </summary>
    public class PingData
    {
        private string swebsite;
        private string sip;
        private string sping;
        private string savg;
        private string serr;
        private string savgTag;
        
        public PingData(string name)
        {
            website = name;
            // avgTag holds "sum|count" of successful round-trip times and err holds
            // "failures/total"; both are parsed and rewritten on each update.
            avgTag = "0|0";
            ip = "-";
            ping = "0";
            avg = "0";
            err = "0/0";
        }

        public string website
        {
            get { return swebsite; }
            private set { swebsite = value; }
        }

        public string ip
        {
            get { return sip; }
            private set { sip = value; }
        }

        public string ping
        {
            get { return sping; }
            private set { sping = value; }
        }

        public string avg
        {
            get { return savg; }
            private set { savg = value; }
        }

        public string err
        {
            get { return serr; }
            private set { serr = value; }
        }

        public string avgTag
        {
            get { return savgTag; }
            private set { savgTag = value; }
        }

        public void Update(PingReply reply)
        {
            ip = reply.Address.ToString();
            long time = reply.RoundtripTime;
            // A round-trip time of 0 is shown as "<1ms".
            if (time == 0)
            {
                ping = "<1ms";
            }
            else
            {
                ping = time.ToString() + "ms";
            }
            // For example, avgTag "30|2" and a 6 ms reply give "36|3" and avg "12". Integer
            // division drops any remainder, and the grid column appends "ms".
            string[] split = avgTag.Split('|');
            time = long.Parse(split[0]) + time;
            long idx = long.Parse(split[1]) + 1;
            avgTag = time.ToString() + "|" + idx.ToString();
            avg = (time / idx).ToString();
            // A success adds one to the total only, so "1/4" becomes "1/5".
            string[] split1 = err.Split('/');
            long count = long.Parse(split1[0]);
            long all = long.Parse(split1[1]) + 1;
            err = string.Format("{0}/{1}", count, all);
        }

        /// <summary>
        /// A failure sets the timeout text and adds one to both counts, so "1/4" becomes "2/5". ip,
        /// avg and avgTag keep their values from the last success.
        /// </summary>
        public void UpdateErr()
        {
            ping = "请求超时";
            string[] split = err.Split('/');
            long count = long.Parse(split[0]) + 1;
            long all = long.Parse(split[1]) + 1;
            err = string.Format("{0}/{1}", count, all);
        }
    }
}
