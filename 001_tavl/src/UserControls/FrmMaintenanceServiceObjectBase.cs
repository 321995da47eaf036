/*
 * A base dialog creates or edits one maintenance plan record tied to an object and a maintenance
 * service. A bottom status bar holds save, cancel, a marquee progress indicator and a reset
 * button, with an error label beside them. Subclasses add their editors to the layout group and
 * override the limit and date getters. The base reads those getters both when it builds a new
 * record and when it decides whether an edit must be sent. Saving calls the session service to
 * insert or update, then sets DialogResult to OK, and Reset sets a non-Active record back to
 * Active and marks it for update on the next save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using tavl.UserControls.MaintenanceServices;
using Telleza.Common;
using Control = System.Windows.Forms.Control;

namespace tavl.UserControls
{
    public class FrmMaintenanceServiceObjectBase : XtraForm
    {
        /// <summary>
        /// Set once in the constructor: true when no existing record was passed in, which makes
        /// save build and insert a new record instead of updating one.
        /// </summary>
        protected readonly bool CreateNew;
        /// <summary>
        /// Returned as the window title by the Text getter; when it is null the title is empty.
        /// </summary>
        public string Caption;
        private IContainer components;
        private BarManager barManager1;
        private Bar bar3;
        private BarButtonItem saveBarButtonItem;
        private BarButtonItem cancelBarButtonItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarEditItem progressBarEditItem;
        private RepositoryItemMarqueeProgressBar progressRepositoryItemMarqueeProgressBar;
        private LabelControl errorLabelControl;
        protected LayoutControl mainLayoutControl;
        protected LayoutControlGroup mainLayoutControlGroup;
        private BarButtonItem resetBarButtonItem;
        /// <summary>
        /// Set by the reset button and read by IsUpdateRequired, so a reset is saved even when both
        /// limits are unchanged; nothing in this class clears it while the dialog is open.
        /// </summary>
        private bool statusResetPending;

        protected FrmMaintenanceServiceObjectBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the getter is overridden, so assigning Text goes to the base setter, but reading
        /// Text still yields Caption.
        /// </summary>
        public override string Text
        {
            get { return Caption ?? string.Empty; }
        }

        /// <summary>
        /// The chained parameterless constructor builds the controls first, so resetBarButtonItem
        /// exists before its visibility is set here. A null record means create mode and leaves
        /// MaintenanceServiceObject null until save.
        /// </summary>
        protected FrmMaintenanceServiceObjectBase(int objectId, MaintenanceServiceModel maintenanceServiceModel,
                                                  MaintenanceServiceObjectModel maintenanceServiceObjectModel) : this()
        {
            if (maintenanceServiceObjectModel == null)
            {
                CreateNew = true;
            }
            else
            {
                CreateNew = false;
                MaintenanceServiceObject = maintenanceServiceObjectModel;
                if (MaintenanceServiceObject.Status != MaintenanceServiceObjectStatus.Active)
                {
                    resetBarButtonItem.Visibility = BarItemVisibility.Always;
                }
            }
            ObjectId = objectId;
            MaintenanceService = maintenanceServiceModel;
        }

        /// <summary>
        /// Subclasses must override both limit getters; the base versions throw, and both save and
        /// IsUpdateRequired call them.
        /// </summary>
        protected virtual long GetAlarmLimit()
        {
            throw new NotImplementedException();
        }

        protected virtual long GetExpirationLimit()
        {
            throw new NotImplementedException();
        }

        protected virtual DateTime GetDateCreated()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The record is built only at save time, so the limits and the creation date come from the
        /// editors as they are at that moment; a new record always starts Active.
        /// </summary>
        protected virtual void CreateMaintenanceServiceObject()
        {
            MaintenanceServiceObject = new MaintenanceServiceObjectModel
            {
                ObjectId = ObjectId,
                MaintenanceServiceId = MaintenanceService.MaintenanceServiceId,
                MaintenanceService = MaintenanceService,

                DateCreated = GetDateCreated(),
                DateStatusChanged = GetDateCreated(),

                AlarmLimit = GetAlarmLimit(),
                ExpirationLimit = GetExpirationLimit(),

                Status = MaintenanceServiceObjectStatus.Active
            };
        }

        protected int ObjectId { get; private set; }

        protected MaintenanceServiceModel MaintenanceService { get; private set; }

        public MaintenanceServiceObjectModel MaintenanceServiceObject { get; private set; }

        private void cancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// In create mode the plan is built from the editors and inserted. In edit mode an update
        /// is sent only when a limit changed or the status was reset. If a server call throws, DialogResult is not set and
        /// the dialog stays open.
        /// </summary>
        private void saveBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (CreateNew)
            {
                CreateMaintenanceServiceObject();
                // The id returned by the server is stored on the model, so the caller can read it
                // from MaintenanceServiceObject after the dialog returns OK.
                var mixId = SessionData.Service.CreateMaintenanceServiceObject(MaintenanceServiceObject.CreateDataSetForInsert());
                MaintenanceServiceObject.MaintenanceServiceObjectId = mixId;
            }
            else if (IsUpdateRequired())
            {
                UpdateMaintenanceServiceObject();
                SessionData.Service.UpdateMaintenanceServiceObject(MaintenanceServiceObject.CreateDataSetForUpdate());
            }
            // Setting DialogResult on a modally shown form closes it, so no Close call is needed
            // here, unlike in the cancel handler.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies only the two limits; a status or creation date change made by Reset is already on
        /// the model.
        /// </summary>
        private void UpdateMaintenanceServiceObject()
        {
            MaintenanceServiceObject.AlarmLimit = GetAlarmLimit();
            MaintenanceServiceObject.ExpirationLimit = GetExpirationLimit();
        }

        /// <summary>
        /// Save and reset stay disabled while a request runs, so the record cannot be saved while
        /// data is still loading; StopProgress turns both back on.
        /// </summary>
        protected void StartProgress()
        {
            progressBarEditItem.Visibility = BarItemVisibility.Always;
            progressRepositoryItemMarqueeProgressBar.Stopped = false;
            EnableSave(false);
            EnableReset(false);
        }

        protected void StopProgress()
        {
            progressRepositoryItemMarqueeProgressBar.Stopped = true;
            progressBarEditItem.Visibility = BarItemVisibility.Never;
            EnableSave(true);
            EnableReset(true);
        }

        protected void PrintErrorMessage(string message)
        {
            errorLabelControl.Text = message;
        }

        protected void EnableSave(bool enable)
        {
            saveBarButtonItem.Enabled = enable;
        }

        protected void EnableReset(bool enable)
        {
            resetBarButtonItem.Enabled = enable;
        }

        /// <summary>
        /// True when the status was reset or either stored tick value differs from the value now in the editors.
        /// </summary>
        protected bool IsUpdateRequired()
        {
            return statusResetPending
                   || MaintenanceServiceObject.AlarmLimit != GetAlarmLimit()
                   || MaintenanceServiceObject.ExpirationLimit != GetExpirationLimit();
        }

        private void resetBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Reset();
            // Reset runs before the flag is set, so if a subclass Reset throws, no update is
            // marked as pending.
            statusResetPending = true;
        }

        protected virtual void Reset()
        {
            MaintenanceServiceObject.Status = MaintenanceServiceObjectStatus.Active;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceServiceObjectBase));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.cancelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.progressBarEditItem = new DevExpress.XtraBars.BarEditItem();
            this.progressRepositoryItemMarqueeProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.resetBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.errorLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressRepositoryItemMarqueeProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.saveBarButtonItem,
            this.cancelBarButtonItem,
            this.progressBarEditItem,
            this.resetBarButtonItem});
            this.barManager1.MaxItemId = 4;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.progressRepositoryItemMarqueeProgressBar});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.saveBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.progressBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.resetBarButtonItem)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // saveBarButtonItem
            // 
            resources.ApplyResources(this.saveBarButtonItem, "saveBarButtonItem");
            this.saveBarButtonItem.Id = 0;
            this.saveBarButtonItem.Name = "saveBarButtonItem";
            this.saveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveBarButtonItem_ItemClick);
            // 
            // cancelBarButtonItem
            // 
            resources.ApplyResources(this.cancelBarButtonItem, "cancelBarButtonItem");
            this.cancelBarButtonItem.Id = 1;
            this.cancelBarButtonItem.Name = "cancelBarButtonItem";
            this.cancelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cancelBarButtonItem_ItemClick);
            // 
            // progressBarEditItem
            // 
            resources.ApplyResources(this.progressBarEditItem, "progressBarEditItem");
            this.progressBarEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.progressBarEditItem.Edit = this.progressRepositoryItemMarqueeProgressBar;
            this.progressBarEditItem.Id = 2;
            this.progressBarEditItem.Name = "progressBarEditItem";
            this.progressBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // progressRepositoryItemMarqueeProgressBar
            // 
            resources.ApplyResources(this.progressRepositoryItemMarqueeProgressBar, "progressRepositoryItemMarqueeProgressBar");
            this.progressRepositoryItemMarqueeProgressBar.Name = "progressRepositoryItemMarqueeProgressBar";
            // 
            // resetBarButtonItem
            // 
            resources.ApplyResources(this.resetBarButtonItem, "resetBarButtonItem");
            this.resetBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.resetBarButtonItem.Id = 3;
            this.resetBarButtonItem.Name = "resetBarButtonItem";
            this.resetBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.resetBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resetBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // errorLabelControl
            // 
            resources.ApplyResources(this.errorLabelControl, "errorLabelControl");
            this.errorLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("errorLabelControl.Appearance.DisabledImage")));
            this.errorLabelControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("errorLabelControl.Appearance.ForeColor")));
            this.errorLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("errorLabelControl.Appearance.GradientMode")));
            this.errorLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("errorLabelControl.Appearance.HoverImage")));
            this.errorLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("errorLabelControl.Appearance.Image")));
            this.errorLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("errorLabelControl.Appearance.PressedImage")));
            this.errorLabelControl.Name = "errorLabelControl";
            // 
            // mainLayoutControlGroup
            // 
            this.mainLayoutControlGroup.AppearanceGroup.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mainLayoutControlGroup.AppearanceGroup.GradientMode")));
            this.mainLayoutControlGroup.AppearanceGroup.Image = ((System.Drawing.Image)(resources.GetObject("mainLayoutControlGroup.AppearanceGroup.Image")));
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "mainLayoutControlGroup";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(284, 141);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // mainLayoutControl
            // 
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Appearance.DisabledLayoutGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mainLayoutControl.Appearance.DisabledLayoutGroupCaption.GradientMode")));
            this.mainLayoutControl.Appearance.DisabledLayoutGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("mainLayoutControl.Appearance.DisabledLayoutGroupCaption.Image")));
            this.mainLayoutControl.Appearance.DisabledLayoutItem.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mainLayoutControl.Appearance.DisabledLayoutItem.GradientMode")));
            this.mainLayoutControl.Appearance.DisabledLayoutItem.Image = ((System.Drawing.Image)(resources.GetObject("mainLayoutControl.Appearance.DisabledLayoutItem.Image")));
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1548, 685, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // FrmMaintenanceServiceObjectBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.Controls.Add(this.errorLabelControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmMaintenanceServiceObjectBase";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressRepositoryItemMarqueeProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
