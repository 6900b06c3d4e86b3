// Stands in for DevExpress.Data.RealTimeSource: the grid's data source. Its list may change on any thread;
// each change is carried to the grid on the thread that set DataSource (the UI thread), as a fresh copy of the rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;

namespace DevExpress.Data
{
    public class RealTimeSource : Component
    {
        private IBindingList list;
        private SynchronizationContext context;

        /// <summary>The rows as last handed over, read by the grid on the UI thread.</summary>
        internal IList Rows { get; private set; } = new object[0];

        internal event EventHandler Changed;

        public object DataSource
        {
            get { return list; }
            set
            {
                if (list != null) list.ListChanged -= List_ListChanged;
                list = value as IBindingList;
                context = SynchronizationContext.Current ?? new SynchronizationContext();
                if (list != null) list.ListChanged += List_ListChanged;
                List_ListChanged(this, null);
            }
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            context.Post(state =>
            {
                IBindingList current = list;
                Rows = current == null ? new object[0] : (IList)new ArrayList(current);
                Changed?.Invoke(this, EventArgs.Empty);
            }, null);
        }

        protected override void Dispose(bool disposing)
        {
            DataSource = null;
            Changed = null;
            base.Dispose(disposing);
        }
    }
}
