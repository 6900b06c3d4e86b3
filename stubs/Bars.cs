// Stands in for the DevExpress.XtraBars popup menu that XPing uses, built over ContextMenuStrip.
// No bars are drawn: the BarManager only holds its items and dock controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
    }

    public class BarItem
    {
        /// <summary>The menu entry that shows this item; it follows Caption and Enabled at once, even while open.</summary>
        internal readonly ToolStripMenuItem MenuItem = new ToolStripMenuItem();

        public BarItem()
        {
            MenuItem.Click += (sender, e) => ItemClick?.Invoke(this, new ItemClickEventArgs());
        }

        public string Caption
        {
            get { return MenuItem.Text; }
            set { MenuItem.Text = value; }
        }

        public int Id { get; set; }
        public string Name { get; set; }

        public bool Enabled
        {
            get { return MenuItem.Enabled; }
            set { MenuItem.Enabled = value; }
        }

        public event ItemClickEventHandler ItemClick;
    }

    public class BarButtonItem : BarItem
    {
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class BarDockControl : Control
    {
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        internal readonly ContextMenuStrip Menu = new ContextMenuStrip();

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void BeginInit() { }

        /// <summary>Fills the menu from the links, in order, with a separator before each that begins a group.</summary>
        public void EndInit()
        {
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                if (link.BeginGroup)
                {
                    Menu.Items.Add(new ToolStripSeparator());
                }
                Menu.Items.Add(link.Item.MenuItem);
            }
        }

        /// <summary>Opens the menu at a point on the screen.</summary>
        public void ShowPopup(Point point)
        {
            Menu.Show(point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
