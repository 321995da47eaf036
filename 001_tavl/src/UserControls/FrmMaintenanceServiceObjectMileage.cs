using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraLayout;
using Telleza.Common;
using tavl.Properties;
using tavl.UserControls.MaintenanceServices;
using Jalterex.Globalization;

// ReSharper disable once CheckNamespace
namespace tavl.UserControls
{
    /// <summary>
    /// Class for maintenance service object configuration and sets maintenance limits in distance
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class FrmMaintenanceServiceObjectMileage : FrmMaintenanceServiceObjectBase
    {
        #region Private fields

        /// <summary>
        /// Alarm limit spin edit component.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _alarmLimitSpinEdit;

        /// <summary>
        /// Expitation limit spin edit component.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _expirationLimitSpinEdit;

        /// <summary>
        /// Current mileage text edit component.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit _currentMileageTextEdit;

        /// <summary>
        /// Object mileage service object.
        /// </summary>
        private readonly ObjectMileageService _objectMileageService;

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Constructor is not to be used for object instantiation.
        /// </summary>
        /// <exception cref="NotSupportedException">Bare constructor is not supported for object instantiation.</exception>
        public FrmMaintenanceServiceObjectMileage()
        {
            this.InitializeComponents();

            // The parameterless constructor exists only for the designer. At run time it always
            // throws, so the dialog must be built with an object id and models.
            if (!this.IsInDesignMode())
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// "FrmMaintenanceServiceObjectMileage" construcor.
        /// </summary>
        /// <param name="objectId">Object to display.</param>
        /// <param name="maintenanceServiceModel">Maintenance service model.</param>
        /// <param name="maintenanceServiceObjectModel">Maintenance service object model.</param>
        public FrmMaintenanceServiceObjectMileage
            (int objectId, MaintenanceServiceModel maintenanceServiceModel, MaintenanceServiceObjectModel maintenanceServiceObjectModel)
            : base(objectId, maintenanceServiceModel, maintenanceServiceObjectModel)
        {
            this.InitializeComponents();

            // Initialization cannot be continued if component is shown in the designer.
            if (this.IsInDesignMode())
            {
                return;
            }

            // The mileage source depends on the maintenance service type. The handlers attached
            // here are detached in the Closed handler.
            this._objectMileageService = ObjectMileageServiceFactory.CreateObjectMileageService(this.MaintenanceService.Type);
            this._objectMileageService.MileageReceived += this._objectMileageService_MileageReceived;
            this._objectMileageService.ErrorReceived += this._objectMileageService_ErrorReceived;

            this.Load += this.MaintenanceServiceObjectMileageFrm_Load;
            this.Closing += this.FrmMaintenanceServiceObjectMileage_Closing;
            this.Closed += this.MaintenanceServiceObjectMileageFrm_Closed;
        }

        #region Private methods

        /// <summary>
        /// "MaintenanceServiceObjectMileageFrm" load event handler.
        /// </summary>
        /// <param name="sender">Standard parameter.</param>
        /// <param name="e">Standard parameter.</param>
        private void MaintenanceServiceObjectMileageFrm_Load(object sender, EventArgs e)
        {
            // Initialization cannot be continued if component is shown in the designer.
            if (this.IsInDesignMode())
            {
                return;
            }

            this.GetCurrentMileage();
        }

        /// <summary>
        /// Requests current mileage.
        /// </summary>
        private void GetCurrentMileage()
        {
            // The request is asynchronous. Progress is stopped in both the mileage and error
            // handlers, so exactly one of them is expected per request.
            this._objectMileageService.GetMileageAsync(this.ObjectId);
            this.StartProgress();
        }

        /// <summary>
        /// "MaintenanceServiceObjectMileageFrm" closing event handler.
        /// </summary>
        /// <param name="sender">Standard parameter.</param>
        /// <param name="e">Standard parameter.</param>
        private void FrmMaintenanceServiceObjectMileage_Closing(object sender, CancelEventArgs e)
        {
            // If dialog is closed before data has arrived - cancel all async requests.
            this._objectMileageService.CancelAsync();
        }

        /// <summary>
        /// "MaintenanceServiceObjectMileageFrm" closed event handler.
        /// </summary>
        /// <param name="sender">Standard parameter.</param>
        /// <param name="e">Standard parameter.</param>
        private void MaintenanceServiceObjectMileageFrm_Closed(object sender, EventArgs e)
        {
            // Detaching here stops late mileage or error callbacks from reaching a closed form and
            // keeps the service from holding a reference to it, and the shared service from
            // holding the mileage source.
            this._objectMileageService.MileageReceived -= this._objectMileageService_MileageReceived;
            this._objectMileageService.ErrorReceived -= this._objectMileageService_ErrorReceived;
            this._objectMileageService.Detach();
        }

        /// <summary>
        /// "ObjectMileageService" "MileageReceived" event handler.
        /// </summary>
        /// <param name="sender">Standard parameter.</param>
        /// <param name="e">Event parameters.</param>
        private void _objectMileageService_MileageReceived(object sender, MileageEventArgs e)
        {
            this.StopProgress();
            this.PrintCurrentMileage(e.Mileage);
        }

        /// <summary>
        /// "ObjectMileageService" "ErrorReceived" event handler.
        /// </summary>
        /// <param name="sender">Standard parameter.</param>
        /// <param name="e">Event parameters.</param>
        private void _objectMileageService_ErrorReceived(object sender, ErrorMessageEventArgs e)
        {
            this.StopProgress();
            // After a mileage error, saving stays disabled until a later reset or request
            // re-enables it through the base class.
            this.EnableSave(false);
            this.PrintErrorMessage(e.ErrorMessage);
        }

        /// <summary>
        /// Initializes all component related to this instance.
        /// </summary>
        private void InitializeComponents()
        {
            var displayUnits = AppConfig.CurrentDisplayUnitsConverter;
            var distanceDisplayUnits = displayUnits.DistanceUnits;

            // Configure alarm and expiration spin edits.
            this._alarmLimitSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._alarmLimitSpinEdit.Properties.IsFloatValue = false;
            this._alarmLimitSpinEdit.Properties.MinValue = 1;
            // 9223372036854775 is Int64.MaxValue (9223372036854775807) divided by 1000. With
            // kilometer display units, the largest allowed value times 1000 (meters) still fits in
            // a long.
            this._alarmLimitSpinEdit.Properties.MaxValue = 9223372036854775;
            this.mainLayoutControlGroup.AddItem(
                string.Format(CultureInfo.CurrentCulture, Resources.FrmMaintenanceSrvObjMileage_AlarmLimitText, distanceDisplayUnits),
                this._alarmLimitSpinEdit);

            this._expirationLimitSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._expirationLimitSpinEdit.Properties.IsFloatValue = false;
            this._expirationLimitSpinEdit.Properties.MinValue = 1;
            this._expirationLimitSpinEdit.Properties.MaxValue = 9223372036854775;
            this.mainLayoutControlGroup.AddItem(
                string.Format(CultureInfo.CurrentCulture, Resources.FrmMaintenanceSrvObjMileage_ExpirationLimit, distanceDisplayUnits),
                this._expirationLimitSpinEdit);

            // Configure text edit component for current mileage.
            this._currentMileageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._currentMileageTextEdit.Properties.ReadOnly = true;
            this.mainLayoutControlGroup.AddItem(
                string.Format(CultureInfo.CurrentCulture, Resources.FrmMaintenanceSrvObjMileage_CurrentMileage, distanceDisplayUnits),
                this._currentMileageTextEdit);

            // If maintenace service is new - alarm and expiration limit is already in correct state - set default value.
            if (this.CreateNew)
            {
                // New services start at 1, the spin edits' minimum value.
                this._alarmLimitSpinEdit.EditValue = 1;
                this._expirationLimitSpinEdit.EditValue = 1;
            }
            else
            {
                // The alarm limit is editable only while the object is in the NotExpiredQuiet
                // state.
                if (this.MaintenanceServiceObject.Status != MaintenanceServiceObjectStatus.NotExpiredQuiet)
                {
                    this._alarmLimitSpinEdit.Properties.ReadOnly = true;
                }
                
                // The expiration limit is locked once an alarm has fired, whether or not the limit
                // has already expired.
                if (this.MaintenanceServiceObject.Status == MaintenanceServiceObjectStatus.NotExpiredAlarmed
                    || this.MaintenanceServiceObject.Status == MaintenanceServiceObjectStatus.ExpiredAlarmed)
                {
                    this._expirationLimitSpinEdit.Properties.ReadOnly = true;
                }

                // Limits are set in meters. Convert to kilometers.
                var alarmLimitKm = displayUnits.DisplayUnitsFromKm(this.MaintenanceServiceObject.AlarmLimit > 0 ? this.MaintenanceServiceObject.AlarmLimit / 1000d : 0);
                // The value is rounded to a whole number because the spin edit is integer-only
                // (IsFloatValue = false).
                this._alarmLimitSpinEdit.EditValue = Math.Round(alarmLimitKm, 0);

                // Limits are set in meters. Convert to kilometers.
                var expirationLimitKm = displayUnits.DisplayUnitsFromKm(this.MaintenanceServiceObject.ExpirationLimit > 0 ? this.MaintenanceServiceObject.ExpirationLimit / 1000d : 0);
                this._expirationLimitSpinEdit.EditValue = Math.Round(expirationLimitKm, 0);
            }
        }

        protected override long GetAlarmLimit()
        {
            var displayUnits = AppConfig.CurrentDisplayUnitsConverter;
            var alarmLimit = Convert.ToInt64(this._alarmLimitSpinEdit.EditValue);
            var alarmLimitKm = displayUnits.KmFromDisplayUnits(alarmLimit);
            // Kilometers are scaled to meters before the cast, so 2.7 km is stored as 2700 m.
            var alarmLimitM = (long)Math.Round(alarmLimitKm * 1000);
            return alarmLimitM;
        }

        protected override long GetExpirationLimit()
        {
            var displayUnits = AppConfig.CurrentDisplayUnitsConverter;
            var expirationLimit = Convert.ToInt64(this._expirationLimitSpinEdit.EditValue);
            var expirationLimitKm = displayUnits.KmFromDisplayUnits(expirationLimit);
            var expirationLimitM = (long)Math.Round(expirationLimitKm * 1000);
            return expirationLimitM;
        }

        /// <summary>
        /// Prints current mileage in text edit component.
        /// </summary>
        /// <param name="currentMileage">Object mileage.</param>
        protected virtual void PrintCurrentMileage(double currentMileage)
        {
            var displayUnits = AppConfig.CurrentDisplayUnitsConverter;
            // Current mileage is treated as kilometers here, while the limits are stored in
            // meters. It is shown as a whole number ("F0").
            var displayUnitsDistance = displayUnits.DisplayUnitsFromKm(currentMileage);

            this._currentMileageTextEdit.Text = displayUnitsDistance.ToString("F0");
        }

        /// <summary>
        /// Resets the form to its initial state.
        /// </summary>
        protected override void Reset()
        {
            // Reset base components.
            base.Reset();

            // Get current mileage.
            this.GetCurrentMileage();

            // Enable limit components.
            this._alarmLimitSpinEdit.Properties.ReadOnly = false;
            this._expirationLimitSpinEdit.Properties.ReadOnly = false;

            // Reset limit components to initial values.
            this._alarmLimitSpinEdit.EditValue = 1;
            this._expirationLimitSpinEdit.EditValue = 1;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1548, 685, 250, 350);
            this.mainLayoutControl.Size = new System.Drawing.Size(267, 197);
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.AppearanceGroup.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(267, 197);
            // 
            // FrmMaintenanceServiceObjectMileage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(267, 222);
            this.Name = "FrmMaintenanceServiceObjectMileage";
            this.Text = "Service by mileage";
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
