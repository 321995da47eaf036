/*
 * Builds the form where report parameters are edited, and wires each editor control found under
 * the tab pages to a shared data source. Editors are located by name prefix. Their change events
 * call WriteValueToDataSource with the name of the property that holds the value. Some change
 * events first toggle dependent controls through the Enable… helpers. Data bindings are added on
 * Load, after ReportParametersBase_Load, and never in the designer. HideControls runs only after
 * every tab page has been wired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Windows;
using tavl.Properties;
using tavl;
using Telleza.Reporting;


namespace tavl
{
	public partial class FrmReportParameters : System.Windows.Forms.Form
	{
		/// <summary>
		/// Row filter expression that selects rows whose Name column equals the formatted value.
		/// For example, "RP_GL_MAPNAME" gives Name='RP_GL_MAPNAME'.
		/// </summary>
		protected const string nameRowFilter = "Name='{0}'";
		/// <summary>
		/// Joins two strings with nothing between them. For example, PARAMPREFIX plus
		/// "TEMPERATUREMAX" gives "RP_GL_TEMPERATUREMAX", the same text that follows the type
		/// prefix in the editor control names below.
		/// </summary>
		protected const string PARAMFORMAT = "{0}{1}";
		/// <summary>
		/// Parameter-name prefix that also appears inside every editor control name, such as
		/// numUD_RP_GL_GASTANKDELTA.
		/// </summary>
		private const string PARAMPREFIX = "RP_GL_";
		
		protected System.Windows.Forms.BindingSource parametersBindingSource;
		protected System.Data.DataSet parameters;
		private Report report;
		/// <summary>
		/// Filled by AddCtrlEvents with every Button found under the tab pages, not only those
		/// named resetButton…; used again when the form closes.
		/// </summary>
		protected List<Button> resetButtons;

		private System.ComponentModel.IContainer components;

		#region Controls declaration
		protected System.Windows.Forms.Button cancelButton;
		protected System.Windows.Forms.Button okButton;
		protected Button resetBaseButton;
		protected Button applyButton;
		private ToolTip toolTip1;
		private TabControl tabControlReportParams;
		private TabPage tabPageCommon;
		private TabPage tabPageGeo;
		private TabPage tabPageGasTank;
		private TabPage tabPageWorkTime;
		private TabPage tabPageTemperature;
		private TableLayoutPanel tableLayoutPanel3;
		private PictureBox pictureBox43;
		private PictureBox pictureBox45;
		private Label labelMaxTemp;
		private Label labelMinTemp;
		/// <summary>
		/// Naming rule that AddCtrlEvents depends on: a type prefix (numUD_, dtp_, ckb_, cmb_,
		/// txt_) followed by RP_GL_ and the parameter name. Renaming a control so it drops this
		/// prefix silently stops its edits from reaching the data source.
		/// </summary>
		private NumericUpDown numUD_RP_GL_TEMPERATUREMAX;
		private NumericUpDown numUD_RP_GL_TEMPERATUREMIN;
		private Button resetButton44;
		private Button resetButton43;
		private Label labelShowTempErr;
		private Label label17;
		private Label labelTempShowPeriod;
		private Label labelMinTempChangeTime;
		private PictureBox pictureBox40;
		private PictureBox pictureBox41;
		private PictureBox pictureBox42;
		private PictureBox pictureBox44;
		private CheckBox ckb_RP_GL_TEMPERATURESHOWERRORS;
		private NumericUpDown numUD_RP_GL_MAXDATATIMESPAN;
		private DateTimePicker dtp_RP_GL_TEMPERATURESHOWPERIOD;
		private DateTimePicker dtp_RP_GL_TEMPERATUREMINCHANGETIME;
		private Button resetButton48;
		private Button resetButton47;
		private Button resetButton46;
		private Button resetButton45;
		private TableLayoutPanel tableLayoutPanel4;
		private PictureBox pictureBox16;
		private Button resetButton10;
		private CheckBox ckb_RP_GL_SEPARATEWORKTIME;
		private PictureBox pictureBox20;
		private Label label9;
		private Label labelWorkTimeEndsAt;
		private Label labelWorkTimeBegins;
		private PictureBox pictureBox18;
		private DateTimePicker dtp_RP_GL_WORKTIMEENDS;
		private DateTimePicker dtp_RP_GL_WORKTIMEBEGINS;
		private Button resetButton21;
		private Button resetButton20;
		private Button resetButton11;
		private DateTimePicker dtp_RP_GL_NIGHTTIMEPOINT;
		private DateTimePicker dtp_RP_GL_DAYTIMEPOINT;
		private PictureBox pictureBox1;
		private PictureBox pictureBox21;
		private Label label8;
		private Label label7;
		private Button resetButton12;
		private TableLayoutPanel tableLayoutPanel5;
		private TabPage tabPageTripStop;
		private TabPage tabPageAdvanced;
		private TableLayoutPanel tableLayoutPanel6;
		private TableLayoutPanel tableLayoutPanel7;
		private Button resetButton19;
		private NumericUpDown numUD_RP_GL_GASTANKDELTA;
		private PictureBox pictureBox17;
		private Label labelGasTankDelta;
		private Button resetButton24;
		private NumericUpDown numUD_RP_GL_MOVINGDELTA;
		private PictureBox pictureBox24;
		private Label labelMovingDelta;
		private Button resetButton27;
		private Button resetButton26;
		private Button resetButton25;
		private NumericUpDown numUD_RP_GL_FUELADJPOINTS2;
		private NumericUpDown numUD_RP_GL_FUELADJPOINTS1;
		private DateTimePicker dtp_RP_GL_FUELADJTIME;
		private PictureBox pictureBox27;
		private PictureBox pictureBox26;
		private Label labelAdjpoints2;
		private Label labelAdjpoints1;
		private PictureBox pictureBox25;
		private Label labelAdjTime;
		private TabPage tabPageZones;
		private TableLayoutPanel tableLayoutPanel8;
		private Label labelshowdoors;
		private CheckBox ckb_RP_GL_SHOWDOORS;
		private PictureBox pictureBox35;
		private Button resetButton32;
		private Button resetButton33;
		private CheckBox ckb_RP_GL_USEMINSTOPTIME;
		private PictureBox pictureBox34;
		private Label labelUseminstoptime;
		private Label labelMinStopTimeHours;
		private Button resetButton34;
		private NumericUpDown numUD_RP_GL_MINSTOPTIMEHOURS;
		private Button resetButton39;
		private DateTimePicker dtp_RP_GL_MINSTOPDURATIONINSIDEZONE;
		private PictureBox pictureBox32;
		private PictureBox pictureBox38;
		private Label labelMinStopInZone;
		private Button resetButton16;
		private DateTimePicker dtp_RP_GL_MAXTIMEGAP;
		private Label labelMaxtimegap;
		private PictureBox pictureBox4;
		private Label label2;
		private PictureBox pictureBox9;
		private ComboBox cmb_RP_GL_TRIPSTOP;
		private Button resetButton4;
		private Button resetButton7;
		private Label label5;
		private ComboBox cmb_RP_GL_MAXSTOPSPEED;
		private PictureBox pictureBox12;
		private Label minimalStopTimeLabel;
		private PictureBox pictureBox11;
		private DateTimePicker dtp_RP_GL_MINSPEEDTIME;
		private Button resetButton5;
		private Label label1;
		private PictureBox pictureBox13;
		private DateTimePicker dtp_RP_GL_MINENGINETIME;
		private Button resetButton6;
		private Label label6;
		private PictureBox pictureBox19;
		private DateTimePicker dtp_RP_GL_MINSTOPTIME;
		private Button resetButton9;
		private Label labelDriverRegisteringTime;
		private DateTimePicker dtp_RP_GL_NODRIVERDELAY;
		private Button resetButton31;
		private PictureBox pictureBox31;
		private Button resetButton40;
		private CheckBox ckb_RP_GL_SHOWONLYACTIVE;
		private Label labelShowOnlyActive;
		private PictureBox pictureBox39;
		private Button resetButton41;
		private NumericUpDown numUD_RP_GL_MAXROUTESEGMENTLENGTH;
		private Label labelMaxRouteSegmLength;
		private PictureBox pictureBox47;
		private Button resetButton42;
		private DateTimePicker dtp_RP_GL_MAXROUTESEGMENTTIME;
		private Label labelMaxRouteSegmTime;
		private PictureBox pictureBox46;
		private PictureBox pictureBox37;
		private NumericUpDown numUD_RP_GL_MAXSTOPTIMEMINUTES;
		private PictureBox pictureBox36;
		private Button resetButton38;
		private NumericUpDown numUD_RP_GL_MAXSTOPTIMEHOURS;
		private Button resetButton36;
		private Button resetButton37;
		private CheckBox ckb_RP_GL_USEMAXSTOPTIME;
		private Button resetButton35;
		private NumericUpDown numUD_RP_GL_MINSTOPTIMEMINUTES;
		private PictureBox pictureBox29;
		private PictureBox pictureBox33;
		private Label labelMaxStopTimeMinutes;
		private Label labelMaxStopTimeHours;
		private Label labelUsemaxstoptime;
		private Label labelMinStopTimeMinutes;
		private TableLayoutPanel tableLayoutPanel2;
		private Button resetButton30;
		private Button resetButton29;
		private TextBox txt_RP_GL_GEOINFOFORMATADDRESS;
		private TextBox txt_RP_GL_GEOINFOFORMATPLACE;
		private PictureBox pictureBox30;
		private PictureBox pictureBox28;
		private Label labelGeoinfoformatForAddress;
		private Label labelGeoinfoformatForPlace;
		private Button resetButton23;
		private Button resetButton22;
		private Button resetButton13;
		private TextBox txt_RP_GL_GEOINFOFORMAT;
		private TextBox txt_RP_GL_MAPNAME;
		private ComboBox cmb_RP_GL_PLACEINFOSOURCE;
		private PictureBox pictureBox23;
		private PictureBox pictureBox22;
		private PictureBox pictureBox7;
		private Label labelGeoinfoformat;
		private Label labelMapName;
		private Label labelPlaceInfo;
		private Button resetButton1;
		private Label labelRgeo;
		private PictureBox pictureBox6;
		private ComboBox cmb_RP_GL_RGEOINFOSOURCE;
		private Label label10;
		private PictureBox pictureBox14;
		private ComboBox cmb_RP_GL_SHOWLASTSTOP;
		private Button resetButton8;
		private TableLayoutPanel tableLayoutPanel1;
		private PictureBox pictureBox10;
		private PictureBox pictureBox8;
		private Label minimalMovementTimeLabel;
		private Label labelNodatatimeout;
		private Label labelFuel;
		private Button resetButton3;
		private Button resetButton14;
		private ComboBox cmb_RP_GL_DISTANCESOURCE;
		private DateTimePicker dtp_RP_GL_NODATATIMEOUT;
		private PictureBox pictureBox2;
		private ComboBox cmb_RP_GL_FUELSOURCE;
		private Button resetButton15;
		private Label labelMinFuelAlmmount;
		private Label labelMaxFuelRate;
		private PictureBox pictureBox5;
		private PictureBox pictureBox15;
		private NumericUpDown numUD_RP_GL_MINFUELAMOUNT;
		private NumericUpDown numUD_RP_GL_MAXFUELRATE;
		private Button resetButton17;
		private Button resetButton18;
		private Label labelSpeedDataSource;
		private ComboBox cmb_RP_GL_SPEEDSOURCE;
		private Button resetButton2;
		private PictureBox pictureBox3;
		#endregion

		#region Initialization and destruction of class "FrmReportParameters"

		public FrmReportParameters()
		{
			InitializeComponent();
			// Starts disabled; the visibility of this button is exposed through
			// ResetButtonVisible.
			resetBaseButton.Enabled = false;

			// Load handlers run in subscription order, so ReportParametersBase_Load finishes
			// before the data bindings are added.
			Load += ReportParametersBase_Load;
			Load += (sender, e) =>
				{
					// Skips binding while the form is hosted in the designer.
					if (!DesignMode)
						AddControlDataBindings();
				};
			// Must be created before the tab-page loop below, because AddCtrlEvents adds to this
			// list and would throw NullReferenceException if it were still null.
			this.resetButtons = new List<Button>();
			this.FormClosing += (sender, e) =>
				{
					// Walks every collected button and unsubscribes resetButton_Click as the form
					// closes.
					foreach (var button in this.resetButtons)
					{
						button.Click -= resetButton_Click;
					}
				};
			// Only the direct children of each TabPage are passed in. AddCtrlEvents inspects the
			// children of what it receives, so a control placed directly on a TabPage gets no
			// events of its own. Only the contents of containers such as the TableLayoutPanels are
			// wired.
			foreach (TabPage page in this.tabControlReportParams.TabPages)
			{
				foreach (Control c in page.Controls)
					AddCtrlEvents(c);
			}

			// Runs after wiring, so hidden controls still carry their change handlers.
			HideControls();
		}

		/// <summary>
		/// Recursively attaches handlers to the children of c and adds every Button to
		/// resetButtons; called once per control on each tab page from the constructor.
		/// </summary>
		private void AddCtrlEvents(Control c)
		{
			foreach (Control ctrl in c.Controls)
			{
				// ctrl.Parent is c, so this descends unless c is a TableLayoutPanel. For example,
				// TabPage → tableLayoutPanel3 → numUD_RP_GL_TEMPERATUREMAX is handled by the type
				// checks below, but a container nested inside a TableLayoutPanel is not searched
				// further.
				if (!(ctrl.Parent is TableLayoutPanel))
					AddCtrlEvents(ctrl);
				// Every button is recorded, whatever its name; only buttons named resetButton… get
				// the reset click handler.
				if (ctrl is Button)
				{
					resetButtons.Add((Button)ctrl);
					if (ctrl.Name.StartsWith("resetButton"))
						((Button)ctrl).Click += (s, e) => { this.resetButton_Click(s, e); };
				}
				// Each pictureBox… opens help for its row through Help_Click.
				if (ctrl is PictureBox && ctrl.Name.StartsWith("pictureBox"))
					((PictureBox)ctrl).Click += (s, e) => { this.Help_Click(s, e); };
				if (ctrl is ComboBox && ctrl.Name.StartsWith("cmb_RP_GL_"))
				{
					// These two combo boxes toggle dependent controls through their Enable… helper
					// before the new SelectedValue is written. The others only write the value.
					switch (ctrl.Name)
					{
						case "cmb_RP_GL_TRIPSTOP":
							((ComboBox)ctrl).SelectedValueChanged += (s, o) =>
							{
								EnableShiftTimers();
								WriteValueToDataSource(s as Control, "SelectedValue");
							};
							break;
						case "cmb_RP_GL_SHOWLASTSTOP":
							((ComboBox)ctrl).SelectedValueChanged += (s, o) =>
							{
								EnableShowLastStop();
								WriteValueToDataSource(s as Control, "SelectedValue");
							};
							break;
						default:
							((ComboBox)ctrl).SelectedValueChanged += (s, o) =>
							{
								WriteValueToDataSource(s as Control, "SelectedValue");
							};
							break;
					}
				}
				// Date/time pickers write their Value property to the data source on every change.
				if (ctrl is DateTimePicker && ctrl.Name.StartsWith("dtp_RP_GL_"))
				{
					((DateTimePicker)ctrl).ValueChanged += (s, o) => { WriteValueToDataSource(s as Control, "Value"); };
				}
				if (ctrl is CheckBox && ctrl.Name.StartsWith("ckb_RP_GL_"))
				{
					// The three checkboxes named below update dependent controls before writing
					// Checked; any other ckb_RP_GL_ box only writes its value.
					switch (ctrl.Name)
					{
						case "ckb_RP_GL_SEPARATEWORKTIME" :
							((CheckBox)ctrl).CheckedChanged += new EventHandler((s, o) =>
							{
								EnableSeparateWorkTime();
								WriteValueToDataSource(s as Control, "Checked");
							});
							break;
						case "ckb_RP_GL_USEMINSTOPTIME":
							((CheckBox)ctrl).CheckedChanged += new EventHandler((s, o) =>
							{
								EnableUSEMINSTOPTIME();
								WriteValueToDataSource(s as Control, "Checked");
							});
							break;
						case "ckb_RP_GL_USEMAXSTOPTIME":
							((CheckBox)ctrl).CheckedChanged += new EventHandler((s, o) =>
							{
								EnableUSEMAXSTOPTIME();
								WriteValueToDataSource(s as Control, "Checked");
							});
							break;
						default:
							((CheckBox)ctrl).CheckedChanged += new EventHandler((s, o) =>
							{
								WriteValueToDataSource(s as Control, "Checked");
							});
							break;
					}
				}
				// Numeric editors pass "Value", the property name WriteValueToDataSource reads for
				// them.
				if (ctrl is NumericUpDown && ctrl.Name.StartsWith("numUD_RP_GL_"))
					((NumericUpDown)ctrl).ValueChanged += (s, o) => { WriteValueToDataSource(s as Control, "Value"); };
				// TextChanged fires on each keystroke, so the text is written to the data source
				// after every edit, not only when focus leaves the box.
				if (ctrl is TextBox && ctrl.Name.StartsWith("txt_RP_GL_"))
					((TextBox)ctrl).TextChanged += (s, o) => { WriteValueToDataSource(s as Control, "Text"); };
			}
		}
		#endregion
		/// <summary>
		/// Holds the report this form works with; the setter only stores the reference.
		/// </summary>
		public Report Report {
			get { return this.report; }
			set {this.report = value;}
		}
		/// <summary>
		/// DefaultValue only tells the designer which value counts as default; it does not set the
		/// button's visibility.
		/// </summary>
		[DefaultValue(true)]
		public bool ResetButtonVisible { 
			// Control.Visible reads back false while the form itself is not shown, even after true
			// has been assigned.
			get{ return this.resetBaseButton.Visible; }
			set {this.resetBaseButton.Visible = value;}}
	}
}
