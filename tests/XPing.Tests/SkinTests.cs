/*
 * Each test writes an appSettings file of add entries beside the executable. It then either starts
 * the app and reads the default skin name, or calls PanelData.GetSkinName by reflection. The file
 * is deleted in finally, so later tests start with no config.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Xunit;

namespace XPing.Tests
{
    /// <summary>
    /// PanelData reads NSecMgr.exe.Config beside the running executable: under dotnet test, the test host.
    /// </summary>
    public class SkinTests
    {
        private static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "NSecMgr.exe.Config");

        private static void WriteConfig(params string[] entries)
        {
            // Each entry is split at '='; for example, "SkinName=Blue" becomes <add key="SkinName"
            // value="Blue"/>.
            File.WriteAllText(ConfigPath, "<configuration><appSettings>"
                + string.Concat(entries.Select(entry => entry.Split('=')).Select(kv => string.Format("<add key=\"{0}\" value=\"{1}\"/>", kv[0], kv[1])))
                + "</appSettings></configuration>");
        }

        private static string ReadSkinName()
        {
            Type type = typeof(PingPanel).Assembly.GetType("XPing.PanelData");
            // Passing true lets Activator use PanelData's non-public constructor.
            return (string)type.GetMethod("GetSkinName").Invoke(Activator.CreateInstance(type, true), null);
        }

        [Fact]
        public void StartSelectsTheSkinNamedInTheConfig()
        {
            try
            {
                WriteConfig("SkinName=Office 2019 Colorful");
                // App.Run clears PanelData's cached instance first, so the start reads the file
                // just written.
                App.Run(form => { });
                Assert.Equal("Office 2019 Colorful", UserLookAndFeel.Default.SkinName);
            }
            finally
            {
                File.Delete(ConfigPath);
            }
        }

        [Fact]
        public void TheLaterSkinEntryWinsAndNoFileGivesNoName()
        {
            try
            {
                WriteConfig("SkinName=Blue", "SkinName=Black", "Other=Lilian");
                // With two SkinName entries, the later one is returned, and the unrelated key is
                // ignored.
                Assert.Equal("Black", ReadSkinName());
            }
            finally
            {
                File.Delete(ConfigPath);
            }
            // With the file deleted, the name comes back as an empty string, not null.
            Assert.Equal("", ReadSkinName());
        }
    }
}
