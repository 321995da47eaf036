// Stands in for DevExpress.XtraGrid.Views.Base.BaseView of the DevExpress WinForms suite.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using Microsoft.Win32;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a grid control's data; the grid's MainView is the one on screen.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        /// <summary>
        /// Ties a view to a GridControl, whose OnViewAdded and OnViewRemoved hear of every change
        /// of GridControl. Nested BeginInit and BeginUpdate calls are counted, so LayoutChanged
        /// runs only when the last EndInit or EndUpdate closes. Layouts are saved as a Layout
        /// element carrying OptionsLayout.LayoutVersion around the subclass's WriteLayout output.
        /// They go to a stream, a file or a string value under HKEY_CURRENT_USER. Restoring reads
        /// inside an update block and raises LayoutUpgrade when the stored version differs.
        /// </summary>
        private GridControl _gridControl;
        private int _initCount;
        private int _updateCount;

        protected BaseView()
        {
            OptionsLayout = new OptionsLayoutGrid();
        }

        public string Name { get; set; }

        public object Tag { get; set; }

        /// <summary>The grid control showing this view.</summary>
        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                var old = _gridControl;
                _gridControl = value;
                if (old != null) old.OnViewRemoved(this);
                if (value != null) value.OnViewAdded(this);
            }
        }

        public OptionsLayoutGrid OptionsLayout { get; private set; }

        /// <summary>The list the view shows: the grid's data source, or the list a list source (a DataTable) gives.</summary>
        public object DataSource { get { return _gridControl == null ? null : _gridControl.DataSource is System.Collections.IList || _gridControl.DataSource == null ? _gridControl.DataSource : ListBindingHelper.GetList(_gridControl.DataSource, _gridControl.DataMember); } }

        /// <summary>Empties the view: the grid control is left with no data source.</summary>
        public void ClearDocument()
        {
            if (_gridControl != null) _gridControl.DataSource = null;
        }

        internal bool IsInitializing { get { return _initCount > 0; } }

        protected bool IsLockUpdate { get { return _updateCount > 0 || _initCount > 0; } }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event LayoutUpgradeEventHandler LayoutUpgrade;
        /// <summary>Raised when the user changes the columns' layout (widths, order, sort, visibility).</summary>
        public event EventHandler Layout;
        public event EventHandler DataSourceChanged;

        public virtual void BeginInit()
        {
            _initCount++;
        }

        public virtual void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0) OnEndInit();
        }

        protected virtual void OnEndInit()
        {
            LayoutChanged();
        }

        public virtual void BeginUpdate()
        {
            _updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0) LayoutChanged();
        }

        /// <summary>Stops data processing until EndDataUpdate.</summary>
        public virtual void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public virtual void EndDataUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) RefreshData();
        }

        internal void OnLayout() => Layout?.Invoke(this, EventArgs.Empty);

        /// <summary>Rebuilds what the view shows from its settings.</summary>
        internal virtual void LayoutChanged()
        {
        }

        /// <summary>Reads the rows again from the data source.</summary>
        public virtual void RefreshData()
        {
        }

        public virtual void Invalidate()
        {
            if (_gridControl != null) _gridControl.Invalidate(true);
        }

        public virtual bool Focus()
        {
            return _gridControl != null && _gridControl.FocusView(this);
        }

        internal abstract void OnDataSourceChanged();

        internal virtual void OnAttached()
        {
        }

        internal virtual void OnDetached()
        {
        }

        protected internal void RaiseDataSourceChanged()
        {
            var handler = DataSourceChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected internal virtual void RaiseKeyDown(KeyEventArgs e) { var h = KeyDown; if (h != null) h(this, e); }
        protected internal virtual void RaiseKeyUp(KeyEventArgs e) { var h = KeyUp; if (h != null) h(this, e); }
        protected internal virtual void RaiseKeyPress(KeyPressEventArgs e) { var h = KeyPress; if (h != null) h(this, e); }
        protected internal virtual void RaiseMouseDown(MouseEventArgs e) { var h = MouseDown; if (h != null) h(this, e); }
        protected internal virtual void RaiseMouseUp(MouseEventArgs e) { var h = MouseUp; if (h != null) h(this, e); }
        protected internal virtual void RaiseMouseMove(MouseEventArgs e) { var h = MouseMove; if (h != null) h(this, e); }
        protected internal virtual void RaiseClick(EventArgs e) { var h = Click; if (h != null) h(this, e); }
        protected internal virtual void RaiseDoubleClick(EventArgs e) { var h = DoubleClick; if (h != null) h(this, e); }

        // Layout persistence: the view's state as XML (see ColumnView), kept in a file, a stream or the registry.

        internal abstract void WriteLayout(System.Xml.XmlWriter writer);

        internal abstract void ReadLayout(System.Xml.Linq.XElement layout);

        /// <summary>
        /// The XML here is this stub's own format, not the XtraSerializer document DevExpress
        /// writes, so a layout saved by one does not load in the other.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var settings = new System.Xml.XmlWriterSettings { Indent = true, CloseOutput = false };
            using (var writer = System.Xml.XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("Layout");
                writer.WriteAttributeString("Version", OptionsLayout.LayoutVersion ?? string.Empty);
                WriteLayout(writer);
                writer.WriteEndElement();
            }
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var layout = System.Xml.Linq.XElement.Load(stream);
            var version = (string)layout.Attribute("Version") ?? string.Empty;
            BeginUpdate();
            try
            {
                ReadLayout(layout);
            }
            finally
            {
                EndUpdate();
            }
            if (version != (OptionsLayout.LayoutVersion ?? string.Empty))
            {
                var handler = LayoutUpgrade;
                if (handler != null) handler(this, new LayoutUpgradeEventArgs(version));
            }
        }

        public void SaveLayoutToXml(string xmlFile)
        {
            using (var stream = File.Create(xmlFile)) SaveLayoutToStream(stream);
        }

        public void RestoreLayoutFromXml(string xmlFile)
        {
            using (var stream = File.OpenRead(xmlFile)) RestoreLayoutFromStream(stream);
        }

        /// <summary>Keeps the layout under HKEY_CURRENT_USER\<paramref name="path"/>.</summary>
        public void SaveLayoutToRegistry(string path)
        {
            using (var stream = new MemoryStream())
            {
                SaveLayoutToStream(stream);
                using (var key = Registry.CurrentUser.CreateSubKey(path))
                    key.SetValue(RegistryValueName, System.Text.Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        /// <summary>Restores a layout kept by SaveLayoutToRegistry; nothing changes when there is none.</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            string xml;
            using (var key = Registry.CurrentUser.OpenSubKey(path))
                xml = key == null ? null : key.GetValue(RegistryValueName) as string;
            if (string.IsNullOrEmpty(xml)) return;
            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml)))
                RestoreLayoutFromStream(stream);
        }

        private string RegistryValueName { get { return string.IsNullOrEmpty(Name) ? "Layout" : Name; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing) GridControl = null;
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>What a view's saved layout holds, and its version.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OptionsLayoutGrid
    {
        public OptionsLayoutGrid()
        {
            LayoutVersion = string.Empty;
            StoreDataSettings = true;
        }

        public string LayoutVersion { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; }
    }
}
