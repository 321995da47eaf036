/*
 * Lists firmware, schedules a firmware update for an object and uploads firmware bytes through
 * calls on the session's remote service, and reads a version number from a local firmware file.
 * One shared instance is created when Instance is first read. The file-based upload reads the
 * whole file into memory, then passes the bytes to the byte-array overload.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Telleza.Common;
using Telleza.Common.Track;

namespace tavl.Firmwares
{
    public sealed class FirmwareService
    {
        private static FirmwareService _instance;

        private FirmwareService() 
        {
        }

        public static FirmwareService Instance
        {
            // Creates the instance on first access and returns the same one on later calls.
            get { return _instance ?? (_instance = new FirmwareService()); }
        }

        public async Task<DataSet> GetFirmwareList()
        {
            return await SessionData.Service.InvokeAsync<DataSet>("GetFirmwareList", TrackData.ClientId);
        }

        public async Task UpdateFirmwareAsync(int objectId, int firmwareId)
        {
            int result = await SessionData.Service.InvokeAsync<int>("ScheduleFirmwareUpdate", objectId, firmwareId);

            // A result of zero or below is treated as failure and raised as an exception, so only
            // a positive value counts as success.
            if (result <= 0)
            {
                throw new ApplicationException("Unable to schedule firmware update.");
            }
        }

        public async Task UploadFirmwareAsync(string fileName, string version)
        {
            byte[] firmware;
            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                firmware = new byte[fs.Length];
                int offset = 0, count;
                // ReadAsync may return fewer bytes than requested, so the loop keeps reading until
                // the buffer is full or the stream reports no more data.
                while (offset < firmware.Length && (count = await fs.ReadAsync(firmware, offset, firmware.Length - offset)) > 0)
                {
                    offset += count;
                }
            }

            await UploadFirmwareAsync(firmware, version);
        }

        public async Task UploadFirmwareAsync(byte[] firmware, string version)
        {
            await SessionData.Service.InvokeAsync<int>("UploadFirmware", TrackData.ClientId, 19, 0, version, firmware);
        }

        public async Task<string> GetFirmwareVersion(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName) || !File.Exists(fileName))
            {
                return null;
            }

            using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // A file shorter than 514 bytes cannot hold both bytes at offset 512, so no
                // version is returned.
                if (fs.Length < 514)
                {
                    return null;
                }

                fs.Seek(512, SeekOrigin.Begin);
                
                var v = new byte[2];
                int read = await fs.ReadAsync(v, 0, 2);
                if (read != 2)
                {
                    return null;
                }

                // Bytes are read in the machine's byte order, so on a little-endian system the
                // bytes 0x34, 0x12 give 4660, which is returned as "4660".
                var firmwareVersion = BitConverter.ToUInt16(v, 0);

                return firmwareVersion.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
