// Stand-in for the cameras on the objects (the device side of a camera image request): when the
// server pulls an object's pending image requests, the camera takes the photo at once. The photo
// is drawn here from the request (the object's number, the image id the camera gives it, the
// time), stored as a JPEG on the CameraImage row, and the object's device reports it in a new
// record (a copy of its last one, now) whose camera data source (InputType.CameraImage) holds the
// image id, as a track row the client shows the photo for.
namespace TavlServer
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public sealed partial class Service
    {
        /// <summary>InputType.CameraImage of the objects' data sources.</summary>
        private const short CameraImageInputType = 55;

        /// <summary>The pending image requests of an object are taken by its camera (at most count of them).</summary>
        private void TakePendingPhotos(int clientId, int objectId, int count)
        {
            var objectRow = ObjectRow(objectId);
            var pending = _store.Rows("CameraImage").Where(r => r.Field<int>("ClientId") == clientId && r.Field<int>("ObjectId") == objectId && r.Field<byte>("Status") == ImagePending).Take(count).ToList();
            foreach (var request in pending)
            {
                var time = DateTime.Now;
                // The camera numbers its photos on from the last one it took.
                int imageId = _store.Rows("CameraImage").Where(r => r.Field<int>("ObjectId") == objectId && !r.IsNull("ImageId")).Select(r => r.Field<int>("ImageId")).DefaultIfEmpty(0).Max() + 1;
                var data = Photo(objectRow.Field<string>("Number"), imageId, time);
                request["ImageId"] = imageId;
                request["LastReceived"] = time;
                request["Size"] = data.Length;
                request["Data"] = data;
                request["Status"] = (byte)0;
                Report(objectId, imageId, time);
            }
        }

        /// <summary>The object's new record: its last one again, at the time given, with the image id on its camera data source.</summary>
        private void Report(int objectId, int imageId, DateTime time)
        {
            var camera = _store.Rows("DataSource").FirstOrDefault(r => r.Field<int>("ObjectId") == objectId && r.Field<short?>("Type") == CameraImageInputType);
            var last = _store.Rows("Message").Where(r => r.Field<int>("ObjectId") == objectId).OrderBy(r => r.Field<DateTime>("GpsTime")).LastOrDefault();
            if (camera == null || last == null)
                return;
            var messages = _store.Table("Message");
            long messageId = _store.NextId("Message", "MessageId");
            var record = messages.NewRow();
            record.ItemArray = last.ItemArray;
            record["MessageId"] = messageId;
            record["GpsTime"] = time;
            messages.Rows.Add(record);
            var data = _store.Table("Data");
            Action<object, object> add = (dataSourceId, value) =>
            {
                var row = data.NewRow();
                row["MessageId"] = messageId;
                row["DataSourceId"] = dataSourceId;
                row["Value"] = value;
                data.Rows.Add(row);
            };
            foreach (var value in data.AsEnumerable().Where(r => r.Field<long>("MessageId") == last.Field<long>("MessageId") && r.Field<int>("DataSourceId") != camera.Field<int>("DataSourceId")).ToList())
                add(value["DataSourceId"], value["Value"]);
            add(camera["DataSourceId"], (double)imageId);
        }

        /// <summary>A 320x240 JPEG: a road under the sky, with the object's number, the image id and the time.</summary>
        private static byte[] Photo(string number, int imageId, DateTime time)
        {
            using (var bitmap = new Bitmap(320, 240))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var sky = new LinearGradientBrush(new Rectangle(0, 0, 320, 140), Color.SkyBlue, Color.White, LinearGradientMode.Vertical))
            using (var font = new Font(FontFamily.GenericSansSerif, 14))
            using (var stream = new MemoryStream())
            {
                graphics.FillRectangle(sky, 0, 0, 320, 140);
                graphics.FillRectangle(Brushes.DimGray, 0, 140, 320, 100);
                graphics.FillPolygon(Brushes.White, new[] { new Point(156, 140), new Point(164, 140), new Point(172, 240), new Point(148, 240) });
                graphics.DrawString(number + " #" + imageId, font, Brushes.Black, 8, 8);
                graphics.DrawString(time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), font, Brushes.Yellow, 8, 210);
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
