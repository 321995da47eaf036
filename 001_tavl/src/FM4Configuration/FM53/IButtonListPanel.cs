/*
 * Lets the user edit a list of 50 hexadecimal IDs in a grid, and moves that list to and from
 * profile parameters 710 to 759. SetDataBindings reads the range into the one-column table _t,
 * pads each value to 16 characters, tops the table up to 50 rows and binds it through
 * _bindingSource. PullData later reads the bound rows back in order and writes them to the same
 * range. PullData returns early while _bindingSource is null, so SetDataBindings must run first.
 * Grid events number the rows, upper-case typed letters, validate edits and copy the focused ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using tavl.Properties;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;
using System.Globalization;
using DevExpress.Utils;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
	public class IButtonListPanel : ConfigurationPanel
	{
		/// <summary>
		/// Stays null until SetDataBindings binds the table, and again if the range comes back
		/// null; PullData checks for this.
		/// </summary>
		private BindingSource _bindingSource;
		private static readonly string IButtonName = Resources.iButton_;
		private readonly DataTable _t = new DataTable();

		public IButtonListPanel()
		{
			InitializeComponent();

			_t.Columns.Add(IButtonName, typeof(string));
			iButtonGridColumn.Caption = Resources.iButton_;
			iButtonGridColumn.FieldName = IButtonName;
			iButtonGridColumn.OptionsColumn.AllowSort = DefaultBoolean.True;
			// Sixteen matches the padded width that SetDataBindings gives every ID.
			iButtonRepositoryItemTextEdit.MaxLength = 16;
			iButtonRepositoryItemTextEdit.KeyPress += iButtonRepositoryItemTextEdit_KeyPress;
		}

		public override void ShowNewParams(bool isNewFirmware)
		{
		}

		public override void PullData()
		{
			base.PullData();
			if (_t == null || (_t != null && _t.Rows.Count == 0) || _bindingSource == null)
				return;

			// Commits any edit still open in the grid, so the row being typed in is included in
			// what is written.
			_bindingSource.EndEdit();

			var stringIDs = new object[759 - 710 + 1];

			for (var i = 0; i < stringIDs.Length; i++)
			{
				try
				{
					// A row that cannot be read as a DataRowView, or a slot with no row, is sent as
					// all zeros instead of aborting the whole write.
					var dataRow = i < _bindingSource.Count
						? Convert.ToString(((DataRowView)_bindingSource[i])[IButtonName])
						: "0000000000000000";
					stringIDs[i] = dataRow;
				}
				catch

				{
					stringIDs[i] = "0000000000000000";
				}

			}

			// Always sends exactly the 50 slots of the range. Rows beyond 50 are dropped and
			// missing rows are sent as all zeros.
			SetCurrentProfileParameterRange(710, 759, stringIDs, ConfigurationParameterCategory.IButton);
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();

			iButtonListGridControl.DataSource = null;
			_bindingSource = null;
			_t.Clear();

			var allIDs = GetCurrentProfileParameterRange(710, 759, ConfigurationParameterCategory.IButton);
			if (allIDs == null) return;
			foreach (var allID in allIDs)
			{
				var id = String.Empty;
				try
				{
					// The parse only tests the text; its result is thrown away and the original
					// text is kept. For example, "1A2B" passes and is padded to
					// "0000000000001A2B". Non-hex text, or a value too large for a long, fails the
					// parse and becomes all zeros.
					long.Parse(allID.ToString(), NumberStyles.HexNumber);
					id = allID.ToString();
				}
				catch
				{
					id = "0000000000000000";
				}
				finally
				{
					var leadingZeros = "0000000000000000".Length - id.Length;
					for (var i = 0; i < leadingZeros; i++)
					{
						id = "0" + id;
					}
					_t.Rows.Add(id);
				}
			}

			// Because the test uses <=, this adds 50 minus the loaded count. For example, 30
			// loaded rows get 20 zero rows, and 50 loaded rows get none.
			for (int missingRows = 49 - _t.Rows.Count, i = 0; i <= missingRows; i++)
			{
				_t.Rows.Add("0000000000000000");
			}

			_bindingSource = new BindingSource(_t, "");
			iButtonListGridControl.DataSource = _bindingSource;
			SetIndicatorWidth(iButtonListGridView);
		}

		/// <summary>
		/// BitConverter returns the long's bytes in machine byte order. On a little-endian machine,
		/// "0102030405060708" comes back as "0807060504030201".
		/// </summary>
		private string ReverseHexBytes(string orig)
		{
			var temp = String.Empty;
			var res = long.Parse(orig, NumberStyles.HexNumber);
			var bytes = BitConverter.GetBytes(res);
			orig = String.Empty;
			for (var i = 0; i < bytes.Length; i++)
				temp += (bytes[i]).ToString("X2");

			return temp;
		}

		private void SetIndicatorWidth(GridView gridView)
		{
			// Each digit of the row count adds 6 to the width. With 50 rows that is 25 + 2*6 = 37.
			if (gridView.RowCount > 0)
				gridView.IndicatorWidth = 25 + gridView.RowCount.ToString(CultureInfo.InvariantCulture).Length*6;
		}

		private void iButtonListGridView_CustomDrawRowIndicator(object sender,
			RowIndicatorCustomDrawEventArgs e)
		{
			// Negative handles are not data rows, so they keep their default text.
			if (e.RowHandle < 0) return;

			// Pads each number to the digit count of RowCount. With 50 rows the format is
			// "{0:D2}", so the first row shows "01".
			String format = "{0:D" + iButtonListGridView.RowCount.ToString(CultureInfo.InvariantCulture).Length + "}";
			e.Info.DisplayText = String.Format(format, (e.RowHandle + 1));
		}

		private void iButtonListGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			// An emptied cell is stored as all zeros rather than rejected. When a value is both
			// short and non-hex, the hex message overwrites the length message.
			var s = e.Value.ToString();
			if (String.IsNullOrEmpty(s))
			{
				e.Value = "0000000000000000";
				return;
			}
			if (s.Length < 16 && s.Length > 0)
			{
				e.ErrorText = Resources.IButtonNoToShort;
				e.Valid = false;
			}

			if (!Converter.IsHex(s))
			{
				e.ErrorText = Resources.IButtonIDDoesNotMatchRequiredFormat;
				e.Valid = false;
			}
		}

		private void iButtonRepositoryItemTextEdit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only letters are changed; digits and other keys pass through unchanged.
			if (Char.IsLetter(e.KeyChar))
			{
				e.KeyChar = Char.ToUpperInvariant(e.KeyChar);

			}
		}

		private void iButtonListGridView_KeyDown(object sender, KeyEventArgs e)
		{
			var dataRow = iButtonListGridView.GetFocusedDataRow();
			if (dataRow == null) return;

			// Copies the focused row's ID. Handled stops the key from being processed any further.
			if (e.Control && e.KeyCode == Keys.C)
			{
				Clipboard.SetText(dataRow.ItemArray[0].ToString());
				e.Handled = true;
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

		#region Component Designer generated code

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
			this.iButtonListGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.iButtonListGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.iButtonListGridView.OptionsBehavior.AutoPopulateColumns = false;
			this.iButtonListGridView.OptionsCustomization.AllowColumnMoving = false;
			this.iButtonListGridView.OptionsCustomization.AllowFilter = false;
			this.iButtonListGridView.OptionsCustomization.AllowGroup = false;
			this.iButtonListGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.iButtonListGridView.OptionsCustomization.AllowSort = false;
			this.iButtonListGridView.OptionsMenu.EnableColumnMenu = false;
			this.iButtonListGridView.OptionsView.ShowGroupPanel = false;
			this.iButtonListGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.iButtonListGridView_CustomDrawRowIndicator);
			this.iButtonListGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.iButtonListGridView_KeyDown);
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
			this.iButtonRepositoryItemTextEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("iButtonRepositoryItemTextEdit.Mask.AutoComplete")));
			this.iButtonRepositoryItemTextEdit.Mask.EditMask = resources.GetString("iButtonRepositoryItemTextEdit.Mask.EditMask");
			this.iButtonRepositoryItemTextEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("iButtonRepositoryItemTextEdit.Mask.MaskType")));
			this.iButtonRepositoryItemTextEdit.Mask.PlaceHolder = ((char)(resources.GetObject("iButtonRepositoryItemTextEdit.Mask.PlaceHolder")));
			this.iButtonRepositoryItemTextEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("iButtonRepositoryItemTextEdit.Mask.ShowPlaceHolders")));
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

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraGrid.GridControl iButtonListGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView iButtonListGridView;
		private DevExpress.XtraGrid.Columns.GridColumn iButtonGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit iButtonRepositoryItemTextEdit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
