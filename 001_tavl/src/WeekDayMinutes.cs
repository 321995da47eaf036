/*
 * Lets a user pick days of the week and ten-minute slots of the day, and stores the choice as a
 * 38-character hex string. The constructor builds a 24-by-6 grid of RankedCheckEdit cells. Each
 * cell sits under an hour-column checker and a ten-minute-row checker, and these sit under one
 * master checker. If a value is given, ParseParameterValue ticks the matching boxes, and
 * GetRowParameterValue reads the boxes back into the same format. RankedCheckEdit links boxes to
 * parents and children, so ticking a checker ticks everything below it and a parent shows checked,
 * unchecked or indeterminate from its children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Converter;

namespace tavl
{
	public sealed class WeekDayMinutes : XtraForm
	{
		/// <summary>
		/// 24 hour columns by 6 ten-minute rows gives 144 slots, exactly the 18 bytes of 8 bits
		/// that follow the day byte.
		/// </summary>
		private const int ColumnsCount = 24;
		private const int RowsCount = 6;

		/// <summary>
		/// Indexed 1 to 7, Monday to Sunday; slot 0 stays null, so every loop over it starts at 1.
		/// </summary>
		private readonly CheckEdit[] _weekDays;

		/// <summary>
		/// Indexed [hour, ten-minute row] and filled by CreateRankedCheckEditLayout, which must run
		/// before parsing or reading.
		/// </summary>
		private readonly CheckEdit[,] _data;

		private IContainer components;
		private CheckEdit mondayCheckBox;
		private CheckEdit tuesdayCheckBox;
		private CheckEdit wednesdayCheckBox;
		private CheckEdit thusdayCheckBox;
		private CheckEdit fridayCheckBox;
		private CheckEdit saturdayCheckBox;
		private CheckEdit sundayCheckBox;
		private SimpleButton setAllButton;
		private SimpleButton clearAllButton;
		private SimpleButton saveButton;
		private SimpleButton cancelButton;
		private DataGridView minutesDataGridView;
		private LayoutConverter layoutConverter1;
		private TableLayoutPanel minutesTableLayoutPanel;
		private CheckEdit mainCheckEdit;
		private CheckEdit checkEdit1;
		private CheckEdit checkEdit3;

		public WeekDayMinutes(string rowParameterValue, string parameterName)
		{
			InitializeComponent();

			Text = parameterName;

			_weekDays = new CheckEdit[8];
			_weekDays[1] = mondayCheckBox;
			_weekDays[2] = tuesdayCheckBox;
			_weekDays[3] = wednesdayCheckBox;
			_weekDays[4] = thusdayCheckBox;
			_weekDays[5] = fridayCheckBox;
			_weekDays[6] = saturdayCheckBox;
			_weekDays[7] = sundayCheckBox;

			_data = new CheckEdit[ColumnsCount, RowsCount];

			// The grid has to exist before parsing, because ParseParameterValue writes into _data.
			CreateRankedCheckEditLayout();
			if(!string.IsNullOrEmpty(rowParameterValue))
			{
				//00040000000000000000000000000000000000
				//00 0000 0000 0000 0000 0000 0000 0000 0000
				//D3 D4-D21
				ParseParameterValue(rowParameterValue);
			}
		}

		/// <summary>
		/// Bit i-1 of the first byte is weekday i. Each of the next 18 bytes packs 8 consecutive
		/// slots, low bit first, where slot = hour*6 + ten-minute row. Example: Monday and
		/// Wednesday give 5, written "05"; if only 01:10 is checked, that is slot 7, bit 7 of byte
		/// 0, written "80", so the result is "0580" followed by 34 zeros.
		/// </summary>
		public string GetRowParameterValue()
		{
			short weedDayValue = 1;
			short days = 0;
			for(int i = 1; i < 8; i++)
			{
				if( _weekDays[i].Checked)
				{
					days |= weedDayValue;
				}
				weedDayValue <<= 1;
			}
			string pv = Convert.ToString(days, 16).ToUpper(CultureInfo.InvariantCulture);
			// Convert.ToString writes no leading zero, so values below 16 are padded to keep every
			// field two characters wide.
			if(pv.Length == 1)
			{
				pv = "0" + pv;
			}
			string res = pv;
			for(int i = 0; i < 18; i++)
			{
				days = 0;
				weedDayValue = 1;
				for(int j = 0; j < 8; j++)
				{
					int ind = i * 8 + j;
					// ind / 6 is the hour column and ind % 6 the ten-minute row; for example ind
					// 13 maps to _data[2, 1], which is 02:10.
					var e = _data[ind / RowsCount, ind % RowsCount];
					if(e.Checked)
					{
						days |= weedDayValue;
					}
					weedDayValue <<= 1;
				}
				pv = Convert.ToString(days, 16).ToUpper(CultureInfo.InvariantCulture);
				if(pv.Length == 1)
				{
					pv = "0" + pv;
				}
				res += pv;
			}
			return res;
		}

		#region Methods
		/// <summary>
		/// Row 0 holds hour labels, row 1 hour checkers and rows 2-7 the slots; column 0 holds the
		/// master checker at (0,1) and the row checkers.
		/// </summary>
		private void CreateRankedCheckEditLayout()
		{
			var sw = new Stopwatch();
			sw.Start();

			SuspendLayout();

			var hourCheckEdits = new RankedCheckEdit[ColumnsCount];
			var intHourCheckEdits = new RankedCheckEdit[RowsCount];

			// Clearing removes the check edits the designer placed in the panel before the
			// generated ones are added.
			minutesTableLayoutPanel.Controls.Clear();
			// 8 rows are the label row, the hour-checker row and 6 slot rows; 25 columns are the
			// row-checker column plus 24 hours.
			minutesTableLayoutPanel.RowCount = 8;
			minutesTableLayoutPanel.ColumnCount = 25;

			//Definiujemy główny przełącznik
			var allCheckEdit = new RankedCheckEdit {Text = string.Empty};
			((BaseRepositoryItemCheckEdit)allCheckEdit.Properties).GlyphAlignment = HorzAlignment.Center;
			allCheckEdit.Width = 10;
			minutesTableLayoutPanel.Controls.Add(allCheckEdit, 0, 1);

			for (int i = 0; i < ColumnsCount; i++)
			{
				var hourString = i.ToString("00", CultureInfo.InvariantCulture) + " h";

				var hourCheckBox = new RankedCheckEdit { Text = string.Empty };
				hourCheckBox.AddParent(allCheckEdit);
				hourCheckBox.Font = new System.Drawing.Font(hourCheckBox.Font, System.Drawing.FontStyle.Bold);
				((BaseRepositoryItemCheckEdit)hourCheckBox.Properties).GlyphAlignment = HorzAlignment.Center;
				hourCheckBox.Width = 10;

				minutesTableLayoutPanel.Controls.Add(new Label { Text = hourString, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold), AutoSize = true, Margin = new Padding(0) }, i + 1, 0);
				minutesTableLayoutPanel.Controls.Add(hourCheckBox, i + 1, 1);

				hourCheckEdits[i] = hourCheckBox;
			}
			for (int i = 0; i < RowsCount; i++)
			{
				var hourString = i + "0 min";

				var hourCheckBox = new RankedCheckEdit {Text = hourString};
				hourCheckBox.AddParent(allCheckEdit);
				hourCheckBox.Font = new System.Drawing.Font(hourCheckBox.Font, System.Drawing.FontStyle.Bold);
				((BaseRepositoryItemCheckEdit)hourCheckBox.Properties).AutoWidth = true;

				minutesTableLayoutPanel.Controls.Add(hourCheckBox, 0, i + 2);

				intHourCheckEdits[i] = hourCheckBox;
			}

			for(int i = 0; i < ColumnsCount; i++)
			{
				for(int j = 0; j < RowsCount; j++)
				{
					var minuteCheckBox = new RankedCheckEdit {Text = string.Empty};
					// Each cell has two parents, so ticking either its hour column or its
					// ten-minute row sets it.
					minuteCheckBox.AddParent(hourCheckEdits[i]);
					minuteCheckBox.AddParent(intHourCheckEdits[j]);
					minuteCheckBox.Width = 10;
					((BaseRepositoryItemCheckEdit)minuteCheckBox.Properties).GlyphAlignment = HorzAlignment.Center;

					minutesTableLayoutPanel.Controls.Add(minuteCheckBox, i + 1, j + 2);

					_data[i, j] = minuteCheckBox;
				}
			}

			ResumeLayout();
		}

		/// <summary>
		/// Returns false and changes nothing when the value is shorter than 38 characters; a
		/// non-hex pair makes Convert.ToByte throw FormatException. It only ever sets boxes to
		/// checked.
		/// </summary>
		private bool ParseParameterValue(string rowParameterValue)
		{
			//00040000000000000000000000000000000000
			//00 0000 0000 0000 0000 0000 0000 0000 0000
			//D3 D4-D21
			//First converting param
			if (rowParameterValue.Length < 38)
			{
				return false;
			}

			var dayParameter = rowParameterValue.Substring(0, 2);
			var dayValue = Convert.ToByte(dayParameter, 16);
			short dayNum = 1;
			for (int i = 1; i < 8; i++)
			{
				if ((dayValue & dayNum) == dayNum)
				{
					_weekDays[i].Checked = true;
				}
				dayNum <<= 1;
			}
			for (int i = 0; i < 18; i++)
			{
				// The day byte takes characters 0-1, so slot byte i starts at character 2*(i+1).
				var dayMinutesParameter = rowParameterValue.Substring(2 * (1 + i), 2);
				var dayMinutesValue = Convert.ToByte(dayMinutesParameter, 16);

				dayNum = 1;
				for (int j = 0; j < 8; j++)
				{
					if ((dayMinutesValue & dayNum) == dayNum)
					{
						// Slot index times 10 gives minutes since midnight, and DateTime splits
						// that into hour and ten-minute row, the same mapping GetRowParameterValue
						// uses. Example: i 1, j 2 is slot 10, which is 100 minutes, 01:40, so
						// column 1, row 4.
						var minutes = (i * 8 + j) * 10;
						var dataMinutes = new DateTime();
						dataMinutes = dataMinutes.AddMinutes(minutes);
						var row = int.Parse((dataMinutes.TimeOfDay.Minutes / 10).ToString("0", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
						var column = int.Parse(dataMinutes.TimeOfDay.Hours.ToString("00", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
						_data[column, row].Checked = true;
					}
					dayNum <<= 1;
				}

			}
			return true;
		}
		#endregion

		#region Events
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void clearAllButton_Click(object sender, System.EventArgs e)
		{
		}

		private void setAllButton_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			var resources = new ComponentResourceManager(typeof(WeekDayMinutes));
			mondayCheckBox = new CheckEdit();
			tuesdayCheckBox = new CheckEdit();
			wednesdayCheckBox = new CheckEdit();
			thusdayCheckBox = new CheckEdit();
			fridayCheckBox = new CheckEdit();
			saturdayCheckBox = new CheckEdit();
			sundayCheckBox = new CheckEdit();
			setAllButton = new SimpleButton();
			clearAllButton = new SimpleButton();
			saveButton = new SimpleButton();
			cancelButton = new SimpleButton();
			minutesDataGridView = new DataGridView();
			layoutConverter1 = new LayoutConverter(components);
			minutesTableLayoutPanel = new TableLayoutPanel();
			checkEdit3 = new CheckEdit();
			mainCheckEdit = new CheckEdit();
			checkEdit1 = new CheckEdit();
			((ISupportInitialize)mondayCheckBox.Properties).BeginInit();
			((ISupportInitialize)tuesdayCheckBox.Properties).BeginInit();
			((ISupportInitialize)wednesdayCheckBox.Properties).BeginInit();
			((ISupportInitialize)thusdayCheckBox.Properties).BeginInit();
			((ISupportInitialize)fridayCheckBox.Properties).BeginInit();
			((ISupportInitialize)saturdayCheckBox.Properties).BeginInit();
			((ISupportInitialize)sundayCheckBox.Properties).BeginInit();
			((ISupportInitialize)minutesDataGridView).BeginInit();
			minutesTableLayoutPanel.SuspendLayout();
			((ISupportInitialize)checkEdit3.Properties).BeginInit();
			((ISupportInitialize)mainCheckEdit.Properties).BeginInit();
			((ISupportInitialize)checkEdit1.Properties).BeginInit();
			SuspendLayout();
			// 
			// mondayCheckBox
			// 
			resources.ApplyResources(mondayCheckBox, "mondayCheckBox");
			mondayCheckBox.Name = "mondayCheckBox";
			mondayCheckBox.Properties.Caption = resources.GetString("mondayCheckBox.Properties.Caption");
			// 
			// tuesdayCheckBox
			// 
			resources.ApplyResources(tuesdayCheckBox, "tuesdayCheckBox");
			tuesdayCheckBox.Name = "tuesdayCheckBox";
			tuesdayCheckBox.Properties.Caption = resources.GetString("tuesdayCheckBox.Properties.Caption");
			// 
			// wednesdayCheckBox
			// 
			resources.ApplyResources(wednesdayCheckBox, "wednesdayCheckBox");
			wednesdayCheckBox.Name = "wednesdayCheckBox";
			wednesdayCheckBox.Properties.Caption = resources.GetString("wednesdayCheckBox.Properties.Caption");
			// 
			// thusdayCheckBox
			// 
			resources.ApplyResources(thusdayCheckBox, "thusdayCheckBox");
			thusdayCheckBox.Name = "thusdayCheckBox";
			thusdayCheckBox.Properties.Caption = resources.GetString("thusdayCheckBox.Properties.Caption");
			// 
			// fridayCheckBox
			// 
			resources.ApplyResources(fridayCheckBox, "fridayCheckBox");
			fridayCheckBox.Name = "fridayCheckBox";
			fridayCheckBox.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("fridayCheckBox.Properties.Appearance.ForeColor");
			fridayCheckBox.Properties.Appearance.Options.UseForeColor = true;
			fridayCheckBox.Properties.Caption = resources.GetString("fridayCheckBox.Properties.Caption");
			// 
			// saturdayCheckBox
			// 
			resources.ApplyResources(saturdayCheckBox, "saturdayCheckBox");
			saturdayCheckBox.Name = "saturdayCheckBox";
			saturdayCheckBox.Properties.Caption = resources.GetString("saturdayCheckBox.Properties.Caption");
			// 
			// sundayCheckBox
			// 
			resources.ApplyResources(sundayCheckBox, "sundayCheckBox");
			sundayCheckBox.Name = "sundayCheckBox";
			sundayCheckBox.Properties.Caption = resources.GetString("sundayCheckBox.Properties.Caption");
			// 
			// setAllButton
			// 
			resources.ApplyResources(setAllButton, "setAllButton");
			setAllButton.Name = "setAllButton";
			setAllButton.Click += setAllButton_Click;
			// 
			// clearAllButton
			// 
			resources.ApplyResources(clearAllButton, "clearAllButton");
			clearAllButton.Name = "clearAllButton";
			clearAllButton.Click += clearAllButton_Click;
			// 
			// saveButton
			// 
			resources.ApplyResources(saveButton, "saveButton");
			saveButton.DialogResult = DialogResult.OK;
			saveButton.Name = "saveButton";
			// 
			// cancelButton
			// 
			resources.ApplyResources(cancelButton, "cancelButton");
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Name = "cancelButton";
			cancelButton.Click += cancelButton_Click;
			// 
			// minutesDataGridView
			// 
			minutesDataGridView.AllowUserToAddRows = false;
			minutesDataGridView.AllowUserToDeleteRows = false;
			minutesDataGridView.AllowUserToResizeColumns = false;
			minutesDataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(minutesDataGridView, "minutesDataGridView");
			minutesDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			minutesDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			minutesDataGridView.Name = "minutesDataGridView";
			minutesDataGridView.RowHeadersVisible = false;
			minutesDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			// 
			// minutesTableLayoutPanel
			// 
			resources.ApplyResources(minutesTableLayoutPanel, "minutesTableLayoutPanel");
			minutesTableLayoutPanel.BackColor = System.Drawing.Color.White;
			minutesTableLayoutPanel.Controls.Add(checkEdit3, 0, 1);
			minutesTableLayoutPanel.Controls.Add(mainCheckEdit, 0, 0);
			minutesTableLayoutPanel.Controls.Add(checkEdit1, 1, 0);
			minutesTableLayoutPanel.Name = "minutesTableLayoutPanel";
			// 
			// checkEdit3
			// 
			checkEdit3.AutoSizeInLayoutControl = true;
			resources.ApplyResources(checkEdit3, "checkEdit3");
			checkEdit3.Name = "checkEdit3";
			checkEdit3.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("checkEdit3.Properties.Appearance.BackColor");
			checkEdit3.Properties.Appearance.Options.UseBackColor = true;
			checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
			// 
			// mainCheckEdit
			// 
			mainCheckEdit.AutoSizeInLayoutControl = true;
			resources.ApplyResources(mainCheckEdit, "mainCheckEdit");
			mainCheckEdit.Name = "mainCheckEdit";
			mainCheckEdit.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("mainCheckEdit.Properties.Appearance.BackColor");
			mainCheckEdit.Properties.Appearance.Options.UseBackColor = true;
			// 
			// checkEdit1
			// 
			resources.ApplyResources(checkEdit1, "checkEdit1");
			checkEdit1.Name = "checkEdit1";
			checkEdit1.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("checkEdit1.Properties.Appearance.BackColor");
			checkEdit1.Properties.Appearance.Options.UseBackColor = true;
			checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
			// 
			// WeekDayMinutes
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(minutesTableLayoutPanel);
			Controls.Add(minutesDataGridView);
			Controls.Add(cancelButton);
			Controls.Add(saveButton);
			Controls.Add(clearAllButton);
			Controls.Add(setAllButton);
			Controls.Add(sundayCheckBox);
			Controls.Add(saturdayCheckBox);
			Controls.Add(fridayCheckBox);
			Controls.Add(thusdayCheckBox);
			Controls.Add(wednesdayCheckBox);
			Controls.Add(tuesdayCheckBox);
			Controls.Add(mondayCheckBox);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "WeekDayMinutes";
			ShowIcon = false;
			ShowInTaskbar = false;
			((ISupportInitialize)mondayCheckBox.Properties).EndInit();
			((ISupportInitialize)tuesdayCheckBox.Properties).EndInit();
			((ISupportInitialize)wednesdayCheckBox.Properties).EndInit();
			((ISupportInitialize)thusdayCheckBox.Properties).EndInit();
			((ISupportInitialize)fridayCheckBox.Properties).EndInit();
			((ISupportInitialize)saturdayCheckBox.Properties).EndInit();
			((ISupportInitialize)sundayCheckBox.Properties).EndInit();
			((ISupportInitialize)minutesDataGridView).EndInit();
			minutesTableLayoutPanel.ResumeLayout(false);
			((ISupportInitialize)checkEdit3.Properties).EndInit();
			((ISupportInitialize)mainCheckEdit.Properties).EndInit();
			((ISupportInitialize)checkEdit1.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}

	/// <summary>
	/// A tri-state check box with parents and children. A change pushes its Checked value down to
	/// all children, then recomputes each direct parent from that parent's children.
	/// </summary>
	internal sealed class RankedCheckEdit: CheckEdit
	{
		#region Fields
		private readonly List<RankedCheckEdit> _children = new List<RankedCheckEdit>();
		#endregion

		#region Properties
		public List<RankedCheckEdit> Children
		{
			get { return _children; }
		}

		public List<RankedCheckEdit> Parents
		{
			get { return _parents; }
		}

		/// <summary>
		/// Flags set around programmatic changes so CheckStateChanged neither re-enters nor
		/// cascades in the wrong direction.
		/// </summary>
		private bool AllowUpdateParents{ get; set; }
		private bool AllowCheckedChanged { get; set; }
		#endregion

		#region Constructors
		public RankedCheckEdit()
		{
			CheckStateChanged += OnCheckStateChanged;

			AllowCheckedChanged = true;
			AllowUpdateParents = true;

			// Lets the box show Indeterminate when its children disagree.
			Properties.AllowGrayed = true;

			Dock = DockStyle.Fill;
			Margin = new Padding(0);
		}
		#endregion
		/// <summary>
		/// Field initializers run before the constructor body, so _parents is ready there despite
		/// its position.
		/// </summary>
		private readonly List<RankedCheckEdit> _parents = new List<RankedCheckEdit>();

		#region Methods
		private void OnCheckStateChanged(object sender, System.EventArgs e)
		{
			if(!AllowCheckedChanged)
				return;

			ClearIndetermined();

			CheckChildren();
			if(!AllowUpdateParents)
				return;
			// Skipped when a parent is pushing its value down, because that parent already knows
			// the result.
			UpdateParentsChecked();
		}

		private void CheckChildren()
		{
			foreach(var c in Children)
			{
				// While it takes the parent's value, the child does not recompute its parents, but
				// it still pushes the value on to its own children.
				c.AllowUpdateParents = false;
				c.Checked = Checked;
				c.AllowUpdateParents = true;
			}
		}

		/// <summary>
		/// A parent whose children all agree takes their value, and any mismatch makes it
		/// Indeterminate, e.g. an hour column with 3 of 6 cells checked. The parent's handler is
		/// suppressed, so it neither pushes back down nor updates its own parents.
		/// </summary>
		private void UpdateParentsChecked()
		{
			const bool isChecked = true;
			
			foreach(var p in Parents)
			{
				bool? checkedState = null;
				foreach(var c in p.Children)
				{
					var state = c.Checked;
					if(!checkedState.HasValue)
						checkedState = state;
					else if(state != checkedState || !checkedState.HasValue)
					{
						checkedState = null;
						break;
					}
				}
				p.AllowCheckedChanged = false;
				{
					var state = checkedState.GetValueOrDefault();
					if(checkedState.HasValue)
					{
						if(!state)
							p.CheckState = CheckState.Unchecked;
						else if(state == isChecked)
							p.CheckState = CheckState.Checked;
					}
					else
						p.CheckState = CheckState.Indeterminate;
				}
				p.AllowCheckedChanged = true;
			}
		}

		private void ClearIndetermined()
		{
			// Acts only when the editor reports a user modification. A click that lands on
			// Indeterminate becomes Unchecked, with the flag preventing re-entry.
			if(!IsModified)
				return;
			AllowCheckedChanged = false;
			if(CheckState == CheckState.Indeterminate)
				CheckState = CheckState.Unchecked;
			AllowCheckedChanged = true;
		}

		private void AddChild(RankedCheckEdit child)
		{
			Children.Add(child);
		}

		/// <summary>
		/// Links both ways; the order of AddParent calls sets the order in which parents are
		/// recomputed.
		/// </summary>
		public void AddParent(RankedCheckEdit parent)
		{
			Parents.Add(parent);
			parent.AddChild(this);
		}

		#endregion
	}
}
