/*
 * Shows a dialog that edits report parameters. Each parameter is a row in the PARAMETER table of
 * Parameters, found by the name prefix_suffix. When the dialog loads, each editing control is
 * bound to the ParamValue column of a one-row filtered DataView. The number boxes turn the stored
 * text into numbers and back through Format and Parse handlers. Change handlers write each edit
 * back to the row at once. Each reset button holds a parameter suffix in its Tag and is enabled
 * only while that row has a ClientId or LoginId; clicking it passes the row to Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telleza.Reporting.Reports
{
  public class TradeRouteParameters: ReportParametersBase
  {
    /// <summary>
    /// Row-filter template that matches the Name column exactly; together with paramNameFormat,
    /// prefix "TR" and suffix "SPEEDMAX" give Name = 'TR_SPEEDMAX'.
    /// </summary>
    protected const string nameRowFilter = "Name = '{0}'";
    protected const string paramNameFormat = "{0}_{1}";
    /// <summary>
    /// Filled in the constructor with the six per-parameter reset buttons; each is matched to its
    /// row through its Tag, so the order of the list does not matter.
    /// </summary>
    protected List<Button> resetButtons;
    /// <summary>
    /// Set once in the constructor and put in front of every parameter name this dialog looks up.
    /// </summary>
    private string paramNamePrefix;

    private IContainer components;
    protected GroupBox groupBox1;
    protected TableLayoutPanel tableLayoutPanel1;
    private ComboBox speedCalcDataSourceComboBox;
    private Label label1;
    private Button resetButton1;
    protected ToolTip toolTip;
    private Label zoneGroup2Label;
    private NumericUpDown RP_TRADEROUTE_ROSHENSTANDARNumericUpDown;
    private NumericUpDown RP_TRADEROUTE_SPEEDTIMENumericUpDown;
    private NumericUpDown RP_TRADEROUTE_SPEEDMAXNumericUpDown;
    private Label label5;
    private Label maximalStopSpeedLabel;
    private Button resetButton3;
    private Button resetButton2;
    private NumericUpDown RP_TRADEROUTE_NODATATIMEOUTNumericUpDown;
    private Label label2;
    private Label label3;
    private ComboBox supervisorGroupComboBox;
    private Button resetButton6;
    private Button resetButton5;
    private Button resetButton4;

    /// <summary>
    /// InitializeComponent must run first because it creates the controls whose events are wired
    /// here. It also sets ResetButtonVisible to true, which the next lines then overwrite with
    /// false. Binding to Parameters waits until Load.
    /// </summary>
    public TradeRouteParameters(string paramNamePrefix)
    {
      InitializeComponent();
      this.paramNamePrefix = paramNamePrefix;
      ResetButtonVisible = false;
      Load += TRADEROUTEParameters_Load;
      //  - метод подсчета расстояния
      speedCalcDataSourceComboBox.SelectedValueChanged += Control_SelectedValueChanged;
      // - суперуровень группа
      supervisorGroupComboBox.SelectedValueChanged += Control_SelectedValueChanged;

      // Обработка изменения числовых полей
      RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.ValueChanged += Control_ValueChanged;
      RP_TRADEROUTE_SPEEDTIMENumericUpDown.ValueChanged += Control_ValueChanged;
      RP_TRADEROUTE_SPEEDMAXNumericUpDown.ValueChanged += Control_ValueChanged;
      RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.ValueChanged += Control_ValueChanged;

      // Собираем кнопки сброса в список:
      resetButtons = new List<Button>();
      resetButtons.Add(resetButton1);
      resetButtons.Add(resetButton2);
      resetButtons.Add(resetButton3);
      resetButtons.Add(resetButton4);
      resetButtons.Add(resetButton5);
      resetButtons.Add(resetButton6);
    }

    /// <summary>
    /// The rows may have changed, so after the base handling the reset buttons are checked again
    /// against the current ClientId and LoginId values.
    /// </summary>
    protected override void OnParametersChanged()
    {
      base.OnParametersChanged();
      checkEnabledResetButtons();
    }

    /// <summary>
    /// Записывает в источник данных (параметр отчета) значение, введенное на форме:
    /// В момент формирования отчета параметры берутся из источника данных.
    /// </summary>
    /// <param name="control"></param>
    /// <param name="propertyName"></param>
    protected void WriteValueToDataSource(Control control, string propertyName)
    {
      // Nothing is written when the sender was not a Control, when the property has no binding, or
      // when the filtered view is empty. The cast assumes the binding source is a DataView, as
      // every binding added in addControlDataBindings is.
      if (control != null && control.DataBindings[propertyName] != null
        && control.DataBindings[propertyName].DataSource != null
        && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
      {
        // WriteValue sends the control value through any Parse handler into the row. EndEdit
        // commits the pending edit on the view's first row, and Refresh makes controls bound
        // through ParametersBindingSource show the new value.
        control.DataBindings[propertyName].WriteValue();
        ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
        ParametersBindingSource.CurrencyManager.Refresh();
      }
    }

    /// <summary>
    /// Формирует строку фильтра для выборки строк необходимого параметра (the report parameter)
    /// </summary>
    /// <param name="paramNamePrefix">Префикс</param>
    /// <param name="tag">Имя без префикса</param>
    /// <returns>Строка фильтра</returns>
    protected string GetRowFilter(string paramNamePrefix, object tag)
    {
      // With a tag "SPEEDTIME" and prefix "TR" the result is Name = 'TR_SPEEDTIME'. With a null or
      // empty tag it matches a row named just the prefix.
      if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
        return string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
      return string.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
    }
    
    private void TRADEROUTEParameters_Load(object sender, EventArgs e)
    {
      // Skipped in the designer, where Parameters is not meant to be touched.
      if (!DesignMode)
      {
        addControlDataBindings();
      }
    }

    /// <summary>
    /// Устанавливает на контролы отчета источники и связи с данными (binding)
    /// с параметрами отчета.
    /// </summary>
    private void addControlDataBindings()
    {
      #region speedCalcDataSourceComboBox
      // The Value strings are what the SelectedValue binding reads from and writes to ParamValue,
      // so a stored value must equal one of them to be selected.
      var teCols = new List<KeyValuePair<string, string>>();
      teCols.Add(new KeyValuePair<string, string>("-", "0"));
      teCols.Add(new KeyValuePair<string, string>("GPS", "1"));
      teCols.Add(new KeyValuePair<string, string>("CAN", "2"));
      teCols.Add(new KeyValuePair<string, string>("Odometer", "3"));
      speedCalcDataSourceComboBox.DisplayMember = "Key";
      speedCalcDataSourceComboBox.ValueMember = "Value";
      speedCalcDataSourceComboBox.DataSource = teCols;
      // Теперь устанавливаем фильтр на параметр отчета
      DataView dw = new DataView(Parameters.Tables["PARAMETER"]);
      dw.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "DistCalcDataSource"));

      // With OnPropertyChanged the row is updated as soon as SelectedValue changes; the
      // constructor's handler then commits the edit.
      speedCalcDataSourceComboBox.DataBindings.Add("SelectedValue", dw, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
      // теперь можно проинициализировать доступность контрола на форме
      if (dw.Count == 0)
        speedCalcDataSourceComboBox.Enabled = false;
      else
        speedCalcDataSourceComboBox.Enabled = true;
      #endregion speedCalcDataSourceComboBox
      #region filter supervisorGroup
      #region initialize supervisor group combo box
      {
        // Adds a "-" entry with GroupId -1 to the GROUP table so the list offers a choice that is
        // no real group; the BindingSource then sorts the entries by Name.
        DataRow row = Parameters.Tables["GROUP"].NewRow();
        row["GroupId"] = -1; // Пустой
        row["Name"] = "-";
        row["ClientId"] = 0;
        Parameters.Tables["GROUP"].Rows.Add(row);
        supervisorGroupComboBox.ValueMember = "GroupId";
        supervisorGroupComboBox.DisplayMember = "Name";
        supervisorGroupComboBox.DataSource = new BindingSource(this.Parameters, "GROUP");
        (supervisorGroupComboBox.DataSource as BindingSource).Sort = "Name";
      }
      #endregion

      // Binds the group choice to the BASESUPERVISORGROUP row; GroupId values are matched against
      // ParamValue.
      dw = new DataView(Parameters.Tables["PARAMETER"]);
      dw.Sort = "Name";
      dw.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "BASESUPERVISORGROUP"));
      supervisorGroupComboBox.DataBindings.Add("SelectedValue", dw, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
      #endregion
      #region RP_TRADEROUTE_ROSHENSTANDARNumericUpDown
      dw = new DataView(Parameters.Tables["PARAMETER"]);
      dw.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "ROSHENSTANDARD"));
      // The distance handlers store ParamValue in kilometres and show it in the report's current
      // display units.
      Binding rosPositionDataBinding = new Binding("Value", dw, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
      rosPositionDataBinding.Parse += distance_Parse;
      rosPositionDataBinding.Format += distance_Format;
      RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.DataBindings.Add(rosPositionDataBinding);
      // теперь можно проинициализировать доступность контрола на форме
      if (dw.Count == 0)
        RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.Enabled = false;
      else
        RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.Enabled = true;
      #endregion RP_TRADEROUTE_ROSHENSTANDARNumericUpDown
      #region RP_TRADEROUTE_SPEEDTIMENumericUpDown
      dw = new DataView(Parameters.Tables["PARAMETER"]);
      dw.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDTIME"));
      // The decimal handlers only convert between invariant-culture text and decimal, with no unit
      // change.
      Binding speedTimeDataBinding = new Binding("Value", dw, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
      speedTimeDataBinding.Parse += decimal_Parse;
      speedTimeDataBinding.Format += decimal_Format;
      RP_TRADEROUTE_SPEEDTIMENumericUpDown.DataBindings.Add(speedTimeDataBinding);
      // теперь можно проинициализировать доступность контрола на форме
      if (dw.Count == 0)
        RP_TRADEROUTE_SPEEDTIMENumericUpDown.Enabled = false;
      else
        RP_TRADEROUTE_SPEEDTIMENumericUpDown.Enabled = true;
      #endregion RP_TRADEROUTE_SPEEDTIMENumericUpDown
      #region RP_TRADEROUTE_SPEEDMAXNumericUpDown
      dw = new DataView(Parameters.Tables["PARAMETER"]);
      dw.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SPEEDMAX"));
      Binding speedMaxDataBinding = new Binding("Value", dw, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
      speedMaxDataBinding.Parse += distance_Parse;
      speedMaxDataBinding.Format += distance_Format;
      RP_TRADEROUTE_SPEEDMAXNumericUpDown.DataBindings.Add(speedMaxDataBinding);
      // теперь можно проинициализировать доступность контрола на форме
      if (dw.Count == 0)
        RP_TRADEROUTE_SPEEDMAXNumericUpDown.Enabled = false;
      else
        RP_TRADEROUTE_SPEEDMAXNumericUpDown.Enabled = true;
      #endregion RP_TRADEROUTE_SPEEDMAXNumericUpDown
      #region RP_TRADEROUTE_NODATATIMEOUTNumericUpDown
      dw = new DataView(Parameters.Tables["PARAMETER"]);
      dw.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "NODATATIMEOUT"));
      // The timeSpan handlers store TimeSpan text and show it as a number of minutes.
      Binding nodataDataBinding = new Binding("Value", dw, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
      nodataDataBinding.Parse += timeSpan_Parse;
      nodataDataBinding.Format += timeSpan_Format;
      RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.DataBindings.Add(nodataDataBinding);
      // теперь можно проинициализировать доступность контрола на форме
      if (dw.Count == 0)
        RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.Enabled = false;
      else
        RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.Enabled = true;
      #endregion RP_TRADEROUTE_NODATATIMEOUTNumericUpDown
    }

    /// <summary>
    /// Включает кнопки сброса в зависимости от наличия в источнике данных параметра отчета специфических данных:
    /// ClientId, LoginId для перестройки этого параметра на деолтное значение
    /// Если таких данных нет, то подсвечивать кнопку сброса бессмысленно, так как смены дефолтного значения не происходит.
    /// </summary>
    private void checkEnabledResetButtons()
    {
      // For each button only the first matching row is checked. A button with no matching row
      // stays disabled.
      DataRow[] drs;
      foreach (Button resetButton in resetButtons)
      {
        drs = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, resetButton.Tag));
        if (drs.Length > 0)
        {
          if (drs[0]["ClientId"] != DBNull.Value
            || drs[0]["LoginId"] != DBNull.Value)
            resetButton.Enabled = true;
          else
            resetButton.Enabled = false;
        }
        else
          resetButton.Enabled = false;
      }
    }
    
    /// <summary>
    /// Sets every reset button at once; resetButton_Click uses this to block further clicks while
    /// Reset runs.
    /// </summary>
    private void enableResetButtons(bool enable)
    {
      foreach (Button resetButton in resetButtons)
        resetButton.Enabled = enable;
    }

    #region Обработка параметров числового контрола
    /// <summary>
    /// Format runs from data to control; decimal is the type of NumericUpDown.Value, so "12.5"
    /// becomes 12.5m.
    /// </summary>
    private void decimal_Format(object sender, ConvertEventArgs e)
    {
      decimal value;

      // Parses with the invariant culture. If the stored text does not parse, the value is passed on
      // unchanged.
      if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Number, CultureInfo.InvariantCulture, out value))
        e.Value = value;
    }

    /// <summary>
    /// Parse runs from control to data and stores invariant text, so 12.5m is written as "12.5"
    /// whatever the user's culture.
    /// </summary>
    private void decimal_Parse(object sender, ConvertEventArgs e)
    {
      if (e.DesiredType == typeof(string) && e.Value is decimal)
        e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// NumberStyles.Float accepts a decimal point and an exponent but no thousands separators. The
    /// kilometre value goes through double on its way to display units.
    /// </summary>
    private void distance_Format(object sender, ConvertEventArgs e)
    {
      decimal distance;

      if (e.DesiredType == typeof(decimal) && decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out distance))
        e.Value = (decimal)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)distance);
    }

    /// <summary>
    /// Converts back to kilometres and rounds to a whole number. Math.Round's default rounds halves
    /// to even, so 12.5 km is stored as "12" and 13.5 km as "14".
    /// </summary>
    private void distance_Parse(object sender, ConvertEventArgs e)
    {
      if (e.DesiredType == typeof(string) && e.Value is decimal)
        e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// TimeSpan.TryParse uses the current culture; "01:30:00" shows as 90, and "00:00:30" shows as
    /// 0.5.
    /// </summary>
    private void timeSpan_Format(object sender, ConvertEventArgs e)
    {
      TimeSpan timeSpan;

      if (e.DesiredType == typeof(decimal) && TimeSpan.TryParse(e.Value.ToString(), out timeSpan))
        e.Value = (decimal)timeSpan.TotalMinutes;
    }

    /// <summary>
    /// The int cast drops any fraction, so 90.7 is stored as "01:30:00". Values of 1440 or more
    /// gain a day part, such as "1.00:00:00".
    /// </summary>
    private void timeSpan_Parse(object sender, ConvertEventArgs e)
    {
      if (e.DesiredType == typeof(string) && e.Value is decimal)
        e.Value = new TimeSpan(0, (int)(decimal)e.Value, 0).ToString();
    }
    #endregion Обработка параметров числового контрола

    #region Обработчики событий в полях ввода
    /// <summary>
    /// If sender is not a Control, the cast gives null, which WriteValueToDataSource ignores.
    /// </summary>
    private void Control_SelectedValueChanged(object sender, EventArgs e)
    {
      WriteValueToDataSource(sender as Control, "SelectedValue");
    }

    private void Control_ValueChanged(object sender, EventArgs e)
    {
      WriteValueToDataSource(sender as Control, "Value");
    }

    /// <summary>
    /// Finds the row named by the clicked button's Tag and does nothing if there is none. All
    /// buttons are disabled while Reset runs, and the finally block re-applies the ClientId/LoginId
    /// rule even if Reset throws.
    /// </summary>
    private void resetButton_Click(object sender, EventArgs e)
    {
      Control actResetButton = sender as Control;
      if (actResetButton != null)
      {
        DataRow[] actRows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, actResetButton.Tag));
        if (actRows.Length > 0)
        {
          try
          {
            enableResetButtons(false);
            Reset(actRows[0]);
          }
          finally
          {
            checkEnabledResetButtons();
          }
        }
      }
    }
    #endregion Обработчики событий в полях ввода

    /// <summary>
    /// components owns the ToolTip, so disposing it releases the tooltip as well.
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
    /// Designer layout. The Tag strings set here link each reset button to its parameter suffix and
    /// must match the suffixes used in addControlDataBindings. ResetButtonVisible is set to true
    /// here and then overwritten by the constructor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TradeRouteParameters));
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.resetButton6 = new Button();
      this.resetButton5 = new Button();
      this.resetButton4 = new Button();
      this.speedCalcDataSourceComboBox = new ComboBox();
      this.resetButton1 = new Button();
      this.label5 = new Label();
      this.zoneGroup2Label = new Label();
      this.maximalStopSpeedLabel = new Label();
      this.RP_TRADEROUTE_SPEEDMAXNumericUpDown = new NumericUpDown();
      this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown = new NumericUpDown();
      this.RP_TRADEROUTE_SPEEDTIMENumericUpDown = new NumericUpDown();
      this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown = new NumericUpDown();
      this.label2 = new Label();
      this.label1 = new Label();
      this.label3 = new Label();
      this.supervisorGroupComboBox = new ComboBox();
      this.resetButton2 = new Button();
      this.resetButton3 = new Button();
      this.groupBox1 = new GroupBox();
      this.toolTip = new ToolTip(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      ((ISupportInitialize)(this.RP_TRADEROUTE_SPEEDMAXNumericUpDown)).BeginInit();
      ((ISupportInitialize)(this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown)).BeginInit();
      ((ISupportInitialize)(this.RP_TRADEROUTE_SPEEDTIMENumericUpDown)).BeginInit();
      ((ISupportInitialize)(this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // cancelButton
      // 
      this.cancelButton.AccessibleDescription = null;
      this.cancelButton.AccessibleName = null;
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.BackgroundImage = null;
      this.cancelButton.Font = null;
      this.toolTip.SetToolTip(this.cancelButton, resources.GetString("cancelButton.ToolTip"));
      // 
      // okButton
      // 
      this.okButton.AccessibleDescription = null;
      this.okButton.AccessibleName = null;
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.BackgroundImage = null;
      this.okButton.Font = null;
      this.toolTip.SetToolTip(this.okButton, resources.GetString("okButton.ToolTip"));
      // 
      // resetButton
      // 
      this.resetButton.AccessibleDescription = null;
      this.resetButton.AccessibleName = null;
      resources.ApplyResources(this.resetButton, "resetButton");
      this.resetButton.BackgroundImage = null;
      this.resetButton.Font = null;
      this.toolTip.SetToolTip(this.resetButton, resources.GetString("resetButton.ToolTip"));
      // 
      // applyButton
      // 
      this.applyButton.AccessibleDescription = null;
      this.applyButton.AccessibleName = null;
      resources.ApplyResources(this.applyButton, "applyButton");
      this.applyButton.BackgroundImage = null;
      this.applyButton.Font = null;
      this.toolTip.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AccessibleDescription = null;
      this.tableLayoutPanel1.AccessibleName = null;
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.BackgroundImage = null;
      this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 5);
      this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 4);
      this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 3);
      this.tableLayoutPanel1.Controls.Add(this.speedCalcDataSourceComboBox, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.zoneGroup2Label, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.maximalStopSpeedLabel, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.RP_TRADEROUTE_SPEEDMAXNumericUpDown, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.RP_TRADEROUTE_SPEEDTIMENumericUpDown, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.supervisorGroupComboBox, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 2);
      this.tableLayoutPanel1.Font = null;
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.toolTip.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
      // 
      // resetButton6
      // 
      this.resetButton6.AccessibleDescription = null;
      this.resetButton6.AccessibleName = null;
      resources.ApplyResources(this.resetButton6, "resetButton6");
      this.resetButton6.BackgroundImage = null;
      this.resetButton6.Font = null;
      this.resetButton6.Image = Properties.Resources.Edit_UndoHS;
      this.resetButton6.Name = "resetButton6";
      this.resetButton6.Tag = "NODATATIMEOUT";
      this.toolTip.SetToolTip(this.resetButton6, resources.GetString("resetButton6.ToolTip"));
      this.resetButton6.UseVisualStyleBackColor = true;
      this.resetButton6.Click += new EventHandler(this.resetButton_Click);
      // 
      // resetButton5
      // 
      this.resetButton5.AccessibleDescription = null;
      this.resetButton5.AccessibleName = null;
      resources.ApplyResources(this.resetButton5, "resetButton5");
      this.resetButton5.BackgroundImage = null;
      this.resetButton5.Font = null;
      this.resetButton5.Image = Properties.Resources.Edit_UndoHS;
      this.resetButton5.Name = "resetButton5";
      this.resetButton5.Tag = "ROSHENSTANDARD";
      this.toolTip.SetToolTip(this.resetButton5, resources.GetString("resetButton5.ToolTip"));
      this.resetButton5.UseVisualStyleBackColor = true;
      this.resetButton5.Click += new EventHandler(this.resetButton_Click);
      // 
      // resetButton4
      // 
      this.resetButton4.AccessibleDescription = null;
      this.resetButton4.AccessibleName = null;
      resources.ApplyResources(this.resetButton4, "resetButton4");
      this.resetButton4.BackgroundImage = null;
      this.resetButton4.Font = null;
      this.resetButton4.Image = Properties.Resources.Edit_UndoHS;
      this.resetButton4.Name = "resetButton4";
      this.resetButton4.Tag = "SPEEDMAX";
      this.toolTip.SetToolTip(this.resetButton4, resources.GetString("resetButton4.ToolTip"));
      this.resetButton4.UseVisualStyleBackColor = true;
      this.resetButton4.Click += new EventHandler(this.resetButton_Click);
      // 
      // speedCalcDataSourceComboBox
      // 
      this.speedCalcDataSourceComboBox.AccessibleDescription = null;
      this.speedCalcDataSourceComboBox.AccessibleName = null;
      resources.ApplyResources(this.speedCalcDataSourceComboBox, "speedCalcDataSourceComboBox");
      this.speedCalcDataSourceComboBox.BackgroundImage = null;
      this.speedCalcDataSourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.speedCalcDataSourceComboBox.Font = null;
      this.speedCalcDataSourceComboBox.FormattingEnabled = true;
      this.speedCalcDataSourceComboBox.Name = "speedCalcDataSourceComboBox";
      this.toolTip.SetToolTip(this.speedCalcDataSourceComboBox, resources.GetString("speedCalcDataSourceComboBox.ToolTip"));
      // 
      // resetButton1
      // 
      this.resetButton1.AccessibleDescription = null;
      this.resetButton1.AccessibleName = null;
      resources.ApplyResources(this.resetButton1, "resetButton1");
      this.resetButton1.BackgroundImage = null;
      this.resetButton1.Font = null;
      this.resetButton1.Image = Properties.Resources.Edit_UndoHS;
      this.resetButton1.Name = "resetButton1";
      this.resetButton1.Tag = "DistCalcDataSource";
      this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
      this.resetButton1.UseVisualStyleBackColor = true;
      this.resetButton1.Click += new EventHandler(this.resetButton_Click);
      // 
      // label5
      // 
      this.label5.AccessibleDescription = null;
      this.label5.AccessibleName = null;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Font = null;
      this.label5.Name = "label5";
      this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
      // 
      // zoneGroup2Label
      // 
      this.zoneGroup2Label.AccessibleDescription = null;
      this.zoneGroup2Label.AccessibleName = null;
      resources.ApplyResources(this.zoneGroup2Label, "zoneGroup2Label");
      this.zoneGroup2Label.Font = null;
      this.zoneGroup2Label.Name = "zoneGroup2Label";
      this.toolTip.SetToolTip(this.zoneGroup2Label, resources.GetString("zoneGroup2Label.ToolTip"));
      // 
      // maximalStopSpeedLabel
      // 
      this.maximalStopSpeedLabel.AccessibleDescription = null;
      this.maximalStopSpeedLabel.AccessibleName = null;
      resources.ApplyResources(this.maximalStopSpeedLabel, "maximalStopSpeedLabel");
      this.maximalStopSpeedLabel.Font = null;
      this.maximalStopSpeedLabel.Name = "maximalStopSpeedLabel";
      this.toolTip.SetToolTip(this.maximalStopSpeedLabel, resources.GetString("maximalStopSpeedLabel.ToolTip"));
      // 
      // RP_TRADEROUTE_SPEEDMAXNumericUpDown
      // 
      this.RP_TRADEROUTE_SPEEDMAXNumericUpDown.AccessibleDescription = null;
      this.RP_TRADEROUTE_SPEEDMAXNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.RP_TRADEROUTE_SPEEDMAXNumericUpDown, "RP_TRADEROUTE_SPEEDMAXNumericUpDown");
      this.RP_TRADEROUTE_SPEEDMAXNumericUpDown.Font = null;
      this.RP_TRADEROUTE_SPEEDMAXNumericUpDown.Name = "RP_TRADEROUTE_SPEEDMAXNumericUpDown";
      this.toolTip.SetToolTip(this.RP_TRADEROUTE_SPEEDMAXNumericUpDown, resources.GetString("RP_TRADEROUTE_SPEEDMAXNumericUpDown.ToolTip"));
      // 
      // RP_TRADEROUTE_ROSHENSTANDARNumericUpDown
      // 
      this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.AccessibleDescription = null;
      this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown, "RP_TRADEROUTE_ROSHENSTANDARNumericUpDown");
      this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.Font = null;
      this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.Name = "RP_TRADEROUTE_ROSHENSTANDARNumericUpDown";
      this.toolTip.SetToolTip(this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown, resources.GetString("RP_TRADEROUTE_ROSHENSTANDARNumericUpDown.ToolTip"));
      // 
      // RP_TRADEROUTE_SPEEDTIMENumericUpDown
      // 
      this.RP_TRADEROUTE_SPEEDTIMENumericUpDown.AccessibleDescription = null;
      this.RP_TRADEROUTE_SPEEDTIMENumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.RP_TRADEROUTE_SPEEDTIMENumericUpDown, "RP_TRADEROUTE_SPEEDTIMENumericUpDown");
      this.RP_TRADEROUTE_SPEEDTIMENumericUpDown.Font = null;
      this.RP_TRADEROUTE_SPEEDTIMENumericUpDown.Name = "RP_TRADEROUTE_SPEEDTIMENumericUpDown";
      this.toolTip.SetToolTip(this.RP_TRADEROUTE_SPEEDTIMENumericUpDown, resources.GetString("RP_TRADEROUTE_SPEEDTIMENumericUpDown.ToolTip"));
      // 
      // RP_TRADEROUTE_NODATATIMEOUTNumericUpDown
      // 
      this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.AccessibleDescription = null;
      this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.AccessibleName = null;
      resources.ApplyResources(this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown, "RP_TRADEROUTE_NODATATIMEOUTNumericUpDown");
      this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.Font = null;
      this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.Name = "RP_TRADEROUTE_NODATATIMEOUTNumericUpDown";
      this.toolTip.SetToolTip(this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown, resources.GetString("RP_TRADEROUTE_NODATATIMEOUTNumericUpDown.ToolTip"));
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
      // 
      // supervisorGroupComboBox
      // 
      this.supervisorGroupComboBox.AccessibleDescription = null;
      this.supervisorGroupComboBox.AccessibleName = null;
      resources.ApplyResources(this.supervisorGroupComboBox, "supervisorGroupComboBox");
      this.supervisorGroupComboBox.BackgroundImage = null;
      this.supervisorGroupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.supervisorGroupComboBox.Font = null;
      this.supervisorGroupComboBox.FormattingEnabled = true;
      this.supervisorGroupComboBox.Name = "supervisorGroupComboBox";
      this.toolTip.SetToolTip(this.supervisorGroupComboBox, resources.GetString("supervisorGroupComboBox.ToolTip"));
      // 
      // resetButton2
      // 
      this.resetButton2.AccessibleDescription = null;
      this.resetButton2.AccessibleName = null;
      resources.ApplyResources(this.resetButton2, "resetButton2");
      this.resetButton2.BackgroundImage = null;
      this.resetButton2.Font = null;
      this.resetButton2.Image = Properties.Resources.Edit_UndoHS;
      this.resetButton2.Name = "resetButton2";
      this.resetButton2.Tag = "BASESUPERVISORGROUP";
      this.toolTip.SetToolTip(this.resetButton2, resources.GetString("resetButton2.ToolTip"));
      this.resetButton2.UseVisualStyleBackColor = true;
      this.resetButton2.Click += new EventHandler(this.resetButton_Click);
      // 
      // resetButton3
      // 
      this.resetButton3.AccessibleDescription = null;
      this.resetButton3.AccessibleName = null;
      resources.ApplyResources(this.resetButton3, "resetButton3");
      this.resetButton3.BackgroundImage = null;
      this.resetButton3.Font = null;
      this.resetButton3.Image = Properties.Resources.Edit_UndoHS;
      this.resetButton3.Name = "resetButton3";
      this.resetButton3.Tag = "SPEEDTIME";
      this.toolTip.SetToolTip(this.resetButton3, resources.GetString("resetButton3.ToolTip"));
      this.resetButton3.UseVisualStyleBackColor = true;
      this.resetButton3.Click += new EventHandler(this.resetButton_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.tableLayoutPanel1);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
      // 
      // TradeRouteParameters
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.groupBox1);
      this.Font = null;
      this.Icon = null;
      this.Name = "TradeRouteParameters";
      this.ResetButtonVisible = true;
      this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.cancelButton, 0);
      this.Controls.SetChildIndex(this.okButton, 0);
      this.Controls.SetChildIndex(this.resetButton, 0);
      this.Controls.SetChildIndex(this.applyButton, 0);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((ISupportInitialize)(this.RP_TRADEROUTE_SPEEDMAXNumericUpDown)).EndInit();
      ((ISupportInitialize)(this.RP_TRADEROUTE_ROSHENSTANDARNumericUpDown)).EndInit();
      ((ISupportInitialize)(this.RP_TRADEROUTE_SPEEDTIMENumericUpDown)).EndInit();
      ((ISupportInitialize)(this.RP_TRADEROUTE_NODATATIMEOUTNumericUpDown)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
