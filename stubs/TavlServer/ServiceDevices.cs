// Stand-in for the tracking server: what goes to and comes from the objects' devices besides SMS:
// GPRS commands and their answers, object commands (firmware updates), firmware files, camera
// images, and AVL records imported from a device's file. Commands are only logged (GprsMessage,
// ObjectCommand, pending CameraImage rows), never sent; the answers are those of the data file
// (a pending camera image is taken by the stand-in camera of ServiceCamera.cs when it is pulled).
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>ObjectCommandType.UpdateAtFirmware and CommandStatus.Pending.</summary>
        private const int FirmwareUpdateCommand = 2, CommandPending = 0;

        /// <summary>CameraImageStatus.Pending: an image asked for and not yet pulled from the camera.</summary>
        private const byte ImagePending = 1;

        private static readonly string[] CameraImageColumns = { "CameraImageId", "ClientId", "ObjectId", "ImageId", "DateCreated", "LastReceived", "Status", "Error", "RetryCount", "Offset", "Size" };

        /// <summary>Records of the client's objects (the listed ones, or all) from..to, each with the number of its object.</summary>
        private DataTable ObjectLog(string name, string table, string timeColumn, int clientId, DateTime dateFrom, DateTime dateTo, ICollection<int> objectIds)
        {
            Client(clientId);
            DateTime from = Local(dateFrom), to = Local(dateTo);
            var numbers = ObjectRows(clientId, -1).Where(r => objectIds == null || objectIds.Contains(r.Field<int>("ObjectId")))
                .ToDictionary(r => r.Field<int>("ObjectId"), r => r.Field<string>("Number"));
            var rows = _store.Copy(name, table, r => numbers.ContainsKey(r.Field<int>("ObjectId")) && r.Field<DateTime>(timeColumn) >= from && r.Field<DateTime>(timeColumn) <= to);
            rows.Columns.Add("Number", typeof(string));
            foreach (DataRow row in rows.Rows)
                row["Number"] = numbers[row.Field<int>("ObjectId")];
            return rows;
        }

        public DataSet GetGprsCommands()
        {
            return NewDataSet(_store.Copy("GPRSCOMMAND", "GprsCommand", r => true));
        }

        /// <summary>Logs a GPRS command for an object's device (GprsMessage, status Pending).</summary>
        public void SendGprsCommand(int objectId, int commandId, string parameter)
        {
            ObjectRow(objectId);
            if (_store.Find("GprsCommand", "GprsCommandId", commandId) == null)
                throw new ServiceFault(ServiceFault.Application, "GPRS command " + commandId + " does not exist.");
            _store.Table("GprsMessage").Rows.Add(_store.NextId("GprsMessage", "GprsMessageId"), commandId, LoginId, objectId, parameter, DateTime.Now, DBNull.Value, (short)CommandPending);
        }

        public DataSet GetClientGprsMessages(int clientId, DateTime dateFrom, DateTime dateTo, int[] objectIds)
        {
            return NewDataSet(ObjectLog("GPRSMESSAGE", "GprsMessage", "TimeStamp", clientId, dateFrom, dateTo, objectIds));
        }

        public DataSet GetClientGprsResponses(int clientId, DateTime dateFrom, DateTime dateTo)
        {
            return NewDataSet(ObjectLog("GPRSRESPONSE", "GprsResponse", "TimeStamp", clientId, dateFrom, dateTo, null));
        }

        /// <summary>The commands of an object (the user's own, or everybody's), with their data (the list shows a button for a command with data).</summary>
        public DataSet ReadCommands(int objectId, bool allUsers)
        {
            ObjectRow(objectId);
            return NewDataSet(_store.Copy("Commands", "ObjectCommand", r => r.Field<int>("ObjectId") == objectId && (allUsers || r.Field<int?>("LoginId") == LoginId),
                "Id", "ObjectId", "LoginId", "Type", "DateCreated", "DateCompleted", "Status", "DataLength", "Data"));
        }

        /// <summary>One command with the data its device answered.</summary>
        public DataSet ReadCommand(int id)
        {
            var row = _store.Find("ObjectCommand", "Id", id);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, "Command " + id + " does not exist.");
            CheckRow(row);
            return NewDataSet(_store.Copy("Command", "ObjectCommand", new[] { row }, "Id", "Type", "Data"));
        }

        /// <summary>The firmware files of the client and those for everybody (no ClientId).</summary>
        public DataSet GetFirmwareList(int clientId)
        {
            Client(clientId);
            return NewDataSet(_store.Copy("Firmwares", "Firmware", r => r.IsNull("ClientId") || r.Field<int>("ClientId") == clientId,
                "Id", "ClientId", "DateCreated", "ModuleTypeId", "ModificationId", "Version"));
        }

        /// <summary>Keeps an uploaded firmware file; gives its id.</summary>
        public int UploadFirmware(int clientId, int moduleType, int moduleTypeModification, string version, byte[] firmware)
        {
            Client(clientId);
            int id = (int)_store.NextId("Firmware", "Id");
            var row = _store.Table("Firmware").NewRow();
            row["Id"] = id;
            row["ClientId"] = clientId;
            row["DateCreated"] = DateTime.Now;
            row["ModuleTypeId"] = moduleType;
            row["ModificationId"] = moduleTypeModification;
            row["Version"] = version;
            row["Size"] = firmware == null ? 0 : firmware.Length;
            row["Data"] = (object)firmware ?? DBNull.Value;
            row.Table.Rows.Add(row);
            return id;
        }

        /// <summary>Logs a firmware update for an object's device as a pending command; gives the command's id.</summary>
        public int ScheduleFirmwareUpdate(int objectId, int firmwareId)
        {
            ObjectRow(objectId);
            var firmware = _store.Find("Firmware", "Id", firmwareId);
            if (firmware == null)
                throw new ServiceFault(ServiceFault.Application, "Firmware " + firmwareId + " does not exist.");
            if (!firmware.IsNull("ClientId"))
                CheckClient(firmware.Field<int>("ClientId"));
            int id = (int)_store.NextId("ObjectCommand", "Id");
            var row = _store.Table("ObjectCommand").NewRow();
            row["Id"] = id;
            row["ObjectId"] = objectId;
            row["LoginId"] = LoginId;
            row["Type"] = FirmwareUpdateCommand;
            row["DateCreated"] = DateTime.Now;
            row["Status"] = CommandPending;
            row["FirmwareId"] = firmwareId;
            row.Table.Rows.Add(row);
            return id;
        }

        private DataTable CameraImages(int clientId, Func<DataRow, bool> which)
        {
            Client(clientId);
            return _store.Copy("CameraImage", "CameraImage", r => r.Field<int>("ClientId") == clientId && which(r), CameraImageColumns);
        }

        /// <summary>The camera images of an object taken from..to (their metadata).</summary>
        public DataSet GetCameraImageMetadataList(int clientId, int objectId, DateTime dateFrom, DateTime dateTo)
        {
            ObjectRow(objectId);
            DateTime from = Local(dateFrom), to = Local(dateTo);
            return NewDataSet(CameraImages(clientId, r => r.Field<int>("ObjectId") == objectId && r.Field<DateTime>("DateCreated") >= from && r.Field<DateTime>("DateCreated") <= to));
        }

        /// <summary>The metadata of one image of an object, by the image id its device gave.</summary>
        public DataSet GetCameraImageMetadataItem(int clientId, int objectId, int imageId)
        {
            ObjectRow(objectId);
            return NewDataSet(CameraImages(clientId, r => r.Field<int>("ObjectId") == objectId && r.Field<int?>("ImageId") == imageId));
        }

        private DataRow CameraImageRow(int cameraImageId)
        {
            var row = _store.Find("CameraImage", "CameraImageId", cameraImageId);
            if (row == null)
                throw new ServiceFault(ServiceFault.Application, "Camera image " + cameraImageId + " does not exist.");
            CheckRow(row);
            return row;
        }

        public byte[] GetCameraImage(int cameraImageId)
        {
            return CameraImageRow(cameraImageId).Field<byte[]>("Data");
        }

        /// <summary>Small copies (90 pixels wide, JPEG) of the images that have been pulled.</summary>
        public DataTable GetCameraImageThumbnailList(int[] cameraImageIdList)
        {
            var thumbnails = new DataTable("CameraImageThumbnail");
            thumbnails.Columns.Add("CameraImageId", typeof(int));
            thumbnails.Columns.Add("Thumbnail", typeof(byte[]));
            foreach (var id in cameraImageIdList ?? new int[0])
            {
                var data = CameraImageRow(id).Field<byte[]>("Data");
                if (data == null)
                    continue;
                using (var image = Image.FromStream(new MemoryStream(data)))
                using (var thumbnail = new Bitmap(image, 90, Math.Max(1, 90 * image.Height / image.Width)))
                using (var stream = new MemoryStream())
                {
                    thumbnail.Save(stream, ImageFormat.Jpeg);
                    thumbnails.Rows.Add(id, stream.ToArray());
                }
            }
            return thumbnails;
        }

        /// <summary>Logs a request for a new image from an object's camera (a pending image); gives it.</summary>
        public DataTable CreateCameraImage(int clientId, int objectId)
        {
            var objectRow = ObjectRow(objectId);
            if (objectRow.Field<int>("ClientId") != clientId)
                throw new ServiceFault(ServiceFault.Application, "Object " + objectId + " is not of client " + clientId + ".");
            int id = (int)_store.NextId("CameraImage", "CameraImageId");
            var row = _store.Table("CameraImage").NewRow();
            row["CameraImageId"] = id;
            row["ClientId"] = clientId;
            row["ObjectId"] = objectId;
            row["DateCreated"] = DateTime.Now;
            row["LastReceived"] = DateTime.Now;
            row["Status"] = ImagePending;
            row["Error"] = (byte)0;
            row["RetryCount"] = (byte)0;
            row["Offset"] = 0;
            row.Table.Rows.Add(row);
            return CameraImages(clientId, r => r.Field<int>("CameraImageId") == id);
        }

        /// <summary>Pulls the objects' pending images from their cameras (ServiceCamera.cs takes the photos).</summary>
        public void RefreshImages(int clientId, int[] objectIds, int imageId, int offset, int count, bool flag)
        {
            Client(clientId);
            foreach (var objectId in objectIds ?? new int[0])
                TakePendingPhotos(clientId, objectId, count);
        }

        /// <summary>
        /// Adds the AVL records read from a device's file (encoded one after another as the
        /// client's DefaultAvlDataEncoding writes them, big-endian) to the track of the object
        /// with that IMEI; records it has already are skipped. The IO values are not kept.
        /// </summary>
        public void ImportAvlData(string imei, byte[] data)
        {
            var module = _store.Rows("Module").FirstOrDefault(r => r.Field<string>("Imei") == imei);
            var moduleObject = module == null ? null : _store.Find("ModuleObject", "ModuleId", module["ModuleId"]);
            if (moduleObject == null)
                throw new ServiceFault(ServiceFault.Application, "No object has a module with IMEI " + imei + ".");
            int objectId = moduleObject.Field<int>("ObjectId");
            ObjectRow(objectId);
            var times = new HashSet<DateTime>(_store.Rows("Message").Where(r => r.Field<int>("ObjectId") == objectId).Select(r => r.Field<DateTime>("GpsTime")));
            var messages = _store.Table("Message");
            int position = 0;
            Func<int, long> read = size =>
            {
                long value = 0;
                for (int i = 0; i < size; i++)
                    value = (value << 8) | data[position++];
                return value;
            };
            while (data != null && position < data.Length)
            {
                var time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(read(8)).ToLocalTime();
                read(1); // priority
                double x = (int)read(4) / 1e7, y = (int)read(4) / 1e7;
                int altitude = (short)read(2), angle = (int)read(2), satellites = (int)read(1), speed = (int)read(2);
                read(2); // event IO id, IO count
                foreach (var size in new[] { 1, 2, 4, 8 })
                {
                    int count = (int)read(1);
                    position += count * (1 + size);
                }
                if (times.Add(time))
                    messages.Rows.Add(_store.NextId("Message", "MessageId"), objectId, time, x, y, altitude, angle, speed, satellites);
            }
        }
    }
}
