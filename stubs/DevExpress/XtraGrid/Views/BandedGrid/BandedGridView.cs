// Stands in for DevExpress.XtraGrid.Views.BandedGrid (BandedGridView, GridBand, BandedGridColumn and
// their collections) of the DevExpress WinForms suite: a grid view whose columns are arranged in bands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A grid view showing its columns band by band, with the band captions over the column headers.</summary>
    public class BandedGridView : GridView
    {
        /// <summary>
        /// Arranges a grid view's columns in bands. Each GridBand keeps an ordered list of columns
        /// and of child bands, and each BandedGridColumn records its OwnerBand; the band
        /// collections' insert and remove hooks keep both sides in step. Every change to a band, to
        /// its columns or to the band order goes through OnBandsChanged, which rebuilds the
        /// visible-column list band by band, depth first, and lays the view out again. A saved
        /// layout adds a Bands element holding each band's order, visibility, width and columns. It
        /// is read back by band and column name, falling back to the field name.
        /// </summary>
        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        protected override GridOptionsView CreateOptionsView()
        {
            return new BandedGridOptionsView();
        }

        public new BandedGridOptionsView OptionsView { get { return (BandedGridOptionsView)base.OptionsView; } }

        protected override GridColumnCollection CreateColumnCollection()
        {
            return new BandedGridColumnCollection(this);
        }

        protected internal override GridColumn CreateColumn()
        {
            return new BandedGridColumn();
        }

        public new BandedGridColumnCollection Columns { get { return (BandedGridColumnCollection)base.Columns; } }

        public GridBandCollection Bands { get; private set; }

        /// <summary>The visible columns of the visible bands, band by band in the bands' column order.</summary>
        protected override List<GridColumn> ComputeVisibleColumns()
        {
            if (Bands == null) return new List<GridColumn>();
            // Visible columns form one flat row here: band after band, with a band's child bands
            // after its own columns, and RowIndex plays no part. DevExpress can stack a band's
            // columns on several rows.
            return Bands.Cast<GridBand>().SelectMany(b => b.VisibleColumnsDeep()).Cast<GridColumn>().ToList();
        }

        /// <summary>Shows or hides a column in its place in its band.</summary>
        internal override void SetColumnVisible(GridColumn column, bool visible)
        {
            column.RawVisibleIndex = visible ? 0 : -1;
            ResetVisibleColumns();
            OnColumnLayoutChanged();
        }

        internal override void MoveVisibleColumn(GridColumn column, int index)
        {
            var banded = column as BandedGridColumn;
            column.RawVisibleIndex = index < 0 ? -1 : 0;
            if (index >= 0 && banded != null && banded.OwnerBand != null)
            {
                var band = banded.OwnerBand;
                int first = VisibleColumnList.FindIndex(c => ((BandedGridColumn)c).OwnerBand == band);
                ResetVisibleColumns();
                var siblings = band.Columns.Cast<BandedGridColumn>().Where(c => c.Visible && c != banded).ToList();
                int position = first < 0 ? siblings.Count : Math.Max(0, Math.Min(index - first, siblings.Count));
                band.Columns.MoveTo(position < siblings.Count ? band.Columns.IndexOf(siblings[position]) : band.Columns.Count - 1, banded);
            }
            ResetVisibleColumns();
            OnColumnLayoutChanged();
        }

        internal void OnBandsChanged()
        {
            ResetVisibleColumns();
            OnColumnLayoutChanged();
        }

        internal override void OnColumnRemoved(GridColumn column)
        {
            var banded = column as BandedGridColumn;
            if (banded != null && banded.OwnerBand != null) banded.OwnerBand.Columns.Remove(banded);
            base.OnColumnRemoved(column);
        }

        /// <summary>Paints the captions of the bands in the upper half of the column headers.</summary>
        internal override void PaintColumnHeader(DataGridViewCellPaintingEventArgs e, GridColumn column)
        {
            // In this stub, band captions are painted inside each column's own header cell, in its
            // upper half, with the band area spanning that band's visible columns. DevExpress
            // instead draws bands in a separate band panel above the column headers.
            var banded = column as BandedGridColumn;
            if (!OptionsView.ShowBands || banded == null || banded.OwnerBand == null) return;
            var band = banded.OwnerBand;
            var cell = e.CellBounds;
            int bandHeight = cell.Height / 2;
            var columns = band.VisibleColumnsDeep().Select(c => GetColumnHeaderBounds(c)).Where(r => r.Width > 0).ToList();
            var bandBounds = new Rectangle(cell.X, cell.Y, cell.Width, bandHeight);
            if (columns.Count > 0)
            {
                int left = columns.Min(r => r.Left), right = columns.Max(r => r.Right);
                bandBounds = new Rectangle(left, cell.Y, right - left, bandHeight);
            }
            var grid = InnerGrid;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            var captionBounds = new Rectangle(cell.X + 2, cell.Y + bandHeight, cell.Width - 4, cell.Height - bandHeight);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, captionBounds,
                SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            var state = e.Graphics.Save();
            e.Graphics.SetClip(new Rectangle(cell.X, cell.Y, cell.Width, bandHeight));
            var back = grid.ColumnHeadersDefaultCellStyle.BackColor;
            using (var brush = new SolidBrush(back.IsEmpty ? SystemColors.Control : back))
                e.Graphics.FillRectangle(brush, cell.X, cell.Y, cell.Width, bandHeight);
            e.Graphics.DrawLine(SystemPens.ControlDark, cell.X, cell.Y + bandHeight - 1, cell.Right, cell.Y + bandHeight - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, bandBounds.Right - 1, cell.Y, bandBounds.Right - 1, cell.Y + bandHeight);
            TextRenderer.DrawText(e.Graphics, band.Caption ?? string.Empty, grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font, bandBounds,
                SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Graphics.Restore(state);
            e.Handled = true;
        }

        internal override void LayoutChanged()
        {
            base.LayoutChanged();
            var grid = InnerGrid;
            if (grid == null || IsLockUpdate) return;
            if (OptionsView.ShowBands && grid.ColumnHeadersVisible)
            {
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // The header row is doubled so the band strip and the column caption each get one
                // text line plus padding; a 13-pixel text height gives 2 * (13 + 8) = 42 pixels.
                grid.ColumnHeadersHeight = 2 * (TextRenderer.MeasureText("Wg", grid.Font).Height + 8);
            }
            else
            {
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
        }

        // ---- layout: the bands' order and visibility and the columns' bands ----

        internal override void WriteLayout(XmlWriter writer)
        {
            base.WriteLayout(writer);
            writer.WriteStartElement("Bands");
            foreach (GridBand band in Bands)
            {
                writer.WriteStartElement("Band");
                writer.WriteAttributeString("Name", band.Name ?? string.Empty);
                writer.WriteAttributeString("Visible", XmlConvert.ToString(band.Visible));
                writer.WriteAttributeString("Width", XmlConvert.ToString(band.Width));
                foreach (BandedGridColumn column in band.Columns)
                {
                    writer.WriteStartElement("Column");
                    writer.WriteAttributeString("Name", column.Name ?? string.Empty);
                    writer.WriteAttributeString("FieldName", column.FieldName);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        internal override void ReadLayout(XElement layout)
        {
            base.ReadLayout(layout);
            var bands = layout.Element("Bands");
            if (bands == null) return;
            int position = 0;
            foreach (var element in bands.Elements("Band"))
            {
                var band = Bands[(string)element.Attribute("Name")];
                if (band == null) continue;
                Bands.MoveTo(position++, band);
                band.Visible = (bool?)element.Attribute("Visible") ?? band.Visible;
                band.Width = (int?)element.Attribute("Width") ?? band.Width;
                int index = 0;
                foreach (var columnElement in element.Elements("Column"))
                {
                    var name = (string)columnElement.Attribute("Name");
                    var column = (!string.IsNullOrEmpty(name) ? ((GridColumnCollection)Columns).ColumnByName(name) : null) as BandedGridColumn
                        ?? Columns.ColumnByFieldName((string)columnElement.Attribute("FieldName"));
                    if (column == null) continue;
                    column.OwnerBand = band;
                    band.Columns.MoveTo(Math.Min(index++, band.Columns.Count - 1), column);
                }
            }
            OnBandsChanged();
        }
    }

    public class BandedGridOptionsView : GridOptionsView
    {
        private bool _showBands = true;

        public bool ShowBands { get { return _showBands; } set { Set(ref _showBands, value); } }
    }

    /// <summary>A column of a banded view; it is shown in its OwnerBand.</summary>
    public class BandedGridColumn : GridColumn
    {
        private GridBand _ownerBand;

        /// <summary>The band the column belongs to; setting it moves the column to the end of that band.</summary>
        public GridBand OwnerBand
        {
            get { return _ownerBand; }
            set
            {
                if (_ownerBand == value) return;
                if (_ownerBand != null) _ownerBand.Columns.Remove(this);
                if (value != null) value.Columns.Add(this);
                else _ownerBand = null;
            }
        }

        internal void SetOwnerBand(GridBand band)
        {
            _ownerBand = band;
        }

        /// <summary>The column's place among the visible columns of its band, -1 when hidden.</summary>
        public int ColVIndex
        {
            get
            {
                if (_ownerBand == null || !Visible) return -1;
                return _ownerBand.Columns.Cast<BandedGridColumn>().Where(c => c.Visible).ToList().IndexOf(this);
            }
        }

        /// <summary>
        /// This stub only stores RowIndex, whereas DevExpress uses it to place the column on a row
        /// within its band.
        /// </summary>
        public int RowIndex { get; set; }
    }

    /// <summary>The columns of a banded view.</summary>
    public class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(BandedGridView view) : base(view)
        {
        }

        public new BandedGridColumn this[int index] { get { return (BandedGridColumn)base[index]; } }

        public new BandedGridColumn this[string fieldName] { get { return (BandedGridColumn)base[fieldName]; } }

        public new BandedGridColumn ColumnByFieldName(string fieldName)
        {
            return (BandedGridColumn)base.ColumnByFieldName(fieldName);
        }

    }

    /// <summary>A band: a captioned group of columns.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridBand : Component
    {
        private bool _visible = true;
        private string _caption = string.Empty;
        private int _width = 75;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null, this);
        }

        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; Changed(); }
        }

        public string ToolTip { get; set; }

        public object Tag { get; set; }

        public int Width
        {
            get { return _width; }
            // Setting Width here only stores the value and lays nothing out again, whereas in
            // DevExpress a band's width drives the widths of its columns.
            set { _width = value; }
        }

        public int MinWidth { get; set; }

        public GridBandColumnCollection Columns { get; private set; }

        public GridBandCollection Children { get; private set; }

        /// <summary>The collection the band is in (the view's Bands or a parent's Children).</summary>
        internal GridBandCollection Collection { get; set; }

        public BandedGridView View { get { return Collection == null ? null : Collection.View; } }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                Changed();
            }
        }

        /// <summary>The band's place among the visible bands of its collection, -1 when hidden.</summary>
        public int VisibleIndex
        {
            get
            {
                if (!_visible || Collection == null) return _visible ? 0 : -1;
                return Collection.Cast<GridBand>().Where(b => b.Visible).ToList().IndexOf(this);
            }
            set
            {
                if (value < 0)
                {
                    Visible = false;
                    return;
                }
                _visible = true;
                if (Collection != null)
                {
                    var visible = Collection.Cast<GridBand>().Where(b => b.Visible && b != this).ToList();
                    Collection.MoveTo(value < visible.Count ? Collection.IndexOf(visible[value]) : Collection.Count - 1, this);
                }
                Changed();
            }
        }

        /// <summary>The band's position in its collection.</summary>
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        internal IEnumerable<BandedGridColumn> VisibleColumnsDeep()
        {
            if (!_visible) return Enumerable.Empty<BandedGridColumn>();
            return Columns.Cast<BandedGridColumn>().Where(c => c.Visible)
                .Concat(Children.Cast<GridBand>().SelectMany(b => b.VisibleColumnsDeep()));
        }

        internal void Changed()
        {
            var view = View;
            if (view != null) view.OnBandsChanged();
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>The bands of a view (or the child bands of a band).</summary>
    public class GridBandCollection : CollectionBase
    {
        private readonly BandedGridView _view;
        private readonly GridBand _parent;

        public GridBandCollection(BandedGridView view) : this(view, null)
        {
        }

        internal GridBandCollection(BandedGridView view, GridBand parent)
        {
            _view = view;
            _parent = parent;
        }

        public BandedGridView View { get { return _view ?? (_parent == null ? null : _parent.View); } }

        public GridBand this[int index] { get { return (GridBand)List[index]; } }

        /// <summary>The band with the given name (or caption), searched in child bands too; null if none.</summary>
        public GridBand this[string name]
        {
            get
            {
                var all = All().ToList();
                return all.FirstOrDefault(b => b.Name == name) ?? all.FirstOrDefault(b => b.Caption == name);
            }
        }

        private IEnumerable<GridBand> All()
        {
            foreach (GridBand band in InnerList)
            {
                yield return band;
                foreach (var child in band.Children.All()) yield return child;
            }
        }

        public int Add(GridBand band)
        {
            return List.Add(band);
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (var band in bands) Add(band);
        }

        public int IndexOf(GridBand band)
        {
            return List.IndexOf(band);
        }

        /// <summary>Moves a band of the collection to a position.</summary>
        public void MoveTo(int newIndex, GridBand band)
        {
            int old = InnerList.IndexOf(band);
            if (old < 0) return;
            InnerList.RemoveAt(old);
            InnerList.Insert(Math.Max(0, Math.Min(newIndex, InnerList.Count)), band);
            Changed();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var band = (GridBand)value;
            band.Collection = this;
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var band = (GridBand)value;
            band.Collection = null;
            Changed();
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Changed()
        {
            var view = View;
            if (view != null) view.OnBandsChanged();
        }
    }

    /// <summary>The columns of a band, in the order the band shows them.</summary>
    public class GridBandColumnCollection : CollectionBase
    {
        private readonly GridBand _band;

        public GridBandColumnCollection(GridBand band)
        {
            _band = band;
        }

        public GridBand Band { get { return _band; } }

        public BandedGridColumn this[int index] { get { return (BandedGridColumn)List[index]; } }

        public int VisibleColumnCount { get { return InnerList.Cast<BandedGridColumn>().Count(c => c.Visible); } }

        public void Add(BandedGridColumn column)
        {
            if (column == null || List.Contains(column)) return;
            if (column.OwnerBand != null && column.OwnerBand != _band) column.OwnerBand.Columns.Remove(column);
            List.Add(column);
        }

        public void Remove(BandedGridColumn column)
        {
            if (List.Contains(column)) List.Remove(column);
        }

        public int IndexOf(BandedGridColumn column)
        {
            return List.IndexOf(column);
        }

        /// <summary>Moves a column of the band to a position.</summary>
        public void MoveTo(int newIndex, BandedGridColumn column)
        {
            int old = InnerList.IndexOf(column);
            if (old < 0) return;
            InnerList.RemoveAt(old);
            InnerList.Insert(Math.Max(0, Math.Min(newIndex, InnerList.Count)), column);
            _band.Changed();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((BandedGridColumn)value).SetOwnerBand(_band);
            _band.Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var column = (BandedGridColumn)value;
            if (column.OwnerBand == _band) column.SetOwnerBand(null);
            _band.Changed();
        }

        protected override void OnClear()
        {
            foreach (BandedGridColumn column in InnerList) column.SetOwnerBand(null);
        }

        protected override void OnClearComplete()
        {
            _band.Changed();
        }
    }
}
