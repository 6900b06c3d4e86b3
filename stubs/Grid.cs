// Stands in for the DevExpress.XtraGrid grid that XPing uses, built over DataGridView in virtual mode:
// one row per item of the RealTimeSource, row handle = list index, visible columns in VisibleIndex order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private RealTimeSource source;

        public GridControl()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
        }

        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public new object DataSource
        {
            get { return source; }
            set
            {
                if (source != null) source.Changed -= Source_Changed;
                source = value as RealTimeSource;
                if (source != null) source.Changed += Source_Changed;
                Source_Changed(this, EventArgs.Empty);
            }
        }

        internal System.Collections.IList DataRows
        {
            get { return source == null ? new object[0] : source.Rows; }
        }

        private void Source_Changed(object sender, EventArgs e)
        {
            RowCount = DataRows.Count;
            Invalidate();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName]
        {
            get { return Find(column => column.FieldName == fieldName); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridViewAppearances
    {
        /// <summary>
        /// None of these appearances reaches the DataGridView, whereas DevExpress paints rows,
        /// headers and focus with them.
        /// </summary>
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        /// <summary>
        /// AllowFilter and AllowSort are only stored: EndInit makes each column NotSortable and
        /// offers no filter, unlike DevExpress, where both let the user sort and filter from the
        /// headers.
        /// </summary>
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel and the line settings are never applied, so no group panel appears even
        /// when true, though DevExpress shows one by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    public class GridView : BaseView
    {
        public GridControl GridControl { get; set; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowClickEventHandler RowClick;
        public event RowCellStyleEventHandler RowCellStyle;

        public int FocusedRowHandle
        {
            get { return GridControl.CurrentCellAddress.Y; }
        }

        /// <summary>Lays the grid out from the columns once the designer has set them.</summary>
        public override void EndInit()
        {
            foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                GridControl.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column.Name,
                    HeaderText = column.Caption,
                    Tag = column,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                });
            }
            GridControl.ReadOnly = OptionsBehavior.ReadOnly || !OptionsBehavior.Editable;
            GridControl.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            GridControl.RowHeadersVisible = OptionsView.ShowIndicator;
            GridControl.CellValueNeeded += (sender, e) => e.Value = GetRowCellDisplayText(e.RowIndex, ColumnAt(e.ColumnIndex));
            GridControl.CellFormatting += GridControl_CellFormatting;
            GridControl.CellMouseClick += GridControl_CellMouseClick;
        }

        private object GetRowCellValue(int rowHandle, GridColumn column)
        {
            System.Collections.IList rows = GridControl.DataRows;
            if (rowHandle < 0 || rowHandle >= rows.Count)
            {
                return null;
            }
            object row = rows[rowHandle];
            return TypeDescriptor.GetProperties(row)[column.FieldName].GetValue(row);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }

        private GridColumn ColumnAt(int index)
        {
            return (GridColumn)GridControl.Columns[index].Tag;
        }

        private void GridControl_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || RowCellStyle == null)
            {
                return;
            }
            RowCellStyleEventArgs args = new RowCellStyleEventArgs(e.RowIndex, ColumnAt(e.ColumnIndex));
            RowCellStyle(this, args);
            // Only a ForeColor set by a RowCellStyle handler reaches the cell; DevExpress also
            // applies the back color and font set there.
            if (!args.Appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = args.Appearance.ForeColor;
                e.CellStyle.SelectionForeColor = args.Appearance.ForeColor;
            }
        }

        private void GridControl_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            GridControl.CurrentCell = GridControl.Rows[e.RowIndex].Cells[0];
            RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
