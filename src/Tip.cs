/*
 * Fixed-size dialog, centered on its parent, holding one docked hint label.
 */
using DevExpress.XtraEditors;

namespace XPing
{
    /// <summary>
    /// 使用提示
    /// </summary>
    public partial class Tip : XtraForm
    {
        public Tip()
        {
            InitializeComponent();
        }
    }
}
