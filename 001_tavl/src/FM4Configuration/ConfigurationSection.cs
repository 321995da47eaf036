/*
 * Binds a group of WinForms controls to a single-row DataTable that holds one column per
 * configuration parameter, and writes edited values back to the panel. SetDataBindings clears old
 * bindings and loads each parameter's current status or profile value into a fresh row. It then
 * binds every control property to its column through a new BindingSource.
 * SetCurrentStatusParameterValues later commits the edit and sends each column back as an
 * invariant-culture string. Because every SetDataBindings call clears the table, edits must be
 * saved before rebinding or they are lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace tavl.FM4Configuration
{
    public class SelectConfigurationPanelEventArgs : EventArgs
    {
        public SelectConfigurationPanelEventArgs(Type selectType)
        {
            SelectType = selectType;
        }
        public Type SelectType { get; set; }
    }

    /// <summary>
    /// Name serves as both the DataTable column name and the binding data member, and Type sets
    /// that column's type.
    /// </summary>
    public class ConfigurationParameterObject
    {
        public int Id { get; set; }
        public Telleza.Common.ConfigurationParameterCategory Category { get; set; }
        public string Name { get; set; }
        public Type Type { get; set; }
        public Control Control { get; set; }
        public string ControlPropertyName { get; set; }
        public object DefaultValue { get; set; }
        public ConvertEventHandler ParseHandler { get; set; }
        public ConvertEventHandler FormatHandler { get; set; }

        public ConfigurationParameterObject()
        {
            // A boxed int is returned by GetValue whenever a value is missing or has no usable
            // conversion.
            DefaultValue = 0;
        }

        public override string ToString()
        {
            return string.Format("{0}:{1}", Id, Name);
        }
    }

    public class ConfigurationSection
    {
        private readonly ConfigurationPanel _configurationPanel;
        private readonly List<ConfigurationParameterObject> _configurationParameterControls;

        private readonly DataTable _tempDataTable;
        private BindingSource _bindingSource;

        /// <summary>
        /// Set once, this flag picks the profile getters and setters instead of the status ones for
        /// every read and write.
        /// </summary>
        private readonly bool _findByProfile;

        public ConfigurationSection(ConfigurationPanel configurationPanel, IEnumerable<ConfigurationParameterObject> configParameterObjects, bool findByProfile = false)
        {
            _configurationPanel = configurationPanel;
            // The list is copied, so later changes to the caller's sequence do not alter which
            // parameters are bound.
            _configurationParameterControls = new List<ConfigurationParameterObject>(configParameterObjects);
            _tempDataTable = new DataTable();
            _tempDataTable.Locale = CultureInfo.InvariantCulture;
            foreach (var param in _configurationParameterControls)
            {
                // Each parameter's Name must be unique, because DataColumnCollection.Add throws on
                // a duplicate column name.
                _tempDataTable.Columns.Add(param.Name, param.Type);
            }

            _findByProfile = findByProfile;
        }

        private bool CreateNewBindingSource()
        {
            // When filtering is unavailable, it returns false and leaves the previous binding
            // source and row untouched. SetDataBindings has already cleared the bindings, so the
            // controls stay unbound.
            if (!_configurationPanel.IsParameterFilterAvailable) return false;

            _bindingSource = null;
            // Clearing keeps the table at no more than one row, which is the row the indexer reads
            // as Rows[0].
            _tempDataTable.Clear();

            DataRow newRow = _tempDataTable.NewRow();
            foreach (var conf in _configurationParameterControls)
            {
                object value = !_findByProfile
                                   ? _configurationPanel.GetCurrentStatusParameterValue(conf.Id, conf.Category)
                                   : _configurationPanel.GetCurrentProfileParameterValue(conf.Id, conf.Category);
                // A single missing parameter abandons the whole load. The row is never added and
                // _bindingSource stays null, so SetCurrentStatusParameterValues then does nothing.
                if (value == null)
                {
                    return false;
                }
                // A decimal value is reparsed by GetValue, while other types pass through as-is
                // and the column converts them to its own type.
                newRow[conf.Name] = conf.GetValue(value);
            }
            _tempDataTable.Rows.Add(newRow);
            _bindingSource = new BindingSource(_tempDataTable, string.Empty);
            return true;
        }

        public void SetCurrentStatusParameterValues()
        {
            if (_bindingSource == null) return;

            _bindingSource.EndEdit(); // finish edit and save row changes
            // Current is the only row that CreateNewBindingSource ever adds.
            DataRowView row = (DataRowView)_bindingSource.Current;

            foreach (var conf in _configurationParameterControls)
            {
                object converted = conf.GetValue(row[conf.Name]);
                // A null becomes an empty string, and anything else is formatted invariantly, so
                // 1.5m is sent as "1.5" whatever the user's culture.
                converted = converted == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, "{0}", converted);
                if (!_findByProfile)
                {
                    _configurationPanel.SetCurrentStatusParameterValue(conf.Id, converted, conf.Category);
                }
                else
                {
                    _configurationPanel.SetCurrentProfileParameterValue(conf.Id, converted, conf.Category);
                }
            }
        }

        public void SetDataBindings()
        {
            // Clearing first stops controls from keeping bindings to a discarded source when the
            // load below fails.
            _configurationParameterControls.ForEach(c =>
            {
                c.Control.DataBindings.Clear();
            });
            if (!CreateNewBindingSource())
            {
                return;
            }
            _configurationParameterControls.ForEach(c =>
            {
                c.Control.DataBindings.Add(
                    c.ControlPropertyName,
                    _bindingSource,
                    c.Name,
                    false,
                    DataSourceUpdateMode.OnPropertyChanged);
            });
            // Handlers are attached only when both are set. DataBindings[0] is the binding added
            // just above, because each control's collection was cleared first.
            foreach (var item in _configurationParameterControls
                .Where(c => c.ParseHandler != null && c.FormatHandler != null))
            {
                var control = item.Control;
                control.DataBindings[0].Parse += item.ParseHandler;
                control.DataBindings[0].Format += item.FormatHandler;
            }
        }

        /// <summary>
        /// Reads or writes the single row directly by column name. An unknown name or an empty
        /// table gives null on read and is ignored on write.
        /// </summary>
        public object this[string name]
        {
            get
            {
                if (_tempDataTable == null || !_tempDataTable.Columns.Contains(name) || _tempDataTable.Rows.Count == 0)
                {
                    return null;
                }
                return _tempDataTable.Rows[0][name];
            }
            set
            {
                if (_tempDataTable == null || !_tempDataTable.Columns.Contains(name) || _tempDataTable.Rows.Count == 0)
                {
                    return;
                }
                _tempDataTable.Rows[0][name] = value;
            }
        }
    }
}
