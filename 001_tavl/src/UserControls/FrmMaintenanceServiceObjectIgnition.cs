/*
 * A maintenance plan dialog measured in ignition worktime. The user enters alarm and expiration
 * limits in whole hours, and the form converts them to and from the tick counts stored on the
 * record. On load, and again after a reset, it asks a worktime service for the object's ignition
 * time counted from the creation date and shows the result, with save blocked until a reply or an
 * error arrives. In edit mode the record's status decides which limit editors are read-only. When
 * the form closes, the service events are unhooked and the service is detached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using tavl.Properties;
using tavl.UserControls.MaintenanceServices;
using Telleza.Common;

namespace tavl.UserControls
{
    public class FrmMaintenanceServiceObjectIgnition : FrmMaintenanceServiceObjectBase
    {
        /// <summary>
        /// 36,000,000,000 ticks, the factor between the hour values in the editors and the tick
        /// values on the record.
        /// </summary>
        private readonly long _oneHourInTicks = TimeSpan.FromHours(1).Ticks;
        /// <summary>
        /// Guards InitializeComponents so the editors are not created and added to the layout
        /// twice.
        /// </summary>
        private bool _componentsInitialized;

        private SpinEdit _alarmLimitSpinEdit;
        private SpinEdit _expirationLimitSpinEdit;
        private DateEdit _dateCreatedDateEdit;
        private TextEdit _currentIgnitionWorktimeTextEdit;
        private readonly ObjectWorktimeService _objectWorktimeService;
        private IContainer components;

        protected FrmMaintenanceServiceObjectIgnition()
        {
            InitializeComponents();
        }

        /// <summary>
        /// The base constructor has already set CreateNew and MaintenanceServiceObject, which
        /// InitializeComponents reads to choose defaults and read-only states.
        /// </summary>
        public FrmMaintenanceServiceObjectIgnition(int objectId, MaintenanceServiceModel maintenanceServiceModel, MaintenanceServiceObjectModel maintenanceServiceObjectModel)
            : base(objectId, maintenanceServiceModel, maintenanceServiceObjectModel)
        {
            InitializeComponents();

            _objectWorktimeService = new ObjectWorktimeService();
            _objectWorktimeService.IgnitionWorktimeReceived += _objectWorktimeService_IgnitionWorktimeReceived;
            _objectWorktimeService.ErrorReceived += _objectWorktimeService_ErrorReceived;

            Load += MaintenanceServiceObjectIgnitionFrm_Load;
            Closed += MaintenanceServiceObjectIgnitionFrm_Closed;
        }

        private void InitializeComponents()
        {
            if (_componentsInitialized)
            {
                return;
            }
            // This is the largest hour count whose tick product still fits in a long:
            // long.MaxValue / 36,000,000,000 = 256,204,778. Any value within the spin edit range
            // therefore converts without overflow.
            var maxValue = long.MaxValue / _oneHourInTicks; // overflow check
            // _alarmLimitSpinEdit
            _alarmLimitSpinEdit = new SpinEdit();
            _alarmLimitSpinEdit.Properties.IsFloatValue = false;
            _alarmLimitSpinEdit.Properties.MinValue = 1;
            _alarmLimitSpinEdit.Properties.MaxValue = maxValue;
            mainLayoutControlGroup.AddItem(Resources.FrmMaintenanceSrvObjIgnition_AlarmLimit, _alarmLimitSpinEdit);

            // _expirationLimitSpinEdit
            _expirationLimitSpinEdit = new SpinEdit();
            _expirationLimitSpinEdit.Properties.IsFloatValue = false;
            _expirationLimitSpinEdit.Properties.MinValue = 1;
            _expirationLimitSpinEdit.Properties.MaxValue = maxValue;
            mainLayoutControlGroup.AddItem(Resources.FrmMaintenanceSrvObjIgnition_ExpirationLimit, _expirationLimitSpinEdit);

            // _dateCreatedDateEdit
            _dateCreatedDateEdit = new DateEdit();
            // With its buttons removed and ReadOnly set, the creation date editor only displays a
            // value.
            _dateCreatedDateEdit.Properties.Buttons.Clear();
            _dateCreatedDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _dateCreatedDateEdit.Properties.DisplayFormat.FormatString = "G";
            _dateCreatedDateEdit.Properties.Mask.EditMask = "G";
            _dateCreatedDateEdit.Properties.ReadOnly = true;
            mainLayoutControl.AddItem(Resources.FrmMaintenanceSrvObjIgnition_DeductionPoint, _dateCreatedDateEdit);

            // _currentIgnitionWorktimeTextEdit
            _currentIgnitionWorktimeTextEdit = new TextEdit();
            _currentIgnitionWorktimeTextEdit.Properties.ReadOnly = true;

            if (CreateNew)
            {
                _alarmLimitSpinEdit.EditValue = 1;
                _expirationLimitSpinEdit.EditValue = 1;
                // Truncates to the whole hour: at 14:37 the value becomes 14:00 today.
                _dateCreatedDateEdit.EditValue = DateTime.Now.Date.AddHours(DateTime.Now.TimeOfDay.Hours);
            }
            else
            {
                // Any non-Active status locks the alarm limit; only Passed and Stopped also lock
                // the expiration limit.
                if (MaintenanceServiceObject.Status != MaintenanceServiceObjectStatus.Active)
                {
                    _alarmLimitSpinEdit.Properties.ReadOnly = true;
                }
                if (MaintenanceServiceObject.Status == MaintenanceServiceObjectStatus.Passed
                    || MaintenanceServiceObject.Status == MaintenanceServiceObjectStatus.Stopped)
                {
                    _expirationLimitSpinEdit.Properties.ReadOnly = true;
                }
                // Integer division drops part hours: a stored limit of 5.5 hours shows as 5.
                // Stored values of zero or below show as 0.
                _alarmLimitSpinEdit.EditValue = MaintenanceServiceObject.AlarmLimit > 0 ? MaintenanceServiceObject.AlarmLimit / _oneHourInTicks : 0;
                _expirationLimitSpinEdit.EditValue = MaintenanceServiceObject.ExpirationLimit > 0 ? MaintenanceServiceObject.ExpirationLimit / _oneHourInTicks : 0;
                // The current worktime editor is added to the layout only when editing an existing
                // record.
                mainLayoutControl.AddItem(Resources.FrmMaintenanceSevObjIgnition_CurrentWorktime, _currentIgnitionWorktimeTextEdit);
                _dateCreatedDateEdit.EditValue = MaintenanceServiceObject.DateCreated;
            }
            _componentsInitialized = true;
        }

        protected override long GetAlarmLimit()
        {
            // Whole hours times ticks per hour: 5 hours gives 180,000,000,000 ticks.
            return Convert.ToInt64(_alarmLimitSpinEdit.EditValue) * _oneHourInTicks;
        }

        protected override long GetExpirationLimit()
        {
            return Convert.ToInt64(_expirationLimitSpinEdit.EditValue) * _oneHourInTicks;
        }

        protected override DateTime GetDateCreated()
        {
            // The cast relies on the date editor holding a DateTime, which InitializeComponents
            // and Reset both assign.
            return (DateTime) _dateCreatedDateEdit.EditValue;
        }
        private void _objectWorktimeService_ErrorReceived(object sender, ErrorMessageEventArgs e)
        {
            // StopProgress re-enables save, so save has to be disabled after it to keep a failed
            // worktime query from allowing a save.
            StopProgress();
            EnableSave(false);
            PrintErrorMessage(e.ErrorMessage);
        }

        private void _objectWorktimeService_IgnitionWorktimeReceived(object sender, IgnitionWorktimeEventArgs e)
        {
            StopProgress();
            SetCurrentIgnitionWorktime(e.IgnitionWorktime);
        }

        private void SetCurrentIgnitionWorktime(TimeSpan ignitionWorktime)
        {
            // Shown in hours to one decimal: 12 h 20 min is 12.333… hours and displays as 12.3.
            _currentIgnitionWorktimeTextEdit.Text = ignitionWorktime.TotalHours.ToString("F1");
        }

        private void MaintenanceServiceObjectIgnitionFrm_Closed(object sender, EventArgs e)
        {
            // Unsubscribe so that a reply arriving late does not update a closed form, and the shared
            // service keeps no worktime source.
            _objectWorktimeService.IgnitionWorktimeReceived -= _objectWorktimeService_IgnitionWorktimeReceived;
            _objectWorktimeService.ErrorReceived -= _objectWorktimeService_ErrorReceived;
            _objectWorktimeService.Detach();
        }

        private void MaintenanceServiceObjectIgnitionFrm_Load(object sender, EventArgs e)
        {
            GetCurrentIgnitionWorktime();
        }

        private void GetCurrentIgnitionWorktime()
        {
            StartProgress();
            // A new record counts worktime from now; an existing one counts from its stored
            // creation date.
            DateTime deductionPoint = CreateNew ? DateTime.Now : MaintenanceServiceObject.DateCreated;
            _objectWorktimeService.GetIgnitionWorktimeAsync(ObjectId, deductionPoint);
        }

        /// <summary>
        /// Once the base sets the status to Active, both limits become editable and drop to 1 hour.
        /// The creation date moves to the current whole hour on both the record and the editor.
        /// Worktime is then fetched again, and it reads the new date because that date is written
        /// to the record first.
        /// </summary>
        protected override void Reset()
        {
            base.Reset();
            _alarmLimitSpinEdit.Properties.ReadOnly = false;
            _expirationLimitSpinEdit.Properties.ReadOnly = false;
            _alarmLimitSpinEdit.EditValue = 1;
            _expirationLimitSpinEdit.EditValue = 1;
            var dateTime = DateTime.Now.Date.AddHours(DateTime.Now.TimeOfDay.Hours);
            MaintenanceServiceObject.DateCreated = dateTime;
            _dateCreatedDateEdit.EditValue = dateTime;
            GetCurrentIgnitionWorktime();
        }

        /// <summary>
        /// Disposes this class's own components container, then lets the base dispose its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(mainLayoutControl)).BeginInit();
            ((ISupportInitialize)(mainLayoutControlGroup)).BeginInit();
            SuspendLayout();
            // 
            // mainLayoutControl
            // 
            mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(-1548, 685, 250, 350);
            // 
            // mainLayoutControlGroup
            // 
            mainLayoutControlGroup.AppearanceGroup.GradientMode = LinearGradientMode.ForwardDiagonal;
            // 
            // FrmMaintenanceServiceObjectIgnition
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(284, 166);
            Name = "FrmMaintenanceServiceObjectIgnition";
            Text = "Service by ignition worktime";
            ((ISupportInitialize)(mainLayoutControl)).EndInit();
            ((ISupportInitialize)(mainLayoutControlGroup)).EndInit();
            ResumeLayout(false);

        }
    }
}
