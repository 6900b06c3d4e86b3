namespace XPing
{
    partial class PingPanel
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PingPanel));
            this.sbPing = new DevExpress.XtraEditors.SimpleButton();
            this.tePing = new DevExpress.XtraEditors.TextEdit();
            this.sbTip = new DevExpress.XtraEditors.SimpleButton();
            this.gcPing = new DevExpress.XtraGrid.GridControl();
            this.gvPing = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcWebsite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPingValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAvg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcErr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAvgTag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pmKill = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiContinue = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStop = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRemove = new DevExpress.XtraBars.BarButtonItem();
            this.bmKill = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.tePing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmKill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmKill)).BeginInit();
            this.SuspendLayout();
            // 
            // sbPing
            // 
            this.sbPing.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.sbPing.Appearance.Options.UseFont = true;
            this.sbPing.Location = new System.Drawing.Point(600, 10);
            this.sbPing.Name = "sbPing";
            this.sbPing.Size = new System.Drawing.Size(88, 26);
            this.sbPing.TabIndex = 3;
            this.sbPing.Text = "Ping";
            this.sbPing.Click += new System.EventHandler(this.sbPing_Click);
            // 
            // tePing
            // 
            this.tePing.Location = new System.Drawing.Point(14, 12);
            this.tePing.Name = "tePing";
            this.tePing.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tePing.Properties.Appearance.Options.UseFont = true;
            this.tePing.Size = new System.Drawing.Size(565, 24);
            this.tePing.TabIndex = 2;
            this.tePing.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tePing_KeyUp);
            // 
            // sbTip
            // 
            this.sbTip.Location = new System.Drawing.Point(581, 11);
            this.sbTip.Name = "sbTip";
            this.sbTip.Size = new System.Drawing.Size(17, 26);
            this.sbTip.TabIndex = 5;
            this.sbTip.Text = "?";
            this.sbTip.Click += new System.EventHandler(this.sbTip_Click);
            // 
            // gcPing
            // 
            this.gcPing.Location = new System.Drawing.Point(14, 48);
            this.gcPing.MainView = this.gvPing;
            this.gcPing.Name = "gcPing";
            this.gcPing.Size = new System.Drawing.Size(676, 382);
            this.gcPing.TabIndex = 4;
            this.gcPing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPing});
            // 
            // gvPing
            // 
            this.gvPing.Appearance.DetailTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.DetailTip.Options.UseFont = true;
            this.gvPing.Appearance.FocusedCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.FocusedCell.Options.UseFont = true;
            this.gvPing.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.FocusedRow.Options.UseFont = true;
            this.gvPing.Appearance.FooterPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.FooterPanel.Options.UseFont = true;
            this.gvPing.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvPing.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.Row.Options.UseFont = true;
            this.gvPing.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.SelectedRow.Options.UseFont = true;
            this.gvPing.Appearance.TopNewRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.TopNewRow.Options.UseFont = true;
            this.gvPing.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvPing.Appearance.ViewCaption.Options.UseFont = true;
            this.gvPing.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcWebsite,
            this.gcIP,
            this.gcPingValue,
            this.gcAvg,
            this.gcErr,
            this.gcAvgTag});
            this.gvPing.GridControl = this.gcPing;
            this.gvPing.Name = "gvPing";
            this.gvPing.OptionsBehavior.Editable = false;
            this.gvPing.OptionsBehavior.ReadOnly = true;
            this.gvPing.OptionsCustomization.AllowColumnMoving = false;
            this.gvPing.OptionsCustomization.AllowFilter = false;
            this.gvPing.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvPing.OptionsCustomization.AllowSort = false;
            this.gvPing.OptionsView.ShowGroupPanel = false;
            this.gvPing.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPing.OptionsView.ShowIndicator = false;
            this.gvPing.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvPing.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPing_RowClick);
            this.gvPing.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvPing_RowCellStyle);
            // 
            // gcWebsite
            // 
            this.gcWebsite.Caption = "域名";
            this.gcWebsite.FieldName = "website";
            this.gcWebsite.Name = "gcWebsite";
            this.gcWebsite.Visible = true;
            this.gcWebsite.VisibleIndex = 0;
            // 
            // gcIP
            // 
            this.gcIP.Caption = "IP";
            this.gcIP.FieldName = "ip";
            this.gcIP.Name = "gcIP";
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 1;
            // 
            // gcPingValue
            // 
            this.gcPingValue.Caption = "时间";
            this.gcPingValue.FieldName = "ping";
            this.gcPingValue.Name = "gcPingValue";
            this.gcPingValue.Visible = true;
            this.gcPingValue.VisibleIndex = 2;
            // 
            // gcAvg
            // 
            this.gcAvg.Caption = "平均时间";
            this.gcAvg.DisplayFormat.FormatString = "{0}ms";
            this.gcAvg.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcAvg.FieldName = "avg";
            this.gcAvg.Name = "gcAvg";
            this.gcAvg.Visible = true;
            this.gcAvg.VisibleIndex = 3;
            // 
            // gcErr
            // 
            this.gcErr.Caption = "错误率";
            this.gcErr.FieldName = "err";
            this.gcErr.Name = "gcErr";
            this.gcErr.Visible = true;
            this.gcErr.VisibleIndex = 4;
            // 
            // gcAvgTag
            // 
            this.gcAvgTag.Caption = "gcTag";
            this.gcAvgTag.FieldName = "avgTag";
            this.gcAvgTag.Name = "gcAvgTag";
            // 
            // pmKill
            // 
            this.pmKill.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiContinue),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemove, true)});
            this.pmKill.Manager = this.bmKill;
            this.pmKill.Name = "pmKill";
            // 
            // bbiContinue
            // 
            this.bbiContinue.Caption = "继续";
            this.bbiContinue.Id = 0;
            this.bbiContinue.Name = "bbiContinue";
            this.bbiContinue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiContinue_ItemClick);
            // 
            // bbiStop
            // 
            this.bbiStop.Caption = "停止";
            this.bbiStop.Id = 1;
            this.bbiStop.Name = "bbiStop";
            this.bbiStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiStop_ItemClick);
            // 
            // bbiRemove
            // 
            this.bbiRemove.Caption = "移除";
            this.bbiRemove.Id = 2;
            this.bbiRemove.Name = "bbiRemove";
            this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRemove_ItemClick);
            // 
            // bmKill
            // 
            this.bmKill.DockControls.Add(this.barDockControlTop);
            this.bmKill.DockControls.Add(this.barDockControlBottom);
            this.bmKill.DockControls.Add(this.barDockControlLeft);
            this.bmKill.DockControls.Add(this.barDockControlRight);
            this.bmKill.Form = this;
            this.bmKill.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiContinue,
            this.bbiStop,
            this.bbiRemove});
            this.bmKill.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(701, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 442);
            this.barDockControlBottom.Size = new System.Drawing.Size(701, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 442);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(701, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 442);
            // 
            // PingPanel
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 442);
            this.Controls.Add(this.gcPing);
            this.Controls.Add(this.sbPing);
            this.Controls.Add(this.tePing);
            this.Controls.Add(this.sbTip);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "PingPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ping工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PingPanel_FormClosing);
            this.Load += new System.EventHandler(this.Ping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tePing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmKill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmKill)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbPing;
        private DevExpress.XtraEditors.TextEdit tePing;
        private DevExpress.XtraEditors.SimpleButton sbTip;
        private DevExpress.XtraGrid.GridControl gcPing;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPing;
        private DevExpress.XtraGrid.Columns.GridColumn gcWebsite;
        private DevExpress.XtraGrid.Columns.GridColumn gcIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcPingValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcAvg;
        private DevExpress.XtraGrid.Columns.GridColumn gcErr;
        private DevExpress.XtraGrid.Columns.GridColumn gcAvgTag;
        private DevExpress.XtraBars.PopupMenu pmKill;
        private DevExpress.XtraBars.BarManager bmKill;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbiContinue;
        private DevExpress.XtraBars.BarButtonItem bbiStop;
        private DevExpress.XtraBars.BarButtonItem bbiRemove;
    }
}
