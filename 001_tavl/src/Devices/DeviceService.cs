/*
 * Builds object, device and device type objects from related DataRows that ObjectData loads, and
 * answers whether an object has a camera device. Each query loads the object row and follows the
 * "Object_ObjectDevice" child relation. For each row it then follows the "Device_ObjectDevice" and
 * "DeviceType_Device" parent relations. Each level is cached by id in an immutable dictionary
 * updated through ImmutableInterlocked.GetOrAdd, so concurrent callers share the caches without
 * locks. Once an id is cached, its row is never read again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using tavl;

namespace tavl.Devices
{
	public sealed class DeviceService
	{
		/// <summary>
		/// Shared instance bound to ObjectData.Instance.
		/// </summary>
		public static readonly DeviceService Instance = new DeviceService(ObjectData.Instance);

		/// <summary>
		/// Device type names are matched ignoring case, so "mvc 300" also counts as a camera.
		/// </summary>
		public static ISet<string> CameraDeviceTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"MVC 300"
		};

		readonly ObjectData _data;

		/// <summary>
		/// Nothing here removes entries, so a cached item keeps the values read the first time its
		/// id was seen.
		/// </summary>
		System.Collections.Immutable.ImmutableDictionary<int, Device> _deviceCache = System.Collections.Immutable.ImmutableDictionary.Create<int, Device>();
		System.Collections.Immutable.ImmutableDictionary<int, DeviceType> _deviceTypeCache = System.Collections.Immutable.ImmutableDictionary.Create<int, DeviceType>();
		System.Collections.Immutable.ImmutableDictionary<int, ObjectDevice> _objectDeviceCache = System.Collections.Immutable.ImmutableDictionary.Create<int, ObjectDevice>();

		public DeviceService(ObjectData data)
		{
			_data = data;
		}

		public async Task<IList<ObjectDevice>> GetObjectDeviceAsync(int objectId, CancellationToken cancellationToken = default(CancellationToken))
		{
			var objectDataRow = await _data.GetObjectRowAsync(objectId, false, cancellationToken);
			var objectDeviceDataRows = objectDataRow.GetChildRows("Object_ObjectDevice");
			// GetObjectDevice yields null only for a null row, and the filter drops those.
			return objectDeviceDataRows.Select(GetObjectDevice).Where(x => x != null).ToArray();
		}

		public async Task<bool> HasCameraDevice(int objectId, CancellationToken cancellationToken = default(CancellationToken))
		{
			var objectDataRow = await _data.GetObjectRowAsync(objectId, false, cancellationToken);
			var objectDeviceDataRows = objectDataRow.GetChildRows("Object_ObjectDevice");
			// Returns false when the object has no device rows; a null Device or DeviceType also
			// counts as not a camera.
			return objectDeviceDataRows.Select(GetObjectDevice).Any(x => IsCameraDevice(x.Device));
		}

		static bool IsCameraDevice(Device device)
		{
			if (device == null)
				return false;

			return IsCameraDevice(device.Type);
		}

		static bool IsCameraDevice(DeviceType deviceType)
		{
			if (deviceType == null)
				return false;

			return CameraDeviceTypes.Contains(deviceType.Name);
		}

		ObjectDevice GetObjectDevice(DataRow objectDeviceDataRow)
		{
			if (objectDeviceDataRow == null)
				return null;

			var objectDeviceId = objectDeviceDataRow.Field<int>("ObjectDeviceId");
			// The row is passed lazily, so it is only read if this id is not cached yet.
			return GetObjectDevice(objectDeviceId, () => objectDeviceDataRow);
		}

		ObjectDevice GetObjectDevice(int objectDeviceId, Func<DataRow> dataRowFunc)
		{
			return System.Collections.Immutable.ImmutableInterlocked.GetOrAdd(ref _objectDeviceCache, objectDeviceId, _ =>
			{
				var dataRow = dataRowFunc();
				var objectId = dataRow.Field<int>("ObjectId");
				var deviceId = dataRow.Field<int>("DeviceId");
				// SinceDate is optional and becomes null when the table has no such column.
				var sinceDate = dataRow.Table.Columns.Contains("SinceDate")
									? dataRow.Field<DateTime?>("SinceDate")
									: null;
				var device = GetDevice(deviceId, () => dataRow.GetParentRow("Device_ObjectDevice"));

				return new ObjectDevice(objectDeviceId, objectId, device, sinceDate);
			});
		}

		Device GetDevice(int deviceId, Func<DataRow> dataRowFunc)
		{
			return System.Collections.Immutable.ImmutableInterlocked.GetOrAdd(ref _deviceCache, deviceId, _ =>
			{
				var dataRow = dataRowFunc();
				var deviceTypeId = dataRow.Field<int>("DeviceTypeId");
				// SerialNumber is read as an int, so a non-integer column type fails here.
				var serialNumber = dataRow.Field<int>("SerialNumber");
				var deviceType = GetDeviceType(deviceTypeId, () => dataRow.GetParentRow("DeviceType_Device"));

				return new Device(deviceId, deviceType, serialNumber);
			});
		}

		DeviceType GetDeviceType(int deviceTypeId, Func<DataRow> dataRowFunc)
		{
			return System.Collections.Immutable.ImmutableInterlocked.GetOrAdd(ref _deviceTypeCache, deviceTypeId, _ =>
			{
				var dataRow = dataRowFunc();
				var name = dataRow.Field<string>("Name");
				var comment = dataRow.Field<string>("Comment");

				return new DeviceType(deviceTypeId, name, comment);
			});
		}
	}
}
