using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using DevExpress.XtraEditors;
using Jalterex.Logging;
using Telleza.Common;
using Telleza.Common.Track;

namespace tavl.UserControls
{
    /// <summary>Values of an object's row in the last messages.</summary>
    internal static class DataConverter
    {
        public static ModuleType ObjModuleType(DataRow objectRow)
        {
            return (ModuleType)ObjectData.Instance.GetObjectModuleType(objectRow.Field<int>("ObjectId"));
        }

        /// <summary>The IMEI of the object's module (from the object row, else the object's info).</summary>
        public static string ObjModuleIMEI(DataRow objectRow)
        {
            if (objectRow.Table.Columns.Contains("IMEI"))
            {
                return Convert.ToString(objectRow["IMEI"]);
            }
            // The object's info holds its modules through ModuleObject.
            var info = ObjectData.Instance.GetObjectInfo(objectRow.Field<int>("ObjectId"));
            var module = info == null ? null : info.GetChildRows("Object_ModuleObject").Select(x => x.GetParentRow("Module_ModuleObject")).FirstOrDefault();
            return module != null ? Convert.ToString(module["Imei"]) : string.Empty;
        }
    }

    /// <summary>The device parameters that the camera command checks.</summary>
    internal enum DTO_AVL_ParameterName
    {
        GSM_signal,
        Device_status
    }

    internal static class Datasets
    {
        /// <summary>A module takes the extension commands when it is known by its IMEI.</summary>
        public static bool HasExtensionPackage(string imei)
        {
            return !string.IsNullOrEmpty(imei);
        }

        /// <summary>
        /// The value of the parameter in the object's last message (the DATA row whose data
        /// source is named after the parameter), or an empty string when the message has none.
        /// </summary>
        public static object GetMsgValue(DataRow objectRow, int recordType, DTO_AVL_ParameterName parameter)
        {
            var dataSet = objectRow.Table.DataSet;
            if (dataSet == null || !dataSet.Tables.Contains("MESSAGE") || !dataSet.Tables.Contains("DATA") || !dataSet.Tables.Contains("DATASOURCE"))
            {
                return string.Empty;
            }
            var objectId = objectRow.Field<int>("ObjectId");
            var name = parameter.ToString().Replace('_', ' ');
            var dataSourceIds = new HashSet<int>(dataSet.Tables["DATASOURCE"].AsEnumerable()
                .Where(x => x.Field<int>("ObjectId") == objectId
                            && string.Equals(x.Field<string>("Name"), name, StringComparison.OrdinalIgnoreCase))
                .Select(x => x.Field<int>("DataSourceId")));
            var messageIds = new HashSet<long>(dataSet.Tables["MESSAGE"].AsEnumerable()
                .Where(x => x.Field<int>("ObjectId") == objectId)
                .Select(x => x.Field<long>("MessageId")));
            var data = dataSet.Tables["DATA"].AsEnumerable()
                .FirstOrDefault(x => messageIds.Contains(x.Field<long>("MessageId")) && dataSourceIds.Contains(x.Field<int>("DataSourceId")));
            return data == null || !data.Table.Columns.Contains("Value") ? (object)string.Empty : data["Value"];
        }
    }

    /// <summary>Commands for a device.</summary>
    internal enum TaskControlFlags
    {
        TAKE_PICTURE
    }

    internal static class ObjectUtils
    {
        /// <summary>Asks the server to have the object's device do the task; false when refused.</summary>
        public static bool SendFlag(int objectId, TaskControlFlags flag)
        {
            switch (flag)
            {
                case TaskControlFlags.TAKE_PICTURE:
                    return SessionData.Service.CreateCameraImage(TrackData.ClientId, objectId) != null;
                default:
                    return false;
            }
        }

        /// <summary>The user's local groups of the client, read once for the provider's life.</summary>
        public sealed class StableInfoProvider : IDisposable
        {
            private DataSet _localGroups;

            /// <summary>The names of the local groups that hold the object.</summary>
            public List<string> GetObjectAssignments(int objectId)
            {
                if (_localGroups == null)
                {
                    _localGroups = SessionData.Service.GetUserLocalGroupsByClient(TrackData.ClientId);
                }
                var groupIds = new HashSet<int>(_localGroups.GetTable("LOCALGROUPOBJECT")
                    .Where(x => x.Field<int>("ObjectId") == objectId)
                    .Select(x => x.Field<int>("LocalGroupId")));
                return _localGroups.GetTable("LOCALGROUP")
                    .Where(x => groupIds.Contains(x.Field<int>("LocalGroupId")))
                    .Select(x => x.Field<string>("Name"))
                    .ToList();
            }

            public void Dispose()
            {
                if (_localGroups != null)
                {
                    _localGroups.Dispose();
                    _localGroups = null;
                }
            }
        }
    }

    internal static class MessageBoxEx
    {
        public static void Show(string text, string caption)
        {
            XtraMessageBox.Show(text, caption);
        }
    }

    internal enum LogPriority { Debug, Info, Warning, Error }

    internal enum LogCategory { General }

    internal enum LogSubSystem { GUI }

    /// <summary>Writes a log entry through the class's logger.</summary>
    internal sealed class Logger
    {
        public static readonly Logger Instance = new Logger();

        public void WriteLog(LogPriority priority, LogCategory category, LogSubSystem subSystem, Thread thread, string message, string className, string method)
        {
            var log = LogManager.GetLogger(className);
            var text = string.Format("[{0}/{1}] {2}.{3} (thread {4}): {5}", category, subSystem, className, method, thread.ManagedThreadId, message);
            switch (priority)
            {
                case LogPriority.Error:
                    log.Error(text);
                    break;
                case LogPriority.Warning:
                    log.Warn(text);
                    break;
                case LogPriority.Info:
                    log.Info(text);
                    break;
                default:
                    log.Debug(text);
                    break;
            }
        }
    }

    /// <summary>The user's own settings: the last user name that logged in.</summary>
    internal sealed class UserPreferences
    {
        public static readonly UserPreferences Default = new UserPreferences();

        public string LastUser
        {
            get { return SessionData.ClientContext != null && SessionData.ClientContext.User != null ? SessionData.ClientContext.User.Name : string.Empty; }
        }
    }
}
