/*
 * Edits a device's GSM settings: an auto-answer count, the transport protocol and the minimum
 * number of saved records. The constructor builds the table columns and fills the protocol combo
 * box with display text and integer IDs. SetDataBindings then loads the three status parameters
 * into a single row via CreateNewBindingSource and binds the controls. PullData commits edits and
 * writes the three columns back under their parameter IDs. The combo box gets its item list in the
 * constructor, so its SelectedValue has items to match once it is bound.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace tavl.FM4Configuration.FM2
{
	public class GsmPanel : ConfigurationPanel
	{
		public GsmPanel()
		{
			InitializeComponent();
			t = new DataTable();
			t.Locale = System.Globalization.CultureInfo.InvariantCulture;
			t.Columns.Add(GSMAUTOANSWER_PROP_NAME, typeof(string));
			t.Columns.Add(GSMPROTO_PROP_NAME, typeof(string));
			t.Columns.Add(GSMMINRECORDS_PROP_NAME, typeof(string));
			// Each protocol pairs a resource display string with the integer ID stored in the
			// parameter: TCP is 0 and UDP is 1.
			gsmProtocols.Add(new KeyValuePair<string, int>(tavl.Properties.Resources.Proto_TCP, TCP_PROTO_ID));
			gsmProtocols.Add(new KeyValuePair<string, int>(tavl.Properties.Resources.Proro_UDP, UDP_PROTO_ID));
			// Key is shown in the list and Value becomes SelectedValue, so the bound column
			// receives the integer ID, not the text.
			protoComboBox.DisplayMember = "Key";
			protoComboBox.ValueMember = "Value";
			protoComboBox.DataSource = gsmProtocols;
		}
		#region Common properties

		public override void PullData()
		{
			base.PullData();
			// Skips writing when there is no base table data or the last load failed and left
			// _bindingSource null.
			if ((_table == null) || (_table != null && _table.Rows.Count == 0)  || _bindingSource == null)
				return;
			// Commits pending control edits to the row before its values are read.
			_bindingSource.EndEdit();
			DataRowView r = (DataRowView)_bindingSource.Current;
			SetCurrentStatusParameterValue(GSMAUTOANSWER_PROP_ID, r[GSMAUTOANSWER_PROP_NAME]);
			SetCurrentStatusParameterValue(GSMPROTO_PROP_ID, r[GSMPROTO_PROP_NAME]);
			SetCurrentStatusParameterValue(GSMMINRECORDS_PROP_ID, r[GSMMINRECORDS_PROP_NAME]);
		}
		#endregion
		#region Form Data Bindings

		protected override void SetDataBindings()
		{
			base.SetDataBindings();
			autoAnswerNumericUpDown.DataBindings.Clear();
			protoComboBox.DataBindings.Clear();
			minSavedRecordsNumericUpDown.DataBindings.Clear();
			if (CreateNewBindingSource())
			{
				Binding b = new Binding(
					"Value",
					_bindingSource,
					GSMAUTOANSWER_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				autoAnswerNumericUpDown.DataBindings.Add(b);
				Binding b2 = new Binding(
					"SelectedValue",
					_bindingSource,
					GSMPROTO_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				// The base ComboboxBinding handlers sit between the string column and the combo
				// box's int SelectedValue.
				b2.Parse += new ConvertEventHandler(ComboboxBinding_Parse);
				b2.Format += new ConvertEventHandler(ComboboxBinding_Format);
				protoComboBox.DataBindings.Add(b2);
				Binding b3 = new Binding(
					"Value",
					_bindingSource,
					GSMMINRECORDS_PROP_NAME,
					true,
					DataSourceUpdateMode.OnPropertyChanged);
				minSavedRecordsNumericUpDown.DataBindings.Add(b3);
			}
		}

		/// <summary>
		/// Reads the three parameters in order into one new row. Any null value returns false,
		/// leaving t empty and _bindingSource null, so PullData will skip writing.
		/// </summary>
		private bool CreateNewBindingSource()
		{
			_bindingSource = null;
			t.Clear();
			DataRow r = t.NewRow();
			object v = null;
			if ((v = GetCurrentStatusParameterValue(GSMAUTOANSWER_PROP_ID)) == null)
			{
				return false;
			}
			r[GSMAUTOANSWER_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GSMPROTO_PROP_ID)) == null)
			{
				return false;
			}
			r[GSMPROTO_PROP_NAME] = v;
			if ((v = GetCurrentStatusParameterValue(GSMMINRECORDS_PROP_ID)) == null)
			{
				return false;
			}
			r[GSMMINRECORDS_PROP_NAME] = v;
			t.Rows.Add(r);
			_bindingSource = new BindingSource(t, string.Empty);
			return true;
		}
		#endregion
		#region Private member data and Constants

		private const int GSMAUTOANSWER_PROP_ID = 1230;
		private const string GSMAUTOANSWER_PROP_NAME = "GsmAutoAnswer";
		private const int GSMPROTO_PROP_ID = 1231;
		private const string GSMPROTO_PROP_NAME = "GsmProtocol";
		private const int GSMMINRECORDS_PROP_ID = 1232;
		private const string GSMMINRECORDS_PROP_NAME = "GsmMinSavedRecords";
		/// <summary>
		/// These IDs are the Value members of gsmProtocols, so they are the values SelectedValue
		/// yields.
		/// </summary>
		private const int TCP_PROTO_ID = 0;
		private const int UDP_PROTO_ID = 1;
		private DataTable t;
		private BindingSource _bindingSource = null;
		private readonly List<KeyValuePair<string, int>> gsmProtocols = new List<KeyValuePair<string, int>>();

		#endregion
		#region KJUGP

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor.  The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tavl.FM4Configuration.FM2.GsmPanel));
			this.autoAnswerLabel = new System.Windows.Forms.Label();
			this.autoAnswerNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.ringsLabel = new System.Windows.Forms.Label();
			this.protoLabel = new System.Windows.Forms.Label();
			this.protoComboBox = new System.Windows.Forms.ComboBox();
			this.minSavedRecLabel = new System.Windows.Forms.Label();
			this.minSavedRecordsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoAnswerNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minSavedRecordsNumericUpDown)).BeginInit();
			this.SuspendLayout();
			//
			// topLabel
			//
			resources.ApplyResources(this.topLabel, "topLabel");
			//
			// panel
			//
			this.panel.Controls.Add(this.minSavedRecordsNumericUpDown);
			this.panel.Controls.Add(this.minSavedRecLabel);
			this.panel.Controls.Add(this.protoComboBox);
			this.panel.Controls.Add(this.protoLabel);
			this.panel.Controls.Add(this.ringsLabel);
			this.panel.Controls.Add(this.autoAnswerNumericUpDown);
			this.panel.Controls.Add(this.autoAnswerLabel);
			//
			// autoAnswerLabel
			//
			resources.ApplyResources(this.autoAnswerLabel, "autoAnswerLabel");
			this.autoAnswerLabel.Name = "autoAnswerLabel";
			//
			// autoAnswerNumericUpDown
			//
			resources.ApplyResources(this.autoAnswerNumericUpDown, "autoAnswerNumericUpDown");
			this.autoAnswerNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.autoAnswerNumericUpDown.Name = "autoAnswerNumericUpDown";
			this.autoAnswerNumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			//
			// ringsLabel
			//
			resources.ApplyResources(this.ringsLabel, "ringsLabel");
			this.ringsLabel.Name = "ringsLabel";
			//
			// protoLabel
			//
			resources.ApplyResources(this.protoLabel, "protoLabel");
			this.protoLabel.Name = "protoLabel";
			//
			// protoComboBox
			//
			this.protoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.protoComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.protoComboBox, "protoComboBox");
			this.protoComboBox.Name = "protoComboBox";
			//
			// minSavedRecLabel
			//
			resources.ApplyResources(this.minSavedRecLabel, "minSavedRecLabel");
			this.minSavedRecLabel.Name = "minSavedRecLabel";
			//
			// minSavedRecordsNumericUpDown
			//
			resources.ApplyResources(this.minSavedRecordsNumericUpDown, "minSavedRecordsNumericUpDown");
			this.minSavedRecordsNumericUpDown.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.minSavedRecordsNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.minSavedRecordsNumericUpDown.Name = "minSavedRecordsNumericUpDown";
			this.minSavedRecordsNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			//
			// GsmPanel
			//
			resources.ApplyResources(this, "$this");
			this.Name = "GsmPanel";
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoAnswerNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minSavedRecordsNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private Label ringsLabel;
		private Label protoLabel;
		/// <summary>
		/// The designer allows 0 to 255 and sets 3 as the initial value.
		/// </summary>
		private NumericUpDown autoAnswerNumericUpDown;
		private Label autoAnswerLabel;
		private Label minSavedRecLabel;
		/// <summary>
		/// The designer allows 1 to 30 and sets 10 as the initial value.
		/// </summary>
		private NumericUpDown minSavedRecordsNumericUpDown;
		private ComboBox protoComboBox;
		private IContainer components;
		#endregion
	}
}
