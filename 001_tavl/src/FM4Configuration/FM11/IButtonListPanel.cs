/*
 * Shows a fixed list of 50 iButton IDs (configuration parameters 610 to 659, IO category) as
 * 16-digit uppercase hex strings in an editable grid, and writes them back. SetDataBindings reads
 * the parameter range, byte-reverses each value into the DataTable t, pads the list to 50 rows and
 * binds the grid through a new BindingSource. PullData reads the rows back through that
 * BindingSource, reverses them again and stores the range. Key filtering and editor validation
 * keep each entry at 16 hex digits.
 */
using System;
using Telleza.Common;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Data;

namespace tavl.FM4Configuration.FM11
{
    public class IButtonListPanel : ConfigurationPanel
    {
        private System.Windows.Forms.BindingSource bindingSource;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private GridControl iButtonListGridControl;
        private GridView iButtonListGridView;
        private DevExpress.XtraGrid.Columns.GridColumn iButtonGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit iButtonRepositoryItemTextEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        const string iButtonName = "iButton";
        const int iButtonFromID = 610;
        const int iButtonToID = 659;
        const string iButtonFormat = "0000000000000000";

        /// <summary>
        /// Single string column named iButtonName, added in the constructor; filled by
        /// SetDataBindings and read by PullData.
        /// </summary>
        DataTable t = new DataTable();

        public IButtonListPanel()
        {
            InitializeComponent();

            t.Columns.Add(iButtonName, typeof(string));
            iButtonGridColumn.Caption = "iButton";
            iButtonGridColumn.FieldName = iButtonName;
            iButtonGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 16 characters is the width of iButtonFormat and of every string ReverseHexBytes
            // returns.
            iButtonRepositoryItemTextEdit.MaxLength = 16;
            iButtonRepositoryItemTextEdit.KeyPress += new  KeyPressEventHandler(iButtonRepositoryItemTextEdit_KeyPress);
            
        }

        public override void PullData()
        {
            base.PullData();
            // SetDataBindings leaves bindingSource null when the parameter range is null, so
            // nothing is written back in that case.
            if (t == null || (t != null && t.Rows.Count == 0 || bindingSource == null))
            {
                return;
            }
            // Commits any cell still being edited so its value is included.
            bindingSource.EndEdit();
            object[] b = new object[bindingSource.Count];
            for (int i = 0; i < b.Length; i++)
            {
                try
                {
                    string tmp = Convert.ToString(((DataRowView)bindingSource[i])[iButtonName]);
                    b[i] = ReverseHexBytes(tmp);
                }
                catch
                {
                    // A row that fails to parse, such as an empty string, is stored as all zeros
                    // rather than aborting the whole range.
                    b[i] = iButtonFormat;
                }

            }
            SetCurrentStatusParameterRange(iButtonFromID, iButtonToID, b, ConfigurationParameterCategory.IO);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            iButtonListGridControl.DataSource = null;
            // Both are cleared before rebuilding, so a null range leaves the grid empty and
            // PullData inactive.
            bindingSource = null;
            
            t.Clear();
            object[] values = GetCurrentStatusParameterRange(iButtonFromID, iButtonToID, ConfigurationParameterCategory.IO);
            if (values == null)
            {
                return;
            }
            foreach (object value in values)
            {
                string tmp = string.Empty;
                try
                {
                    tmp = ReverseHexBytes(value.ToString());
                }
                catch
                {
                    tmp = iButtonFormat;
                }
                finally
                {
                    // Left-pads with '0' to the 16 characters of iButtonFormat.
                    int restOfString = iButtonFormat.Length - tmp.Length;

                    for (int i = 0; i < restOfString; i++)
                    {
                        tmp = "0" + tmp;
                    }

                    t.Rows.Add(tmp);
                }

            }
            // Pads to the 50 IDs of the inclusive range, because the loop runs left + 1 times: 10
            // values gives left = 39 and adds 40 rows. With 50 values, left is -1 and nothing is
            // added.
            int left = iButtonToID - iButtonFromID - t.Rows.Count;
            for (int i = 0; i <= left; i++)
            {
                t.Rows.Add(iButtonFormat);
            }

            bindingSource = new BindingSource(t, "");
            iButtonListGridControl.DataSource = bindingSource;
            SetIndicatorWidth(iButtonListGridView);

        }

        void iButtonRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks characters that Converter.IsHex rejects, except backspace (8).
            if (!Converter.IsHex(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (char.IsLetter(e.KeyChar))
            {
                e.KeyChar = char.ToUpperInvariant(e.KeyChar);
            }
        }

        string ReverseHexBytes(string orig)
        {
            string reversed = string.Empty;
            // The string is parsed as a 64-bit value. More than 16 hex digits or an empty string
            // throws, and callers catch that.
            long p = long.Parse(orig, System.Globalization.NumberStyles.HexNumber);
            // Gives 8 bytes in the machine's byte order. Each byte is written as two hex digits,
            // so the byte order flips on little-endian machines: "0000000000000001" becomes
            // "0100000000000000". Applying it twice gives back the original value, which is what
            // lets PullData undo SetDataBindings.
            byte[] k = BitConverter.GetBytes(p);

            orig = string.Empty;
            for (int i = 0; i < k.Length; i++)
            {
                reversed += k[i].ToString("X2");
            }
            return reversed;
        }

        void iButtonListGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            // Pads row numbers to the digit count of RowCount: with 50 rows the format is
            // "{0:D2}", so handle 0 shows "01". Negative handles are not data rows.
            string format = "{0:D" + iButtonListGridView.RowCount.ToString().Length + "}";
            e.Info.DisplayText = string.Format(format, e.RowHandle + 1);
        }

        void SetIndicatorWidth(GridView gridView)
        {
            if (gridView.RowCount > 0)
            {
                // Widens the indicator by 6 per digit: 50 rows gives 25 + 2 * 6 = 37.
                gridView.IndicatorWidth = 25 + (gridView.RowCount.ToString().Length * 6);
            }
        }

        private void iButtonListGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            string str = e.Value.ToString();

            // An empty cell is taken as all zeros and accepted.
            if (string.IsNullOrEmpty(str))
            {
                e.Value = iButtonFormat;
                return;
            }
            if (str.Length < 16 && str.Length > 0)
            {
                e.ErrorText = "Entered iButton ID is too short";
                e.Valid = false;
            }
            // Checked after the length test, so its message replaces the length message when both
            // fail.
            if (!Converter.IsHex(str))
            {
                e.ErrorText = "Entered ID does not match required format";
                e.Valid = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IButtonListPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.iButtonListGridControl = new DevExpress.XtraGrid.GridControl();
            this.iButtonListGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iButtonGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.iButtonRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonRepositoryItemTextEdit)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // iButtonListGridControl
            // 
            resources.ApplyResources(this.iButtonListGridControl, "iButtonListGridControl");
            this.iButtonListGridControl.MainView = this.iButtonListGridView;
            this.iButtonListGridControl.Name = "iButtonListGridControl";
            this.iButtonListGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.iButtonRepositoryItemTextEdit});
            this.iButtonListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.iButtonListGridView});
            // 
            // iButtonListGridView
            // 
            this.iButtonListGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.iButtonGridColumn});
            this.iButtonListGridView.GridControl = this.iButtonListGridControl;
            this.iButtonListGridView.Name = "iButtonListGridView";
            this.iButtonListGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonListGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonListGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.iButtonListGridView.OptionsCustomization.AllowColumnMoving = false;
            this.iButtonListGridView.OptionsCustomization.AllowFilter = false;
            this.iButtonListGridView.OptionsCustomization.AllowGroup = false;
            this.iButtonListGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.iButtonListGridView.OptionsCustomization.AllowSort = false;
            this.iButtonListGridView.OptionsMenu.EnableColumnMenu = false;
            this.iButtonListGridView.OptionsView.ShowGroupPanel = false;
            this.iButtonListGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.iButtonListGridView_CustomDrawRowIndicator);
            this.iButtonListGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.iButtonListGridView_ValidatingEditor);
            // 
            // iButtonGridColumn
            // 
            resources.ApplyResources(this.iButtonGridColumn, "iButtonGridColumn");
            this.iButtonGridColumn.ColumnEdit = this.iButtonRepositoryItemTextEdit;
            this.iButtonGridColumn.Name = "iButtonGridColumn";
            // 
            // iButtonRepositoryItemTextEdit
            // 
            resources.ApplyResources(this.iButtonRepositoryItemTextEdit, "iButtonRepositoryItemTextEdit");
            this.iButtonRepositoryItemTextEdit.MaxLength = 16;
            this.iButtonRepositoryItemTextEdit.Name = "iButtonRepositoryItemTextEdit";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.iButtonListGridControl, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // IButtonListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IButtonListPanel";
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonRepositoryItemTextEdit)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
