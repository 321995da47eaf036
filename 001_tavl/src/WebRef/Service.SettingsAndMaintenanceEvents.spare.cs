/*
 * Declares the completion events for a SOAP web service client that derives from
 * SoapHttpClientProtocol, the base class that carries the HTTP transport. The events cover user
 * local groups, a hardware key, trailer states, object settings, commands, firmware, maintenance
 * services and report data. Each is a field-like event whose delegate type carries its name plus
 * EventHandler. Callers attach handlers with +=, and only code inside the class, including its
 * other partial parts, can invoke the event.
 */
namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// A field-like event stays null until a handler is added, so any code that raises it must
        /// check for null first. A handler added twice runs twice.
        /// </summary>
        public event GetUserLocalGroupsByClientCompletedEventHandler GetUserLocalGroupsByClientCompleted;
        
        public event CreateUserLocalGroupsByClientCompletedEventHandler CreateUserLocalGroupsByClientCompleted;
        
        public event DeleteUserLocalGroupObjectCompletedEventHandler DeleteUserLocalGroupObjectCompleted;
        
        public event AddUserLocalGroupObjectCompletedEventHandler AddUserLocalGroupObjectCompleted;
        
        public event GetHardwareKeyCompletedEventHandler GetHardwareKeyCompleted;
        
        public event SaveObjectTrailerStatesCompletedEventHandler SaveObjectTrailerStatesCompleted;
        
        /// <summary>
        /// Client-wide and per-object settings reads complete through separate events, so a caller
        /// that wants both must attach a handler to each.
        /// </summary>
        public event ReadClientObjectSettingsCompletedEventHandler ReadClientObjectSettingsCompleted;
        
        public event ReadObjectSettingsCompletedEventHandler ReadObjectSettingsCompleted;
        
        public event UpdateObjectSettingsCompletedEventHandler UpdateObjectSettingsCompleted;
        
        public event DeleteObjectSettingsCompletedEventHandler DeleteObjectSettingsCompleted;
        
        /// <summary>
        /// ReadCommands and ReadCommand differ by one letter but are separate events, so a handler
        /// attached to one does not receive the other's completion.
        /// </summary>
        public event ReadCommandsCompletedEventHandler ReadCommandsCompleted;
        
        public event ReadCommandCompletedEventHandler ReadCommandCompleted;
        
        public event UpdateCommandsCompletedEventHandler UpdateCommandsCompleted;
        
        public event DeleteCommandsCompletedEventHandler DeleteCommandsCompleted;
        
        public event GetFirmwareListCompletedEventHandler GetFirmwareListCompleted;
        
        public event ScheduleFirmwareUpdateCompletedEventHandler ScheduleFirmwareUpdateCompleted;
        
        public event UploadFirmwareCompletedEventHandler UploadFirmwareCompleted;
        
        public event GetClientMaintenanceServicesCompletedEventHandler GetClientMaintenanceServicesCompleted;
        
        public event CreateMaintenanceServiceCompletedEventHandler CreateMaintenanceServiceCompleted;
        
        public event UpdateMaintenanceServiceCompletedEventHandler UpdateMaintenanceServiceCompleted;
        
        public event DeleteMaintenanceServiceCompletedEventHandler DeleteMaintenanceServiceCompleted;
        
        public event CreateMaintenanceServiceObjectCompletedEventHandler CreateMaintenanceServiceObjectCompleted;
        
        public event UpdateMaintenanceServiceObjectCompletedEventHandler UpdateMaintenanceServiceObjectCompleted;
        
        public event DeleteMaintenanceServiceObjectCompletedEventHandler DeleteMaintenanceServiceObjectCompleted;
        
        /// <summary>
        /// Report query data and report data also complete through distinct events that need their
        /// own handlers.
        /// </summary>
        public event GetReportQueryDataCompletedEventHandler GetReportQueryDataCompleted;
        
        public event GetReportDataCompletedEventHandler GetReportDataCompleted;
    }
}
