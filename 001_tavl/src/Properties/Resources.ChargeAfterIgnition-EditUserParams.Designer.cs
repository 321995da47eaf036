namespace tavl.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to After ignition.
        /// </summary>
        public static string ChargeAfterIgnition {
            get {
                // The key string must match the entry name in the .resx exactly, including case as
                // stored. If no culture has the key, GetString returns null rather than throwing,
                // so callers get null instead of text.
                return ResourceManager.GetString("ChargeAfterIgnition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On need.
        /// </summary>
        public static string ChargeOnNeed {
            get {
                return ResourceManager.GetString("ChargeOnNeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("CheckMark")));.
        /// </summary>
        public static System.Drawing.Bitmap CheckMark {
            get {
                // When resourceCulture is null, ResourceManager uses the current UI culture and
                // falls back to the neutral resources. A culture-specific image is used only if
                // that satellite assembly holds one.
                object obj = ResourceManager.GetObject("CheckMark", resourceCulture);
                // The cast only yields null when the key is absent. If an entry of another type is
                // stored under this name, the cast throws InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chose template on demand.
        /// </summary>
        public static string ChoseTemplateOnDemand {
            get {
                return ResourceManager.GetString("ChoseTemplateOnDemand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City district.
        /// </summary>
        public static string CityDistrict {
            get {
                return ResourceManager.GetString("CityDistrict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("ClearMap")));.
        /// </summary>
        public static System.Drawing.Bitmap ClearMap {
            get {
                object obj = ResourceManager.GetObject("ClearMap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client.
        /// </summary>
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command not send.
        /// </summary>
        public static string CmdToObjNotSend {
            get {
                return ResourceManager.GetString("CmdToObjNotSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command send.
        /// </summary>
        public static string CmdToObjSend {
            get {
                return ResourceManager.GetString("CmdToObjSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse.
        /// </summary>
        public static string Collapse {
            get {
                return ResourceManager.GetString("Collapse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM1.
        /// </summary>
        public static string COM1 {
            get {
                return ResourceManager.GetString("COM1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incompatible parameter value.
        ///For COM1 mode you should use the following: output - &quot;Off&quot;; GSM digital output control - &quot;Off&quot; or &quot;On&quot;; Data sending mode - &quot;Forbidden&quot;, &quot;By SMS login&quot; or &quot;SMS &amp; GPRS&quot;.
        ///Resetting to default value.
        ///.
        /// </summary>
        public static string Com1ModeCompatibilityWarning {
            get {
                // The returned text is several lines long and already spells out the allowed
                // values for COM1 mode. Callers show it as is; it has no format placeholders.
                return ResourceManager.GetString("Com1ModeCompatibilityWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COM2.
        /// </summary>
        public static string COM2 {
            get {
                return ResourceManager.GetString("COM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incompatible parameter value.
        ///For COM2 mode you should use the following: output - &quot;Off&quot;, DIN 2 mode - &quot;Digital input&quot; or &quot;Off&quot;, digital input DIN 2 debounce frequency - &quot;Off&quot;.
        ///Resetting to default value..
        /// </summary>
        public static string Com2ModeCompatibilityWarning {
            get {
                // The COM2 rules listed in this text differ from the COM1 ones, covering DIN 2
                // instead of data sending mode. Keep the text in step with whatever validation
                // shows it.
                return ResourceManager.GetString("Com2ModeCompatibilityWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incompatible parameter value.
        ///For COM1-RS485 mode you should use the following: output - &quot;Off&quot;; GSM digital output control - &quot;Off&quot; or &quot;On&quot;; Data sending mode - &quot;Forbidden&quot;, &quot;By SMS login&quot; or &quot;SMS &amp; GPRS&quot;; DIN 2 mode - &quot;Digital input&quot; or &quot;Off&quot;; digital input DIN 2 debounce frequency - &quot;Off&quot;.
        ///Resetting to default value..
        /// </summary>
        public static string ComAndRs485CompatibilityWarning {
            get {
                // This text combines both the COM1 and COM2 rule sets for COM1-RS485 mode. A
                // change to either single-mode rule set should be reflected here too.
                return ResourceManager.GetString("ComAndRs485CompatibilityWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command.
        /// </summary>
        public static string CommandLabel {
            get {
                return ResourceManager.GetString("CommandLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commands of {0}.
        /// </summary>
        public static string CommandsFormTitleFormat {
            get {
                // This is a composite format string with one placeholder. It must be passed to
                // String.Format with at least one argument, or FormatException is thrown.
                return ResourceManager.GetString("CommandsFormTitleFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        public static string CommandsGridColumn_Data {
            get {
                return ResourceManager.GetString("CommandsGridColumn_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string CommandStatus_Completed {
            get {
                return ResourceManager.GetString("CommandStatus_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executing.
        /// </summary>
        public static string CommandStatus_Executing {
            get {
                return ResourceManager.GetString("CommandStatus_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string CommandStatus_Failed {
            get {
                return ResourceManager.GetString("CommandStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string CommandStatus_Pending {
            get {
                return ResourceManager.GetString("CommandStatus_Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command 0 is not send to some or all objects.
        /// </summary>
        public static string CommandToSomeOrAllObjectsWasNotSent {
            get {
                // The text holds a bare "0" with no braces. String.Format leaves it unchanged, so
                // no argument is substituted into it.
                return ResourceManager.GetString("CommandToSomeOrAllObjectsWasNotSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common info.
        /// </summary>
        public static string CommonInfo {
            get {
                return ResourceManager.GetString("CommonInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("conf")));.
        /// </summary>
        public static System.Drawing.Bitmap conf {
            get {
                object obj = ResourceManager.GetObject("conf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration export completed successfully.
        /// </summary>
        public static string config_export_complete {
            get {
                return ResourceManager.GetString("config_export_complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not export configuration.
        /// </summary>
        public static string config_export_failed {
            get {
                return ResourceManager.GetString("config_export_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration import completed successfully.
        /// </summary>
        public static string config_import_complete {
            get {
                return ResourceManager.GetString("config_import_complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not import configuration.
        /// </summary>
        public static string config_import_failed {
            get {
                return ResourceManager.GetString("config_import_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration is saved as {0}.
        /// </summary>
        public static string ConfigAsTemplateSaved {
            get {
                // Needs one format argument, used for the name the configuration was saved as.
                return ResourceManager.GetString("ConfigAsTemplateSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration sending restricted for TeltoCAR (SMS). Use server to send configuration of GP22G..
        /// </summary>
        public static string ConfigSendingRestrictedOfSms {
            get {
                return ResourceManager.GetString("ConfigSendingRestrictedOfSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to xml files (*.xml)|*.xml.
        /// </summary>
        public static string ConfigurationFileXMLFilter {
            get {
                // FileDialog.Filter expects "description|pattern" pairs separated by '|'. An odd
                // number of parts makes the dialog's Filter setter throw ArgumentException, so
                // translations must keep the pipe and the pattern intact.
                return ResourceManager.GetString("ConfigurationFileXMLFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS configuration template.
        /// </summary>
        public static string ConfigurationForm_ConfigGTemplateTooltip {
            get {
                return ResourceManager.GetString("ConfigurationForm_ConfigGTemplateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS configuration template.
        /// </summary>
        public static string ConfigurationForm_ConfigTemplateTooltip {
            get {
                return ResourceManager.GetString("ConfigurationForm_ConfigTemplateTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete selected configurations?.
        /// </summary>
        public static string ConfigurationForm_ConfirmDelete {
            get {
                return ResourceManager.GetString("ConfigurationForm_ConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Delete.
        /// </summary>
        public static string ConfigurationForm_MenuItem_Delete {
            get {
                // The '&' marks the following letter as the menu access key. Translations should
                // keep exactly one '&' before an unused letter, or the shortcut is lost.
                return ResourceManager.GetString("ConfigurationForm_MenuItem_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Rename.
        /// </summary>
        public static string ConfigurationForm_MenuItem_Rename {
            get {
                // Same access-key rule as Delete. The letters chosen for Delete and Rename should
                // differ within one menu.
                return ResourceManager.GetString("ConfigurationForm_MenuItem_Rename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loaded configuration data from device.
        /// </summary>
        public static string ConfigurationLoaded {
            get {
                return ResourceManager.GetString("ConfigurationLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration saved.
        /// </summary>
        public static string ConfigurationSaved {
            get {
                return ResourceManager.GetString("ConfigurationSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string ConfigurationStatus_ACTIVE {
            get {
                return ResourceManager.GetString("ConfigurationStatus_ACTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All statuses.
        /// </summary>
        public static string ConfigurationStatus_All {
            get {
                return ResourceManager.GetString("ConfigurationStatus_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        public static string ConfigurationStatus_FAILURE {
            get {
                return ResourceManager.GetString("ConfigurationStatus_FAILURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global template.
        /// </summary>
        public static string ConfigurationStatus_GLOBAL_TEMPLATE {
            get {
                return ResourceManager.GetString("ConfigurationStatus_GLOBAL_TEMPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string ConfigurationStatus_NEW {
            get {
                return ResourceManager.GetString("ConfigurationStatus_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string ConfigurationStatus_None {
            get {
                return ResourceManager.GetString("ConfigurationStatus_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizing.
        /// </summary>
        public static string ConfigurationStatus_SYNCHRONIZING {
            get {
                return ResourceManager.GetString("ConfigurationStatus_SYNCHRONIZING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        public static string ConfigurationStatus_TEMPLATE {
            get {
                return ResourceManager.GetString("ConfigurationStatus_TEMPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Differential.
        /// </summary>
        public static string ConfigurationType_Diff {
            get {
                return ResourceManager.GetString("ConfigurationType_Diff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full.
        /// </summary>
        public static string ConfigurationType_Full {
            get {
                return ResourceManager.GetString("ConfigurationType_Full", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration will be saved as &quot;{0}&quot;.
        ///Original configuration will be clear of status and last changed date.
        ///Do you want to continue?.
        /// </summary>
        public static string ConfigurationWillBeSavedAsNewConfigurationFormat {
            get {
                // Needs one format argument, for the new configuration name. The text already
                // wraps it in quotes, so callers should pass the bare name.
                return ResourceManager.GetString("ConfigurationWillBeSavedAsNewConfigurationFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm alarm.
        /// </summary>
        public static string ConfirmAlarm {
            get {
                return ResourceManager.GetString("ConfirmAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to confirm alarm of selected object(s)?.
        /// </summary>
        public static string ConfirmAlarmDescription {
            get {
                return ResourceManager.GetString("ConfirmAlarmDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm bulk configuration of selected objects with technical units.
        ///Objects with common bulk configuration will receive common parameters including those changed in technical unit mode and only after confirmation.
        ///Objects with unique bulk configuration will not receive parameters related to technical unit mode..
        /// </summary>
        public static string ConfirmBulkConfiguration {
            get {
                return ResourceManager.GetString("ConfirmBulkConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looked up like the others, but with no fallback text shown in this class. A missing key
        /// yields null.
        /// </summary>
        public static string ConfirmConfigurationSaving {
            get {
                return ResourceManager.GetString("ConfirmConfigurationSaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmed by.
        /// </summary>
        public static string ConfirmedByUsername {
            get {
                return ResourceManager.GetString("ConfirmedByUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username which confirmed alarm.
        /// </summary>
        public static string ConfirmedByUsernameTooltip {
            get {
                return ResourceManager.GetString("ConfirmedByUsernameTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirming an alarm.
        /// </summary>
        public static string ConfirmingAlarm {
            get {
                return ResourceManager.GetString("ConfirmingAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirming an alarm. Help sent.
        /// </summary>
        public static string ConfirmingAlarmHelpSent {
            get {
                return ResourceManager.GetString("ConfirmingAlarmHelpSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm objects refresh.
        /// </summary>
        public static string ConfirmObjectsRefresh {
            get {
                return ResourceManager.GetString("ConfirmObjectsRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection failed.
        /// </summary>
        public static string ConnectionFailed {
            get {
                return ResourceManager.GetString("ConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuous Odometer.
        /// </summary>
        public static string ContinousOdometer {
            get {
                return ResourceManager.GetString("ContinousOdometer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string Continuous {
            get {
                return ResourceManager.GetString("Continuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coordinate is required.
        /// </summary>
        public static string CoordinateRequired {
            get {
                return ResourceManager.GetString("CoordinateRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copyright.
        /// </summary>
        public static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correction.
        /// </summary>
        public static string Correction {
            get {
                return ResourceManager.GetString("Correction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country (Alpha-2).
        /// </summary>
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criterion.
        /// </summary>
        public static string Criterion {
            get {
                return ResourceManager.GetString("Criterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("Critical")));.
        /// </summary>
        public static System.Drawing.Bitmap Critical {
            get {
                object obj = ResourceManager.GetObject("Critical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV files (*.csv)|*.csv.
        /// </summary>
        public static string CSVFilter {
            get {
                // Uses the same "description|pattern" filter layout as the XML filter, for CSV
                // files.
                return ResourceManager.GetString("CSVFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic object&apos;s tracking data updated is temporarily disabled for EcoDriving report..
        /// </summary>
        public static string CurrentlyTrackDataUpdateOperationIsDisabled {
            get {
                return ResourceManager.GetString("CurrentlyTrackDataUpdateOperationIsDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customers.
        /// </summary>
        public static string CustomersExplorerTitle {
            get {
                return ResourceManager.GetString("CustomersExplorerTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customization.
        /// </summary>
        public static string Customization {
            get {
                return ResourceManager.GetString("Customization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dallas X.
        /// </summary>
        public static string Dallas_X {
            get {
                return ResourceManager.GetString("Dallas_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string Data_Acquisition_Mode_Home {
            get {
                return ResourceManager.GetString("Data_Acquisition_Mode_Home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roaming.
        /// </summary>
        public static string Data_Acquisition_Mode_Roaming {
            get {
                return ResourceManager.GetString("Data_Acquisition_Mode_Roaming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Data_Acquisition_Mode_Unknown {
            get {
                return ResourceManager.GetString("Data_Acquisition_Mode_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data acquisition mode.
        /// </summary>
        public static string DataAcquisitionModePanel {
            get {
                return ResourceManager.GetString("DataAcquisitionModePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base data was changed and contains errors.
        ///Are you sure you want to discard unsaved changes and continue selected operation?.
        /// </summary>
        public static string DataExplorerBaseDataWasChangedAndContaisErrorDiscardChanges {
            get {
                return ResourceManager.GetString("DataExplorerBaseDataWasChangedAndContaisErrorDiscardChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base data was changed.
        ///Do you want to save it?.
        /// </summary>
        public static string DataExplorerBaseDataWasChangedDoYouWantToSaveIt {
            get {
                return ResourceManager.GetString("DataExplorerBaseDataWasChangedDoYouWantToSaveIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete confirmation.
        /// </summary>
        public static string DataExplorerBaseDeleteConfirm {
            get {
                return ResourceManager.GetString("DataExplorerBaseDeleteConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base data was changed and contains errors.
        ///Are you sure you want to discard unsaved changes and continue selected operation?.
        /// </summary>
        public static string DataExplorerBaseDiscardChanges {
            get {
                return ResourceManager.GetString("DataExplorerBaseDiscardChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete selected item(s)?.
        /// </summary>
        public static string DataExplorerBaseDoYouWantToDeleteSelectedItems {
            get {
                return ResourceManager.GetString("DataExplorerBaseDoYouWantToDeleteSelectedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changed data.
        /// </summary>
        public static string DataExplorerBaseSaveChangedData {
            get {
                return ResourceManager.GetString("DataExplorerBaseSaveChangedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File {0} has been successfully exported..
        /// </summary>
        public static string DataExportToFileCompletedSuccessfullyFormat {
            get {
                // One format argument, for the exported file name.
                return ResourceManager.GetString("DataExportToFileCompletedSuccessfullyFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data from server updated: {0}.
        /// </summary>
        public static string DataFromServUpdated {
            get {
                // One format argument: {0} is the time the data came from the server.
                return ResourceManager.GetString("DataFromServUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From newest.
        /// </summary>
        public static string DataOrderFromNewest {
            get {
                return ResourceManager.GetString("DataOrderFromNewest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From oldest.
        /// </summary>
        public static string DataOrderFromOldest {
            get {
                return ResourceManager.GetString("DataOrderFromOldest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data order:.
        /// </summary>
        public static string DataOrderValueLabel {
            get {
                return ResourceManager.GetString("DataOrderValueLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string DataSaveLabel {
            get {
                return ResourceManager.GetString("DataSaveLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        public static string DataSendLabel {
            get {
                return ResourceManager.GetString("DataSendLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gps distance.
        /// </summary>
        public static string DataSourceGpsDistanceName {
            get {
                return ResourceManager.GetString("DataSourceGpsDistanceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gps speed.
        /// </summary>
        public static string DataSourceGpsSpeedName {
            get {
                return ResourceManager.GetString("DataSourceGpsSpeedName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        public static string DataSourceValueTypeAverage {
            get {
                return ResourceManager.GetString("DataSourceValueTypeAverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delta.
        /// </summary>
        public static string DataSourceValueTypeDelta {
            get {
                return ResourceManager.GetString("DataSourceValueTypeDelta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range.
        /// </summary>
        public static string DataSourceValueTypeRange {
            get {
                return ResourceManager.GetString("DataSourceValueTypeRange", resourceCulture);
            }
        }
        
        public static string DataTransfAbort {
            // Has no documented fallback text here. The value comes only from the resource file,
            // and null is returned if the key is missing.
            get {
                return ResourceManager.GetString("DataTransfAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data transfer aborted by user..
        /// </summary>
        public static string DataTransferAbortByUser {
            get {
                return ResourceManager.GetString("DataTransferAbortByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} was sent to {1} object(s). Check cmd status data for details..
        /// </summary>
        public static string DataUpdated {
            get {
                // Two format arguments. The text reads the same as DataUpdatedParams but is a
                // separate key, so each can be translated independently.
                return ResourceManager.GetString("DataUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} was sent to {1} object(s). Check cmd status data for details..
        /// </summary>
        public static string DataUpdatedParams {
            get {
                // Same two-argument format as DataUpdated; {1} is the number of objects.
                return ResourceManager.GetString("DataUpdatedParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time.
        /// </summary>
        public static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days.
        /// </summary>
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daytime points - time periods in hh:MM format separated by comma (&apos;,&apos;) when setting will take effect - sensor value calc, generating status info and tachograph history. Maximum count - 12..
        /// </summary>
        public static string daytimepoint_info {
            get {
                // This help text states the input rules: hh:MM periods separated by commas, at
                // most 12 of them. Input validation elsewhere should keep to the same limit.
                return ResourceManager.GetString("daytimepoint_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deep sleep.
        /// </summary>
        public static string Deep_Sleep {
            get {
                // Deep_Sleep and DeepSleep are distinct keys with the same English text. Renaming
                // or removing one does not affect the other.
                return ResourceManager.GetString("Deep_Sleep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deep sleep.
        /// </summary>
        public static string DeepSleep {
            get {
                return ResourceManager.GetString("DeepSleep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("defaultReport")));.
        /// </summary>
        public static System.Drawing.Bitmap defaultReport {
            get {
                object obj = ResourceManager.GetObject("defaultReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("DefaultReportLargeImage")));.
        /// </summary>
        public static System.Drawing.Bitmap DefaultReportLargeImage {
            get {
                object obj = ResourceManager.GetObject("DefaultReportLargeImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("DefaultReportSmallImage")));.
        /// </summary>
        public static System.Drawing.Bitmap DefaultReportSmallImage {
            get {
                object obj = ResourceManager.GetObject("DefaultReportSmallImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete destination routes from map.
        /// </summary>
        public static string DeleteDestinationRoutesFromMap {
            get {
                return ResourceManager.GetString("DeleteDestinationRoutesFromMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete driver.
        /// </summary>
        public static string DeleteDriver {
            get {
                return ResourceManager.GetString("DeleteDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure want to delete driver named &quot;{0}&quot;?.
        /// </summary>
        public static string DeleteDriverQ {
            get {
                // One format argument, the driver name; the text already adds the quotes.
                return ResourceManager.GetString("DeleteDriverQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("deleteGeoRule")));.
        /// </summary>
        public static System.Drawing.Bitmap deleteGeoRule {
            get {
                object obj = ResourceManager.GetObject("deleteGeoRule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete RFID.
        /// </summary>
        public static string DeleteRFID {
            get {
                return ResourceManager.GetString("DeleteRFID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure want to delete RFID&quot;{0}&quot;?.
        /// </summary>
        public static string DeleteRFIDQ {
            get {
                // One format argument, the RFID value. The text has no space before the opening
                // quote, so the value follows "RFID" directly.
                return ResourceManager.GetString("DeleteRFIDQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete row.
        /// </summary>
        public static string DeleteRow {
            get {
                return ResourceManager.GetString("DeleteRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected row from table.
        /// </summary>
        public static string DeleteSelectedRowToolTip {
            get {
                return ResourceManager.GetString("DeleteSelectedRowToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete user.
        /// </summary>
        public static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure want to delete user named &quot;{0}&quot;?.
        /// </summary>
        public static string DeleteUserQ {
            get {
                // One format argument, the user name, quoted by the text itself.
                return ResourceManager.GetString("DeleteUserQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete zone(s) from map.
        /// </summary>
        public static string DeleteZonesFromMap {
            get {
                return ResourceManager.GetString("DeleteZonesFromMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery report.
        /// </summary>
        public static string DeliveryReport {
            get {
                return ResourceManager.GetString("DeliveryReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery time.
        /// </summary>
        public static string DeliveryTime {
            get {
                return ResourceManager.GetString("DeliveryTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your demo account has expired.
        ///Please, purchase the full license or contact your reseller if you need more time to evaluate the software..
        /// </summary>
        public static string DemoAcountHasExpired {
            get {
                return ResourceManager.GetString("DemoAcountHasExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detach.
        /// </summary>
        public static string Detach {
            get {
                return ResourceManager.GetString("Detach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapse.
        /// </summary>
        public static string DetailsCollapse {
            get {
                return ResourceManager.GetString("DetailsCollapse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand.
        /// </summary>
        public static string DetailsExpand {
            get {
                return ResourceManager.GetString("DetailsExpand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV files (*.csv)|*.csv.
        /// </summary>
        public static string DialogFilterCsvFileFormat {
            get {
                // Same filter format and same text as CSVFilter, kept under a separate key.
                return ResourceManager.GetString("DialogFilterCsvFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XML files (*.xml)|*.xml.
        /// </summary>
        public static string DialogFilterXmlFileFormat {
            get {
                // Same filter format as ConfigurationFileXMLFilter, under a separate key.
                return ResourceManager.GetString("DialogFilterXmlFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diesel.
        /// </summary>
        public static string Diesel {
            get {
                return ResourceManager.GetString("Diesel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Input 1.
        /// </summary>
        public static string DigitalInput1 {
            get {
                return ResourceManager.GetString("DigitalInput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DIN 1.
        /// </summary>
        public static string DIN1 {
            get {
                return ResourceManager.GetString("DIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DIN 2.
        /// </summary>
        public static string DIN2 {
            get {
                return ResourceManager.GetString("DIN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DIN 3.
        /// </summary>
        public static string DIN3 {
            get {
                return ResourceManager.GetString("DIN3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DIN 4.
        /// </summary>
        public static string DIN4 {
            get {
                return ResourceManager.GetString("DIN4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable RP.
        /// </summary>
        public static string DisableRP {
            get {
                return ResourceManager.GetString("DisableRP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance.
        /// </summary>
        public static string Distance {
            get {
                return ResourceManager.GetString("Distance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance driven this month.
        /// </summary>
        public static string DistanceDrivenThisMonth {
            get {
                return ResourceManager.GetString("DistanceDrivenThisMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance driven today.
        /// </summary>
        public static string DistanceDrivenToday {
            get {
                return ResourceManager.GetString("DistanceDrivenToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance of current journey.
        /// </summary>
        public static string DistanceOfCurrentJourney {
            get {
                return ResourceManager.GetString("DistanceOfCurrentJourney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance source service mode.
        ///GPS Distance - distance calculated from operational tasks GPS coordinates.
        ///GPS Speed - distance calculated from GPS speed.
        ///Odometer - uses device mileage measurement.
        ///AVL - mileage is calculated by analysing axis vibration..
        /// </summary>
        public static string distancesource_info {
            get {
                // Multi-line help text; the line breaks are part of the stored value.
                return ResourceManager.GetString("distancesource_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("doc_edit")));.
        /// </summary>
        public static System.Drawing.Bitmap doc_edit {
            get {
                object obj = ResourceManager.GetObject("doc_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("doc_edit_16")));.
        /// </summary>
        public static System.Drawing.Bitmap doc_edit_16 {
            get {
                object obj = ResourceManager.GetObject("doc_edit_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("DocumentHS")));.
        /// </summary>
        public static System.Drawing.Bitmap DocumentHS {
            get {
                object obj = ResourceManager.GetObject("DocumentHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do nothing.
        /// </summary>
        public static string DoNothing {
            get {
                return ResourceManager.GetString("DoNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset module.
        /// </summary>
        public static string DoResetModuleLabel {
            get {
                return ResourceManager.GetString("DoResetModuleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 1.
        /// </summary>
        public static string Dout1Label {
            get {
                return ResourceManager.GetString("Dout1Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 1 Scenario 1.
        /// </summary>
        public static string Dout1ScenarioPanel {
            get {
                return ResourceManager.GetString("Dout1ScenarioPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 1 scenarios.
        /// </summary>
        public static string Dout1ScenariosLabel {
            get {
                return ResourceManager.GetString("Dout1ScenariosLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 1 timer.
        /// </summary>
        public static string Dout1TimerLabel {
            get {
                return ResourceManager.GetString("Dout1TimerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 2.
        /// </summary>
        public static string Dout2Label {
            get {
                return ResourceManager.GetString("Dout2Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 2 Scenario 2.
        /// </summary>
        public static string Dout2ScenarioPanel {
            get {
                return ResourceManager.GetString("Dout2ScenarioPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 2 scenarios.
        /// </summary>
        public static string Dout2ScenariosLabel {
            get {
                return ResourceManager.GetString("Dout2ScenariosLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 2 timer.
        /// </summary>
        public static string Dout2TimerLabel {
            get {
                return ResourceManager.GetString("Dout2TimerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 3.
        /// </summary>
        public static string Dout3Label {
            get {
                return ResourceManager.GetString("Dout3Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 3 timer.
        /// </summary>
        public static string Dout3TimerLabel {
            get {
                return ResourceManager.GetString("Dout3TimerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 4.
        /// </summary>
        public static string Dout4Label {
            get {
                return ResourceManager.GetString("Dout4Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output 4 timer.
        /// </summary>
        public static string Dout4TimerLabel {
            get {
                return ResourceManager.GetString("Dout4TimerLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output scenarios.
        /// </summary>
        public static string DoutsScenariosPanel {
            get {
                return ResourceManager.GetString("DoutsScenariosPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scenario 1 selection:.
        /// </summary>
        public static string DoutsScenariosPanel_Scenario_1_Selection {
            get {
                return ResourceManager.GetString("DoutsScenariosPanel_Scenario_1_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scenario 2 selection:.
        /// </summary>
        public static string DoutsScenariosPanel_Scenario_2_Selection {
            get {
                return ResourceManager.GetString("DoutsScenariosPanel_Scenario_2_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("downArrow")));.
        /// </summary>
        public static System.Drawing.Bitmap downArrow {
            get {
                object obj = ResourceManager.GetObject("downArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("download_16x16")));.
        /// </summary>
        public static System.Drawing.Bitmap download_16x16 {
            get {
                object obj = ResourceManager.GetObject("download_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download data.
        /// </summary>
        public static string DownloadData {
            get {
                return ResourceManager.GetString("DownloadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to send command &apos;{0}&apos; to {1} selected object(s)?.
        /// </summary>
        public static string DoYouWantToSendCommand0To1SelectedObjectS {
            get {
                // Two format arguments: {0} is the command name, already wrapped in single quotes,
                // and {1} is the number of selected objects.
                return ResourceManager.GetString("DoYouWantToSendCommand0To1SelectedObjectS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag and drop columns here to customize layout.
        /// </summary>
        public static string DragAndDropColumnsHereToCustomizeLayout {
            get {
                return ResourceManager.GetString("DragAndDropColumnsHereToCustomizeLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing route.
        /// </summary>
        public static string DrawingRouteOperationTitle {
            get {
                return ResourceManager.GetString("DrawingRouteOperationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver.
        /// </summary>
        public static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iButton value: {0}.
        /// </summary>
        public static string DriverByIButtonValueFormat {
            get {
                // One format argument, the iButton value.
                return ResourceManager.GetString("DriverByIButtonValueFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drivers.
        /// </summary>
        public static string DriverGroupingForm_Drivers {
            get {
                return ResourceManager.GetString("DriverGroupingForm_Drivers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver id.
        /// </summary>
        public static string DriverId {
            get {
                return ResourceManager.GetString("DriverId", resourceCulture);
            }
        }
        
        /// <summary>
        /// No fallback text is given here; the value comes only from the resource file.
        /// </summary>
        public static string DriverLogbook_ClassificationJobRelatedText {
            get {
                return ResourceManager.GetString("DriverLogbook_ClassificationJobRelatedText", resourceCulture);
            }
        }
        
        public static string DriverLogbook_ClassificationJourneyText {
            get {
                return ResourceManager.GetString("DriverLogbook_ClassificationJourneyText", resourceCulture);
            }
        }
        
        public static string DriverLogbook_ClassificationPrivateText {
            get {
                return ResourceManager.GetString("DriverLogbook_ClassificationPrivateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - Driver name is blank!.
        /// </summary>
        public static string DriverNameBlank {
            get {
                // One format argument, placed before the message. For example, passing "7" gives
                // "7 - Driver name is blank!".
                return ResourceManager.GetString("DriverNameBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver delay, that is triggered when there is no driver assigned. Set 0 to disable..
        /// </summary>
        public static string driverNodriverdelay_info {
            get {
                // The text states that 0 disables the no-driver delay. A control using this help
                // text should therefore allow 0 as a value.
                return ResourceManager.GetString("driverNodriverdelay_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drivers.
        /// </summary>
        public static string Drivers {
            get {
                return ResourceManager.GetString("Drivers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete driver.
        /// </summary>
        public static string Drivers_DeleteDriver {
            get {
                return ResourceManager.GetString("Drivers_DeleteDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit driver.
        /// </summary>
        public static string Drivers_EditDriver {
            get {
                return ResourceManager.GetString("Drivers_EditDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New driver.
        /// </summary>
        public static string Drivers_NewDriver {
            get {
                return ResourceManager.GetString("Drivers_NewDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver id must be 16 symbols length.
        ///Field will be cleared..
        /// </summary>
        public static string Drivers_TachoDriverIdLengthError {
            get {
                // The text states that driver ids must be 16 symbols long and that the field is
                // cleared otherwise. The length check it accompanies must use the same count.
                return ResourceManager.GetString("Drivers_TachoDriverIdLengthError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database worktime from {0} to {1}, page {2}/{3}.
        /// </summary>
        public static string DriverWorkTimeDateFromTo {
            get {
                // Four format arguments: the from and to dates, the current page, and the page
                // count. For example, (d1, d2, 2, 5) ends with "page 2/5". Fewer than four
                // arguments throws FormatException.
                return ResourceManager.GetString("DriverWorkTimeDateFromTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total driving time remaining.
        /// </summary>
        public static string DrivingTimeLeft {
            get {
                return ResourceManager.GetString("DrivingTimeLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driving time until break.
        /// </summary>
        public static string DrivingTimeLeftTillBreak {
            get {
                return ResourceManager.GetString("DrivingTimeLeftTillBreak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driving time remaining today.
        /// </summary>
        public static string DrivingTimeLeftToday {
            get {
                return ResourceManager.GetString("DrivingTimeLeftToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("earth03")));.
        /// </summary>
        public static System.Drawing.Bitmap earth03 {
            get {
                object obj = ResourceManager.GetObject("earth03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eco driving.
        /// </summary>
        public static string EcoDriving {
            get {
                return ResourceManager.GetString("EcoDriving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By mileage.
        /// </summary>
        public static string EcoDrivingAveraging_ByMileage {
            get {
                return ResourceManager.GetString("EcoDrivingAveraging_ByMileage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By time.
        /// </summary>
        public static string EcoDrivingAveraging_ByTime {
            get {
                return ResourceManager.GetString("EcoDrivingAveraging_ByTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string EcoDrivingAveraging_None {
            get {
                return ResourceManager.GetString("EcoDrivingAveraging_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acceleration.
        /// </summary>
        public static string EcoDrivingCriterion_Acceleration {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Acceleration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Braking.
        /// </summary>
        public static string EcoDrivingCriterion_Braking {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Braking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string EcoDrivingCriterion_Custom {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speeding.
        /// </summary>
        public static string EcoDrivingCriterion_Speeding {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Speeding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn.
        /// </summary>
        public static string EcoDrivingCriterion_Turn {
            get {
                return ResourceManager.GetString("EcoDrivingCriterion_Turn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("Edit_UndoHS")));.
        /// </summary>
        public static System.Drawing.Bitmap Edit_UndoHS {
            get {
                object obj = ResourceManager.GetObject("Edit_UndoHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit columns.
        /// </summary>
        public static string EditColumns {
            get {
                return ResourceManager.GetString("EditColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("EditColumns1")));.
        /// </summary>
        public static System.Drawing.Bitmap EditColumns1 {
            get {
                object obj = ResourceManager.GetObject("EditColumns1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit driver.
        /// </summary>
        public static string EditDriver {
            get {
                return ResourceManager.GetString("EditDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver: {0}.
        /// </summary>
        public static string EditDriverParam {
            get {
                // One format argument, the driver name, used in a title.
                return ResourceManager.GetString("EditDriverParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit vehicle.
        /// </summary>
        public static string EditObject {
            get {
                return ResourceManager.GetString("EditObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit RFID.
        /// </summary>
        public static string EditRFID {
            get {
                return ResourceManager.GetString("EditRFID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFID: {0}.
        /// </summary>
        public static string EditRFIDParams {
            get {
                // One format argument, the RFID value.
                return ResourceManager.GetString("EditRFIDParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to ((System.Drawing.Bitmap)(resources.GetObject("EditTableHS")));.
        /// </summary>
        public static System.Drawing.Bitmap EditTableHS {
            get {
                object obj = ResourceManager.GetObject("EditTableHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit user.
        /// </summary>
        public static string EditUser {
            get {
                return ResourceManager.GetString("EditUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User: {0}.
        /// </summary>
        public static string EditUserParams {
            get {
                // One format argument, the user name.
                return ResourceManager.GetString("EditUserParams", resourceCulture);
            }
        }
    }
}
