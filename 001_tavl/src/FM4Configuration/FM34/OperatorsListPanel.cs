/*
 * Edits one custom status parameter that holds a list of mobile operator codes, treating the first
 * entry as the home operator and the rest as the roaming list. SetDataBindings copies the first
 * code into a one-row local table bound to the lookup editor. PullData writes the edited code back
 * into slot 0 of the list. The button handler passes only the roaming entries to
 * MobileOperatorsForm and puts the home code back in front. PushData fills the lookup choices from
 * the MOBILEOPERATOR table before calling the base, or disables both editors when that table is
 * absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using tavl.Properties;
using KeyValuePair = Telleza.Common.KeyValuePair;

namespace tavl.FM4Configuration.FM34
{
	public class OperatorsListPanel : ConfigurationPanel
	{
		/// <summary>
		/// Parameter whose string stores the whole operator list; index 0 is always the home
		/// operator.
		/// </summary>
		private const int OperatorsId = 1271;
		private const string HomeOperatorCode = "HomeOperatorCode";
		/// <summary>
		/// Holds exactly one row after SetDataBindings, which the lookup editor's EditValue is
		/// bound to.
		/// </summary>
		private readonly DataTable _dataTable;
		/// <summary>
		/// Stays null until SetDataBindings runs, and PullData writes nothing back while it is
		/// null.
		/// </summary>
		private BindingSource _bindingSource;
		private IContainer components;
		private SimpleButton roamingOperatorListButton;
		private LookUpEdit homeOperatorComboBox;
		private LayoutControl mainLayoutControl;
		private LayoutControlGroup mainLayoutControlGroup;
		private LayoutControlItem homeOperatorCodeLayoutControlItem;
		private LayoutControlItem roamingOperatorListLayoutControlItem;
		private EmptySpaceItem emptySpaceItem1;
		private EmptySpaceItem emptySpaceItem2;

		public OperatorsListPanel()
		{
			InitializeComponent();
			_dataTable = new DataTable
			{
				Locale = CultureInfo.InvariantCulture
			};
			_dataTable.Columns.Add(HomeOperatorCode, typeof(string));
		}

		/// <summary>
		/// Replaces or adds only the first list entry, so the roaming entries survive. For example,
		/// ["111","222"] with home "333" becomes ["333","222"], and an empty list becomes ["333"].
		/// </summary>
		public override void PullData()
		{
			base.PullData();

			if (( _table != null ) && ( _table.Rows.Count != 0 ) && ( _bindingSource != null ))
			{
				// Commits any pending editor change into the row before Rows[0] is read below.
				_bindingSource.EndEdit();
				var sValue = GetCurrentStatusParameterValue(OperatorsId, Telleza.Common.ConfigurationParameterCategory.Custom) as string;
				if (sValue == null)
				{
					// A missing parameter is left unset rather than created.
					return;
				}
				var operators = MobileOperatorsForm.ExtractMobileOpList(sValue);
				if (operators.Count == 0)
				{
					operators.Add(Convert.ToString(_dataTable.Rows[0][HomeOperatorCode]));
				}
				else
				{
					operators[0] = Convert.ToString(_dataTable.Rows[0][HomeOperatorCode]);
				}
				sValue = MobileOperatorsForm.CompactMobileOpList(operators);
				SetCurrentStatusParameterValue(OperatorsId, sValue, Telleza.Common.ConfigurationParameterCategory.Custom);
			}
		}

		/// <summary>
		/// Each choice displays as "Name (Comment) - Code" and is keyed by Code.
		/// </summary>
		public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
		{
			if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
			{
				var operators = new List<KeyValuePair<string, string>>();
				operators.AddRange(from DataRow row in dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows select KeyValuePair.Create(Convert.ToString(row["Code"]), string.Format("{0} ({1}) - {2}", (string)row["Name"], row["Comment"], Convert.ToString(row["Code"]))));
				operators.Sort((a, b) => StringComparer.CurrentCulture.Compare(a.Value, b.Value));
				// Inserted after sorting, so the "None" entry with key "0" stays at the top.
				operators.Insert(0, new KeyValuePair<string, string>("0", Resources.ConfigurationStatus_None));
				homeOperatorComboBox.Properties.ValueMember = "Key";
				homeOperatorComboBox.Properties.DisplayMember = "Value";
				homeOperatorComboBox.Properties.DataSource = operators;
				homeOperatorComboBox.Properties.ShowHeader = false;
			}
			else
			{
				homeOperatorComboBox.Properties.Enabled = false;
				roamingOperatorListButton.Enabled = false;
			}
			base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
		}

		protected override void SetDataBindings()
		{
			base.SetDataBindings();
			// Drops the previous row so Rows[0] always reflects the current parameter.
			_dataTable.Clear();
			var row = _dataTable.NewRow();

			var sValue = GetCurrentStatusParameterValue(OperatorsId, Telleza.Common.ConfigurationParameterCategory.Custom) as string;
			if (sValue != null)
			{
				var operators = MobileOperatorsForm.ExtractMobileOpList(sValue);
				if (operators.Count > 0)
				{
					row[HomeOperatorCode] = operators[0];
				}
				else
				{
					row[HomeOperatorCode] = "";
				}
				roamingOperatorListButton.Enabled = true;
			}
			else
			{
				roamingOperatorListButton.Enabled = false;
			}

			// The row is added even when the parameter is missing, leaving the column DBNull.
			_dataTable.Rows.Add(row);

			_bindingSource = new BindingSource(_dataTable, string.Empty);
			homeOperatorComboBox.DataBindings.Clear();
			// OnPropertyChanged pushes each selection into the row immediately, so PullData sees
			// it without losing focus first.
			homeOperatorComboBox.DataBindings.Add("EditValue", _bindingSource, HomeOperatorCode, false, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// The home code put back comes from the stored parameter, not from the combo's current
		/// value. It is reinserted only when the dialog returns OK, and as "" if the list was
		/// empty.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			var sValue = (string)GetCurrentStatusParameterValue(OperatorsId, Telleza.Common.ConfigurationParameterCategory.Custom);
			var operators = MobileOperatorsForm.ExtractMobileOpList(sValue);
			
			var homeOperator = "";
			if (operators.Count > 0)
			{
				homeOperator = operators[0];
				operators.RemoveAt(0);
			}
			var sValue2 = MobileOperatorsForm.CompactMobileOpList(operators);
			using (var dlg = new MobileOperatorsForm(49))
			{
				dlg.LoadData(_profileId, _table.DataSet.Tables["PROFILEMOBILEOP"], _table.DataSet.Tables["MOBILEOPERATOR"], sValue2);
				dlg.ShowDialog(this);
				if (dlg.DialogResult == DialogResult.OK)
				{
					sValue2 = dlg.MobileOpCodes;
					operators = MobileOperatorsForm.ExtractMobileOpList(sValue2);
					operators.Insert(0, homeOperator);
					sValue = MobileOperatorsForm.CompactMobileOpList(operators);
					SetCurrentStatusParameterValue(OperatorsId, sValue, Telleza.Common.ConfigurationParameterCategory.Custom);
				}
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

		/// <summary>
		/// Places the lookup on the top row and the fixed-width button beside an empty space, with
		/// a filler item taking the remaining height.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OperatorsListPanel));
			this.roamingOperatorListButton = new SimpleButton();
			this.homeOperatorComboBox = new LookUpEdit();
			this.mainLayoutControl = new LayoutControl();
			this.mainLayoutControlGroup = new LayoutControlGroup();
			this.homeOperatorCodeLayoutControlItem = new LayoutControlItem();
			this.roamingOperatorListLayoutControlItem = new LayoutControlItem();
			this.emptySpaceItem1 = new EmptySpaceItem();
			this.emptySpaceItem2 = new EmptySpaceItem();
			this.panel.SuspendLayout();
			((ISupportInitialize)(this.homeOperatorComboBox.Properties)).BeginInit();
			((ISupportInitialize)(this.mainLayoutControl)).BeginInit();
			this.mainLayoutControl.SuspendLayout();
			((ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
			((ISupportInitialize)(this.homeOperatorCodeLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this.roamingOperatorListLayoutControlItem)).BeginInit();
			((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.mainLayoutControl);
			resources.ApplyResources(this.panel, "panel");
			// 
			// topLabel
			// 
			this.topLabel.Appearance.Font = ((Font)(resources.GetObject("topLabel.Appearance.Font")));
			resources.ApplyResources(this.topLabel, "topLabel");
			// 
			// roamingOperatorListButton
			// 
			resources.ApplyResources(this.roamingOperatorListButton, "roamingOperatorListButton");
			this.roamingOperatorListButton.Name = "roamingOperatorListButton";
			this.roamingOperatorListButton.StyleController = this.mainLayoutControl;
			this.roamingOperatorListButton.Click += new EventHandler(this.button1_Click);
			// 
			// homeOperatorComboBox
			// 
			resources.ApplyResources(this.homeOperatorComboBox, "homeOperatorComboBox");
			this.homeOperatorComboBox.Name = "homeOperatorComboBox";
			this.homeOperatorComboBox.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(((ButtonPredefines)(resources.GetObject("homeOperatorComboBox.Properties.Buttons"))))});
			this.homeOperatorComboBox.Properties.Columns.AddRange(new LookUpColumnInfo[] {
				new LookUpColumnInfo(resources.GetString("homeOperatorComboBox.Properties.Columns"), resources.GetString("homeOperatorComboBox.Properties.Columns1"))});
			this.homeOperatorComboBox.Properties.PopupFormMinSize = new Size(177, 0);
			this.homeOperatorComboBox.StyleController = this.mainLayoutControl;
			// 
			// mainLayoutControl
			// 
			this.mainLayoutControl.Controls.Add(this.roamingOperatorListButton);
			this.mainLayoutControl.Controls.Add(this.homeOperatorComboBox);
			resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
			this.mainLayoutControl.Name = "mainLayoutControl";
			this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(1050, 300, 250, 350);
			this.mainLayoutControl.Root = this.mainLayoutControlGroup;
			// 
			// mainLayoutControlGroup
			// 
			resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
			this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.mainLayoutControlGroup.GroupBordersVisible = false;
			this.mainLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
				this.homeOperatorCodeLayoutControlItem,
				this.roamingOperatorListLayoutControlItem,
				this.emptySpaceItem1,
				this.emptySpaceItem2});
			this.mainLayoutControlGroup.Location = new Point(0, 0);
			this.mainLayoutControlGroup.Name = "Root";
			this.mainLayoutControlGroup.Size = new Size(678, 392);
			this.mainLayoutControlGroup.TextVisible = false;
			// 
			// homeOperatorCodeLayoutControlItem
			// 
			this.homeOperatorCodeLayoutControlItem.Control = this.homeOperatorComboBox;
			resources.ApplyResources(this.homeOperatorCodeLayoutControlItem, "homeOperatorCodeLayoutControlItem");
			this.homeOperatorCodeLayoutControlItem.Location = new Point(0, 0);
			this.homeOperatorCodeLayoutControlItem.Name = "homeOperatorCodeLayoutControlItem";
			this.homeOperatorCodeLayoutControlItem.Size = new Size(658, 24);
			this.homeOperatorCodeLayoutControlItem.TextSize = new Size(106, 13);
			// 
			// roamingOperatorListLayoutControlItem
			// 
			this.roamingOperatorListLayoutControlItem.Control = this.roamingOperatorListButton;
			resources.ApplyResources(this.roamingOperatorListLayoutControlItem, "roamingOperatorListLayoutControlItem");
			this.roamingOperatorListLayoutControlItem.Location = new Point(0, 24);
			this.roamingOperatorListLayoutControlItem.MaxSize = new Size(329, 26);
			this.roamingOperatorListLayoutControlItem.MinSize = new Size(329, 26);
			this.roamingOperatorListLayoutControlItem.Name = "roamingOperatorListLayoutControlItem";
			this.roamingOperatorListLayoutControlItem.Size = new Size(329, 26);
			this.roamingOperatorListLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
			this.roamingOperatorListLayoutControlItem.TextSize = new Size(106, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new Point(0, 50);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new Size(658, 322);
			this.emptySpaceItem1.TextSize = new Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.Location = new Point(329, 24);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new Size(329, 26);
			this.emptySpaceItem2.TextSize = new Size(0, 0);
			// 
			// OperatorsListPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "OperatorsListPanel";
			this.panel.ResumeLayout(false);
			((ISupportInitialize)(this.homeOperatorComboBox.Properties)).EndInit();
			((ISupportInitialize)(this.mainLayoutControl)).EndInit();
			this.mainLayoutControl.ResumeLayout(false);
			((ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
			((ISupportInitialize)(this.homeOperatorCodeLayoutControlItem)).EndInit();
			((ISupportInitialize)(this.roamingOperatorListLayoutControlItem)).EndInit();
			((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
