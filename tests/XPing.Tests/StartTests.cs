/*
 * Exercises the ping window through App.Run, which hands the form to a callback. Values read
 * inside the callback are copied into locals and asserted after Run returns, together with state
 * left behind such as open forms and the global skin.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;

namespace XPing.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensThePingWindowWithItsGrid()
        {
            // Captured outside the callback so the header list is compared only after App.Run has
            // returned.
            string[] headers = null;
            App.Run(form =>
            {
                Assert.Equal("Ping工具", form.Text);
                Assert.True(form.Visible);
                Assert.Equal("Ping", App.Field<SimpleButton>(form, "sbPing").Text);
                Assert.True(App.Field<TextEdit>(form, "tePing").Visible);
                // Hidden columns are dropped, so the expected list holds only the five visible
                // headers, in collection order.
                headers = App.Field<GridControl>(form, "gcPing").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
            });
            Assert.Equal(new[] { "域名", "IP", "时间", "平均时间", "错误率" }, headers);
            // Once Run returns, no PingPanel form may still be open.
            Assert.Empty(Application.OpenForms.OfType<PingPanel>());
            Assert.Equal("DevExpress Dark Style", UserLookAndFeel.Default.SkinName);
        }

        [Fact]
        public void TipButtonOpensTheTipDialog()
        {
            string title = null;
            App.Run(form =>
            {
                // Polls every 200 ms on the UI thread, and is started before the click so it is
                // already running when the dialog appears.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (sender, e) =>
                {
                    Form tip = Application.OpenForms.OfType<Tip>().FirstOrDefault();
                    if (tip != null)
                    {
                        // Stopped on the first tick that finds a Tip form, so the title is read
                        // only once.
                        closer.Stop();
                        title = tip.Text;
                        tip.Close();
                    }
                };
                closer.Start();
                App.Field<SimpleButton>(form, "sbTip").PerformClick();
                closer.Dispose();
            });
            Assert.Equal("提示", title);
        }
    }
}
