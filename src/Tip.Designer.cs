namespace XPing
{
    partial class Tip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTip
            // 
            this.lbTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbTip.Name = "lbTip";
            this.lbTip.Padding = new System.Windows.Forms.Padding(12);
            this.lbTip.TabIndex = 0;
            this.lbTip.Text = "输入域名或IP，按回车或点击Ping开始。\r\n右键点击一行可停止、继续或移除。";
            // 
            // Tip
            // 
            this.ClientSize = new System.Drawing.Size(320, 90);
            this.Controls.Add(this.lbTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTip;
    }
}
