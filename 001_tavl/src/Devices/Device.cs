/*
 * Immutable device record whose equality, hash code and equality operators depend on Id alone.
 */
using System;

namespace tavl.Devices
{
    public sealed class Device : IEquatable<Device>
    {
        private readonly int _id;
        private readonly DeviceType _type;
        private readonly int _serialNumber;

        public Device(int id, DeviceType type, int serialNumber)
        {
            _id = id;
            _type = type;
            _serialNumber = serialNumber;
        }

        #region Properties

        public int Id
        {
            get { return _id; }
        }

        public DeviceType Type
        {
            get { return _type; }
        }

        public int SerialNumber
        {
            get { return _serialNumber; }
        }

        #endregion Properties

        #region Methods

        public override bool Equals(object obj)
        {
            return Equals(obj as Device);
        }

        /// <summary>
        /// Two devices with Id 5 are equal even when their types or serial numbers differ.
        /// </summary>
        public bool Equals(Device other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            return _id == other._id;
        }

        public override int GetHashCode()
        {
            // Using the id as the hash keeps hashing consistent with Equals in dictionaries and
            // sets.
            return _id;
        }

        public static bool operator ==(Device left, Device right)
        {
            // Object.Equals handles null on either side and then calls the overridden Equals, so
            // two nulls compare equal and null never equals a device.
            return Object.Equals(left, right);
        }

        public static bool operator !=(Device left, Device right)
        {
            return !Object.Equals(left, right);
        }

        #endregion Methods
    }
}
