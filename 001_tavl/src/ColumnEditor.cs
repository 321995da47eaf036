/*
 * A dialog for reordering and editing a list of column settings. The list box shows the columns
 * sorted by the comparer, and the property grid edits the selected one. The up and down buttons
 * swap Index values with a neighbour and then rebuild the list so the new order shows. The list
 * comes in through ColumsList or the constructor, and every rebuild sorts that same list object in
 * place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace tavl
{
    public class ColumnEditor : Form
    {
        private List<IColumnConfig> columnsList;
        private BindingSource columnsBindingSource;
        private ColumnConfigComparer comparer;

        public ColumnEditor()
        {
            InitializeComponent();
            comparer = new ColumnConfigComparer();
            columnPropertyGrid.PropertyValueChanged += columnPropertyGrid_PropertyValueChanged;
        }

        private void columnPropertyGrid_PropertyValueChanged(object s,
            PropertyValueChangedEventArgs e)
        {
            // Only HeaderText edits rebuild the list, and the selection is then restored by
            // position rather than by object.
            if (e.ChangedItem.PropertyDescriptor.Name.Equals("HeaderText",
                System.StringComparison.InvariantCultureIgnoreCase))
            {
                // require refresh
                columnsListBox.BeginUpdate();
                int selectedIndex = columnsListBox.SelectedIndex;
                LoadColumns();
                columnsListBox.SelectedIndex = selectedIndex;
                columnsListBox.EndUpdate();
            }
        }


        public ColumnEditor(List<IColumnConfig> columnsList)
            : this()
        {
            ColumsList = columnsList;
        }

        public List<IColumnConfig> ColumsList
        {
            get { return columnsList; }
            // Assigning a list sorts and binds it at once, and a null value makes the Sort call in
            // LoadColumns throw.
            set
            {
                columnsList = value;
                LoadColumns();
            }
        }

        /// <summary>
        /// Sorts with the comparer, then binds a fresh BindingSource so the list box reads the new
        /// order. The up and down handlers index the binding source by Index, so they rely on Index
        /// values running from 0 to Count-1 in the comparer's order.
        /// </summary>
        private void LoadColumns()
        {
            columnsList.Sort(comparer);
            columnsBindingSource = new BindingSource(columnsList, string.Empty);
            columnsListBox.DataSource = columnsBindingSource;
            columnsListBox.DisplayMember = "DisplayName";
        }

        private void columnsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            columnPropertyGrid.SelectedObject = columnsBindingSource.Current;
            // Button state follows Index: with three columns, Index 0 disables up and Index 2
            // disables down.
            if (((IColumnConfig)columnsBindingSource.Current).Index < columnsBindingSource.Count - 1)
            {
                downButton.Enabled = true;
            }
            else
            {
                downButton.Enabled = false;
            }

            if (((IColumnConfig)columnsBindingSource.Current).Index > 0)
            {
                upButton.Enabled = true;
            }
            else
            {
                upButton.Enabled = false;
            }
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            int selectedIndex = columnsListBox.SelectedIndex;
            // Example: a current Index of 2 gives index 1. The column at position 1 becomes Index
            // 2 and the current one becomes Index 1, the re-sort swaps them, and the selection
            // follows to position 1. The neighbour is read before the reload, while positions
            // still match the old order.
            int index = ((IColumnConfig)columnsBindingSource.Current).Index - 1;
            if (columnsBindingSource.Count > index && index >= 0)
            {
                ((IColumnConfig)(columnsBindingSource[(index)])).Index++;
                ((IColumnConfig)columnsBindingSource.Current).Index--;
                selectedIndex--;
            }

            columnsListBox.BeginUpdate();
            LoadColumns();
            columnsListBox.SelectedIndex = selectedIndex;
            columnsListBox.EndUpdate();
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            int selectedIndex = columnsListBox.SelectedIndex;
            // This mirrors the up handler: the check Count > index stops the last column from
            // moving down, and the selection then stays where it is.
            int index = ((IColumnConfig)columnsBindingSource.Current).Index + 1;
            if (columnsBindingSource.Count > index && index >= 0)
            {
                ((IColumnConfig)(columnsBindingSource[(index)])).Index--;
                ((IColumnConfig)columnsBindingSource.Current).Index++;
                selectedIndex++;
            }

            columnsListBox.BeginUpdate();
            LoadColumns();
            columnsListBox.SelectedIndex = selectedIndex;
            columnsListBox.EndUpdate();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values, so either one closes the dialog when it is
        /// shown modally, and Enter and Escape map to them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ColumnEditor));
            this.columnsListBox = new ListBox();
            this.label1 = new Label();
            this.upButton = new Button();
            this.downButton = new Button();
            this.columnPropertyGrid = new PropertyGrid();
            this.label2 = new Label();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();
            //
            // columnsListBox
            //
            resources.ApplyResources(this.columnsListBox, "columnsListBox");
            this.columnsListBox.FormattingEnabled = true;
            this.columnsListBox.Name = "columnsListBox";
            this.columnsListBox.SelectedIndexChanged += new EventHandler(this.columnsListBox_SelectedIndexChanged);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // upButton
            //
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.Name = "upButton";
            this.upButton.Click += new EventHandler(this.upButton_Click);
            //
            // downButton
            //
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.Name = "downButton";
            this.downButton.Click += new EventHandler(this.downButton_Click);
            //
            // columnPropertyGrid
            //
            resources.ApplyResources(this.columnPropertyGrid, "columnPropertyGrid");
            this.columnPropertyGrid.Name = "columnPropertyGrid";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // cancelButton
            //
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            //
            // okButton
            //
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            //
            // ColumnEditor
            //
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.columnPropertyGrid);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.columnsListBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ListBox columnsListBox;
        private Label label1;
        private Button upButton;
        private Button downButton;
        private PropertyGrid columnPropertyGrid;
        private Label label2;
        private Button cancelButton;
        private Button okButton;
    }
}
