/*
 * Starts the app by setting up WinForms rendering, DevExpress skins and a default font. It then
 * applies the skin named in the config file through PanelData, or the dark style when none is set.
 * A named mutex lets only the first process open PingPanel; a later one finds the running window
 * by its title and brings it forward.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Utils;
using System.Drawing;

namespace XPing
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BonusSkins.Register();
            AppearanceObject.DefaultFont = new Font("微软雅黑", 9);
            SkinManager.EnableFormSkins();
            //设置默认Skin，配置文件中指定的优先
            string skinName = PanelData.GetInstance().GetSkinName();
            UserLookAndFeel.Default.SetSkinStyle(skinName == "" ? "DevExpress Dark Style" : skinName);
            
            bool ret;
            // ret is true only when this call created the mutex, meaning no other process holds
            // it.
            using (Mutex m = new Mutex(false, "PingMg", out ret)) 
            {
                if (ret) 
                {
                    Application.Run(new PingPanel());
                } 
                else 
                {
                    // This title must match the Text set in the form's designer code, or the
                    // running window is not found.
                    IntPtr hWnd = NativeMethods.FindWindow(null, "Ping工具");
                    NativeMethods.ShowWindow(hWnd, 5);
                    NativeMethods.SetForegroundWindow(hWnd);
                    m.Dispose();
                }
            }
        }
    }
}
