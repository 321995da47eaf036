/*
 * An immutable record of one camera image: its client and object, creation time, transfer status
 * and error, retry count, offset and size. FromDataRow builds a record from a database row.
 * CreatePending and CreateError build local records with Id -1. Two records with the same positive
 * Id are equal when their statuses match. Otherwise equality compares client, object, image id,
 * status and creation time, so a local record can match a server record with the same content.
 */
using System;
using System.Data;
using Jalterex.Avl.Commands;
using Telleza.Common;
using Telleza.Common.Track;

namespace tavl.Camera
{
	public sealed class CameraImageMetadata : IEquatable<CameraImageMetadata>
	{
		private readonly int _id;
		private readonly int _clientId;
		private readonly int _objectId;
		private readonly int? _imageId;
		private readonly DateTime _dateCreated;
		private readonly DateTime _lastReceived;
		private readonly CameraImageStatus _status;
		private readonly CameraImageError _error;
		private readonly int _retryCount;
		private readonly int _offset;
		private readonly int? _size;

		public CameraImageMetadata(int id,
			int clientId,
			int objectId,
			int? imageId,
			DateTime dateCreated,
			DateTime lastReceived,
			CameraImageStatus status,
			CameraImageError error,
			int retryCount,
			int offset,
			int? size)
		{
			_id = id;
			_clientId = clientId;
			_objectId = objectId;
			_imageId = imageId;
			_dateCreated = dateCreated;
			_lastReceived = lastReceived;
			_status = status;
			_error = error;
			_retryCount = retryCount;
			_offset = offset;
			_size = size;
		}

		public int Id
		{
			get { return _id; }
		}

		public int ClientId
		{
			get { return _clientId; }
		}

		public int ObjectId
		{
			get { return _objectId; }
		}

		public int? ImageId
		{
			get { return _imageId; }
		}

		public DateTime DateCreated
		{
			get { return _dateCreated; }
		}

		public DateTime LastReceived
		{
			get { return _lastReceived; }
		}

		public CameraImageStatus Status
		{
			get { return _status; }
		}

		public CameraImageError Error
		{
			get { return _error; }
		}

		public int RetryCount
		{
			get { return _retryCount; }
		}

		public int Offset
		{
			get { return _offset; }
		}

		public int? Size
		{
			get { return _size; }
		}

		public static CameraImageMetadata FromDataRow(DataRow dataRow)
		{
			// Field<T> throws on DBNull for non-nullable T, so every column here must hold a value
			// except ImageId and Size.
			int id = dataRow.Field<int>("CameraImageId");
			int clientId = dataRow.Field<int>("ClientId");
			int objectId = dataRow.Field<int>("ObjectId");
			int? imageId = dataRow.Field<int?>("ImageId");
			DateTime dateCreated = dataRow.Field<DateTime>("DateCreated");
			DateTime lastReceived = dataRow.Field<DateTime>("LastReceived");
			// Status, Error and RetryCount are read as byte columns; the enum casts keep any byte
			// value, including values that match no declared member.
			CameraImageStatus status = (CameraImageStatus)dataRow.Field<byte>("Status");
			CameraImageError error = (CameraImageError)dataRow.Field<byte>("Error");
			int retryCount = dataRow.Field<byte>("RetryCount");
			int offset = dataRow.Field<int>("Offset");
			int? size = dataRow.Field<int?>("Size");
			// retryCount was read from a byte, so casting it back to byte loses nothing.
			return new CameraImageMetadata(id, clientId, objectId, imageId, dateCreated, lastReceived, status, error, (byte)retryCount, offset, size);
		}

		public static CameraImageMetadata CreatePending(int objectId, int imageId, DateTime dateTime)
		{
			// Id -1 never passes the Id > 0 test in Equals, so this record matches only by
			// content.
			return new CameraImageMetadata(id: -1,
				clientId: TrackData.ClientId,
				objectId: objectId,
				imageId: imageId,
				dateCreated: dateTime,
				lastReceived: DateTime.MaxValue,
				status: CameraImageStatus.Pending,
				error: CameraImageError.NoError,
				retryCount: 100,
				offset: 0,
				size: null);
		}

		public static CameraImageMetadata CreateError(int objectId, DateTime dateTime, CameraImageError error)
		{
			return new CameraImageMetadata(id: -1,
				clientId: TrackData.ClientId,
				objectId: objectId,
				imageId: null,
				dateCreated: dateTime,
				lastReceived: DateTime.MaxValue,
				status: CameraImageStatus.Error,
				error: error,
				retryCount: 0,
				offset: 0,
				size: null);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			return this.Equals(obj as CameraImageMetadata);
		}

		public bool Equals(CameraImageMetadata other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Worked example: two records with Id 7, one Pending and one Error, are not equal even
			// if every other field matches.
			if (this.Id > 0 && this.Id == other.Id)
			{
				return this.Status == other.Status;
			}
			// Both ClientIds are boxed and compared as objects, which for ints compares their
			// values.
			return string.Equals(other.ClientId, this.ClientId)
				&& other.ObjectId == this.ObjectId
				&& other.ImageId == this.ImageId
				&& other.Status == this.Status
				&& other.DateCreated.Equals(this.DateCreated);
		}

		/// <summary>
		/// Must stay consistent with Equals: the Id is left out, so a local placeholder and the
		/// matching server record share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				// Each step multiplies by 397 and XORs in the next field; unchecked lets the
				// multiplication wrap on overflow, and a null ImageId contributes 0.
				int result = (int)this.Status;
				result = (result * 397) ^ this.ClientId;
				result = (result * 397) ^ this.ObjectId;
				result = (result * 397) ^ this.ImageId.GetHashCode();
				result = (result * 397) ^ this.DateCreated.GetHashCode();
				return result;
			}
		}

		public static bool operator ==(CameraImageMetadata left, CameraImageMetadata right)
		{
			// object.Equals handles a null on either side before it calls the override, so two
			// nulls are equal and a single null is not.
			return object.Equals(left, right);
		}

		public static bool operator !=(CameraImageMetadata left, CameraImageMetadata right)
		{
			return !object.Equals(left, right);
		}
	}

}
