/*
 * Immutable device type record; equality, hash code and equality operators depend on Id only,
 * never on Name or Comment.
 */
using System;

namespace tavl.Devices
{
    public sealed class DeviceType : IEquatable<DeviceType>
    {
        private readonly int _id;
        private readonly string _name;
        private readonly string _comment;

        public DeviceType(int id, string name, string comment)
        {
            _id = id;
            _name = name;
            _comment = comment;
        }

        #region Properties

        public int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Comment
        {
            get { return _comment; }
        }

        #endregion Properties

        #region Methods

        public override bool Equals(object obj)
        {
            return Equals(obj as DeviceType);
        }

        /// <summary>
        /// Types with the same Id compare equal even if their names or comments differ, so a
        /// renamed copy still matches.
        /// </summary>
        public bool Equals(DeviceType other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            return _id == other._id;
        }

        public override int GetHashCode()
        {
            // The id doubles as the hash code, matching Equals.
            return _id;
        }

        public static bool operator ==(DeviceType left, DeviceType right)
        {
            // Object.Equals deals with nulls first, so comparing null to null is true and null to
            // a type is false.
            return Object.Equals(left, right);
        }

        public static bool operator !=(DeviceType left, DeviceType right)
        {
            return !Object.Equals(left, right);
        }

        #endregion Methods
    }
}
