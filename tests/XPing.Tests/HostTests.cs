/*
 * Each test drives the real window through App.Run, adds hosts by typing them into the box and
 * pressing Enter or the Ping button, and then reads the grid cells as displayed. The tests check
 * that a typed host is trimmed and lowercased, that the box is cleared and keeps the focus, and
 * that rows appear in the order they were added. They also check that an unresolvable host shows
 * only timeouts, and that blank or case-differing duplicate entries add no row.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace XPing.Tests
{
    public class HostTests
    {
        [Fact]
        public void AddedHostsShowTheirFiguresGrowing()
        {
            App.Run(form =>
            {
                App.Add(form, " LocalHost ");
                App.Add(form, "127.0.0.1", enter: false);
                TextEdit box = App.Field<TextEdit>(form, "tePing");
                Assert.Equal("", box.Text);
                Assert.True(box.Focused);
                // Waits until both rows exist and each has a total of at least three. The "
                // LocalHost " entry is looked up as "localhost", which shows that it was trimmed
                // and lowercased.
                App.WaitFor(() => App.Shown(form).Length == 2 && App.Total(App.Row(form, "localhost")) >= 3 && App.Total(App.Row(form, "127.0.0.1")) >= 3);
                foreach (string[] row in App.Shown(form))
                {
                    Assert.Equal("127.0.0.1", row[1]);
                    Assert.Matches("^(<1ms|[0-9]+ms)$", row[2]);
                    Assert.Equal("0ms", row[3]);
                    Assert.Matches("^0/[0-9]+$", row[4]);
                }
                Assert.Equal(new[] { "localhost", "127.0.0.1" }, App.Shown(form).Select(row => row[0]));
            });
        }

        [Fact]
        public void AnUnresolvableHostShowsItsTimeoutInRed()
        {
            App.Run(form =>
            {
                App.Add(form, "nohost.invalid");
                App.WaitFor(() => App.Row(form, "nohost.invalid") != null && App.Total(App.Row(form, "nohost.invalid")) >= 2);
                string[] row = App.Row(form, "nohost.invalid");
                Assert.Equal("-", row[1]);
                Assert.Equal("请求超时", row[2]);
                // The failed count equals the total, so every attempt timed out.
                Assert.Equal(row[4].Split('/')[1], row[4].Split('/')[0]);

                GridControl grid = App.Field<GridControl>(form, "gcPing");
                Color shown = Color.Empty;
                // This handler is added after the view's own, so it sees the final cell style.
                // Reading FormattedValue raises CellFormatting for that cell, so shown then holds
                // that cell's colour.
                grid.CellFormatting += (sender, e) => shown = e.CellStyle.ForeColor;
                Assert.Equal("请求超时", grid.Rows[0].Cells[2].FormattedValue);
                Assert.Equal(Color.Red, shown);
                Assert.Equal("-", grid.Rows[0].Cells[1].FormattedValue);
                Assert.NotEqual(Color.Red, shown);
            });
        }

        [Fact]
        public void EmptyAndDuplicateEntriesAddNothing()
        {
            App.Run(form =>
            {
                TextEdit box = App.Field<TextEdit>(form, "tePing");
                App.Add(form, "   ");
                Assert.Equal("", box.Text);
                Assert.True(box.Focused);
                App.Add(form, "localhost");
                App.Add(form, " LOCALHOST ", enter: false);
                Assert.Equal("", box.Text);
                // Rows reach the grid through a posted change, so this pause gives a wrongly added
                // duplicate time to appear before the rows are counted.
                App.Wait(300);
                Assert.Single(App.Shown(form));
            });
        }
    }
}
