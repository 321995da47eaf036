/*
 * Immutable link between an object id and a Device, with an optional start date; equality, hash
 * code and equality operators use only the link's own Id.
 */
using System;

namespace tavl.Devices
{
    public sealed class ObjectDevice : IEquatable<ObjectDevice>
    {
        private readonly int _id;
        private readonly int _objectId;
        private readonly Device _device;
        /// <summary>
        /// May be null.
        /// </summary>
        private readonly DateTime? _dateSince;

        public ObjectDevice(int id, int objectId, Device device, DateTime? dateSince)
        {
            _id = id;
            _objectId = objectId;
            _device = device;
            _dateSince = dateSince;
        }

        #region Properties

        public int Id
        {
            get { return _id; }
        }

        public int ObjectId
        {
            get { return _objectId; }
        }

        public Device Device
        {
            get { return _device; }
        }

        public DateTime? DateSince
        {
            get { return _dateSince; }
        }

        #endregion Properties

        #region Methods

        public override bool Equals(object obj)
        {
            return Equals(obj as ObjectDevice);
        }

        /// <summary>
        /// Compares only the link's own Id, not ObjectId, Device or DateSince, so two links to the
        /// same device with different ids are unequal.
        /// </summary>
        public bool Equals(ObjectDevice other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            return _id == other._id;
        }

        public override int GetHashCode()
        {
            // The id serves as the hash code, consistent with Equals.
            return _id;
        }

        public static bool operator ==(ObjectDevice left, ObjectDevice right)
        {
            // Object.Equals handles nulls before calling the overridden Equals.
            return Object.Equals(left, right);
        }

        public static bool operator !=(ObjectDevice left, ObjectDevice right)
        {
            return !Object.Equals(left, right);
        }

        #endregion Methods
    }
}
