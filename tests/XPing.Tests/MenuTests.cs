/*
 * Right-clicks are simulated by invoking the grid's protected mouse handlers. Whether the popup
 * opened is read from the stub PopupMenu's inner ContextMenuStrip. One test checks that only a
 * right-click on a data row opens the menu, and that the menu selects that row. It also checks
 * that Stop freezes only that host's total and that the enabled entries follow the row's state.
 * Continue resumes the host, and Remove drops its row while the others keep pinging. The other
 * test checks that closing the window detaches the data source and that the figures stop changing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using Xunit;

namespace XPing.Tests
{
    public class MenuTests
    {
        /// <summary>Right-clicks the grid at a point, as the mouse does, and gives the menu if it opened.</summary>
        private static ContextMenuStrip RightClick(PingPanel form, Point point)
        {
            GridControl grid = App.Field<GridControl>(form, "gcPing");
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                // Calls down, up and click in that order, as a real click does, so that each grid
                // event tied to them fires as it would.
                typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            }
            Application.DoEvents();
            ContextMenuStrip menu = App.Field<ContextMenuStrip>(App.Field<PopupMenu>(form, "pmKill"), "Menu");
            // A null result means no menu opened, which is how clicks on the header or on empty
            // space are asserted.
            return menu.Visible ? menu : null;
        }

        private static ContextMenuStrip RightClickRow(PingPanel form, string host)
        {
            GridControl grid = App.Field<GridControl>(form, "gcPing");
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].FormattedValue == host).Index;
            // Aims 5 pixels inside the row's second cell, so the click lands on the row rather
            // than on a border.
            Rectangle cell = grid.GetCellDisplayRectangle(1, row, false);
            return RightClick(form, new Point(cell.X + 5, cell.Y + 5));
        }

        private static string Entries(ContextMenuStrip menu)
        {
            // For example, "继续,停止+,-,移除+" means the first entry is disabled, the second is
            // enabled, a separator follows, and the last entry is enabled.
            return string.Join(",", menu.Items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "-" : i.Text + (i.Enabled ? "+" : "")));
        }

        private static void Choose(ContextMenuStrip menu, string entry)
        {
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
            // Closing the menu explicitly leaves it hidden, so the next RightClick can tell from
            // Visible whether it opened again.
            menu.Close();
        }

        private static int Total(PingPanel form, string host)
        {
            return App.Total(App.Row(form, host));
        }

        [Fact]
        public void StopContinueAndRemoveActOnTheClickedHost()
        {
            App.Run(form =>
            {
                GridControl grid = App.Field<GridControl>(form, "gcPing");
                App.Add(form, "localhost");
                App.Add(form, "127.0.0.1");
                App.WaitFor(() => App.Shown(form).Length == 2);

                Rectangle header = grid.GetCellDisplayRectangle(0, -1, false);
                Assert.Null(RightClick(form, new Point(header.X + 5, header.Y + 5)));
                Assert.Null(RightClick(form, new Point(grid.Width - 10, grid.Height - 10)));

                ContextMenuStrip menu = RightClickRow(form, "127.0.0.1");
                Assert.Equal("继续,停止+,-,移除+", Entries(menu));
                Assert.Equal("127.0.0.1", grid.CurrentRow.Cells[0].FormattedValue);
                Choose(menu, "停止");
                // Lets any reply already under way reach the grid before the total is taken as the
                // stopped figure.
                App.Wait(1200);
                int stopped = Total(form, "127.0.0.1");
                int other = Total(form, "localhost");
                // Over the next 2.2 seconds, the stopped host's total must not move while the
                // other host's total grows.
                App.Wait(2200);
                Assert.Equal(stopped, Total(form, "127.0.0.1"));
                Assert.True(Total(form, "localhost") > other);

                // The menu's enabled entries follow the clicked row: localhost is still running,
                // so Stop is enabled for it while Continue is enabled for the stopped host.
                Assert.Equal("继续,停止+,-,移除+", Entries(RightClickRow(form, "localhost")));
                menu = RightClickRow(form, "127.0.0.1");
                Assert.Equal("继续+,停止,-,移除+", Entries(menu));
                Choose(menu, "继续");
                App.WaitFor(() => Total(form, "127.0.0.1") > stopped);
                Assert.Equal("继续,停止+,-,移除+", Entries(RightClickRow(form, "127.0.0.1")));

                Choose(RightClickRow(form, "localhost"), "移除");
                App.WaitFor(() => App.Shown(form).Length == 1);
                Assert.Null(App.Row(form, "localhost"));
                other = Total(form, "127.0.0.1");
                App.WaitFor(() => Total(form, "127.0.0.1") > other);

                // A removed host can be entered again and gets a row that starts counting.
                App.Add(form, "localhost");
                App.WaitFor(() => App.Row(form, "localhost") != null && Total(form, "localhost") >= 1);
            });
        }

        [Fact]
        public void ClosingWhilePingingStopsEveryTimer()
        {
            BindingList<PingData> rows = null;
            RealTimeSource source = null;
            App.Run(form =>
            {
                rows = App.Field<BindingList<PingData>>(form, "collection");
                source = App.Field<RealTimeSource>(form, "realTimeSource");
                App.Add(form, "localhost");
                App.Add(form, "nohost.invalid");
                // Waits until each row has at least one result, so both hosts are mid-ping when
                // the window closes.
                App.WaitFor(() => rows.All(r => r.err != "0/0"));
            });
            // Once the window has closed, the source no longer holds the list.
            Assert.Null(source.DataSource);
            string[] before = rows.Select(r => r.err).ToArray();
            App.Wait(2200);
            // Unchanged error figures over 2.2 seconds mean no timer still writes to the rows.
            Assert.Equal(before, rows.Select(r => r.err).ToArray());
        }
    }
}
