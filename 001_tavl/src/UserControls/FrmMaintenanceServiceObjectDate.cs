/*
 * A dialog edits a maintenance service object's alarm and expiration limits as calendar dates.
 * Both date editors are built in code and added to the inherited layout group, with the earliest
 * allowed date set to tomorrow. A new service starts both editors at tomorrow. An existing one
 * shows its stored tick values and locks editors according to its status. The limit overrides
 * return each chosen date as DateTime ticks, and Reset unlocks both editors and sets them back to
 * tomorrow.
 */
using System;
using System.ComponentModel;
using Telleza.Common;
using tavl.Properties;
using tavl.UserControls.MaintenanceServices;

namespace tavl.UserControls
{
    /// <summary>
    /// Class for maintenance service object configuration and sets maintenance limits in date
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class FrmMaintenanceServiceObjectDate : FrmMaintenanceServiceObjectBase
    {
        /// <summary>
        /// Set once the editors exist, so that a repeated InitializeComponents call returns early.
        /// </summary>
        private bool _componentsInitialized;
        protected FrmMaintenanceServiceObjectDate()
        {
            this.InitializeComponents();
        }

        #region Contructor

        /// <summary>
        /// "FrmMaintenanceServiceObjectDate" contructor.
        /// </summary>
        /// <param name="objectId">Object to display.</param>
        /// <param name="maintenanceServiceModel">Maintenance service model.</param>
        /// <param name="maintenanceServiceObjectModel">Maintenance service object model.</param>
        public FrmMaintenanceServiceObjectDate(int objectId, MaintenanceServiceModel maintenanceServiceModel, MaintenanceServiceObjectModel maintenanceServiceObjectModel)
            : base(objectId, maintenanceServiceModel, maintenanceServiceObjectModel)
        {
            this.InitializeComponents();
        }

        #endregion
        private DevExpress.XtraEditors.DateEdit _dateEditAlarmLimit;
        private DevExpress.XtraEditors.DateEdit _dateEditExpirationLimit;
        private void InitializeComponents()
        {
            // Without this guard a second call would create and add a second pair of editors to
            // the layout group.
            if (this._componentsInitialized) return;
            // The current local date plus one day at midnight, so today cannot be chosen; a form
            // opened at 15:30 gets the next midnight as its minimum.
            var minValue = DateTime.Now.Date.AddDays(1);
            var maxValue = DateTime.MaxValue;

            // Configure alarm and expiration date edits.
            this._dateEditAlarmLimit = new DevExpress.XtraEditors.DateEdit();
            this._dateEditAlarmLimit.Properties.MinValue = minValue;
            this._dateEditAlarmLimit.Properties.MaxValue = maxValue;

            this.mainLayoutControlGroup.AddItem(
                Resources.FrmMaintenanceSrvObjDate_AlarmLimit,
                this._dateEditAlarmLimit);

            this._dateEditExpirationLimit = new DevExpress.XtraEditors.DateEdit();
            this._dateEditExpirationLimit.Properties.MinValue = minValue;
            this._dateEditExpirationLimit.Properties.MaxValue = maxValue;

            this.mainLayoutControlGroup.AddItem(
                Resources.FrmMaintenanceSrvObjDate_ExpirationLimit,
                this._dateEditExpirationLimit);

            // If maintenace service is new - alarm and expiration limit is already in correct state - set default value.
            if (this.CreateNew)
            {
                this._dateEditAlarmLimit.EditValue = minValue;
                this._dateEditExpirationLimit.EditValue = minValue;
            }
            else
            {
                // The alarm date stays editable only while the status is NotExpiredQuiet.
                if (this.MaintenanceServiceObject.Status != MaintenanceServiceObjectStatus.NotExpiredQuiet)
                {
                    this._dateEditAlarmLimit.Properties.ReadOnly = true;
                }
                // The stored limit is a tick count, read back as local time; this is the same unit
                // GetAlarmLimit returns.
                this._dateEditAlarmLimit.EditValue = new DateTime(this.MaintenanceServiceObject.AlarmLimit, DateTimeKind.Local);

                // The expiration date is locked only in the two alarmed states, so it stays
                // editable in every other non-new status.
                if (this.MaintenanceServiceObject.Status == MaintenanceServiceObjectStatus.NotExpiredAlarmed
                    || this.MaintenanceServiceObject.Status == MaintenanceServiceObjectStatus.ExpiredAlarmed)
                {
                    this._dateEditExpirationLimit.Properties.ReadOnly = true;
                }
                this._dateEditExpirationLimit.EditValue = new DateTime(this.MaintenanceServiceObject.ExpirationLimit, DateTimeKind.Local);
            }

            this._componentsInitialized = true;
        }

        protected override long GetAlarmLimit()
        {
            // Ticks of the selected date; for example, midnight of a chosen day becomes that day's
            // tick count, and InitializeComponents reads it back with the same DateTime
            // constructor.
            return ((DateTime)this._dateEditAlarmLimit.EditValue).Ticks;
        }

        protected override long GetExpirationLimit()
        {
            return ((DateTime)this._dateEditExpirationLimit.EditValue).Ticks;
        }

        /// <summary>
        /// Tomorrow is recomputed at call time, so a form left open past midnight resets to the new
        /// next day rather than the one computed at construction.
        /// </summary>
        protected override void Reset()
        {
            base.Reset();

            // Enable limit components.
            this._dateEditAlarmLimit.Properties.ReadOnly = false;
            this._dateEditExpirationLimit.Properties.ReadOnly = false;

            // Reset limit components to initial values.
            var minValue = DateTime.Now.Date.AddDays(1);
            this._dateEditAlarmLimit.EditValue = minValue;
            this._dateEditExpirationLimit.EditValue = minValue;
        }
        
        #region Designer formatted code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1548, 685, 250, 350);
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.AppearanceGroup.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            // 
            // FrmMaintenanceServiceObjectDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(284, 166);
            this.Name = "FrmMaintenanceServiceObjectDate";
            this.Text = "Service by date";
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
