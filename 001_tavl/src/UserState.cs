#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;

#endregion

namespace tavl
{
    /// <summary>
    /// Represents a structure, which is given to asynchronous methods as an argument.
    /// </summary>
    [Serializable]
    public sealed partial class UserState : IEquatable<UserState>
    {
        /// <summary>
        /// Unique identifier of an asynchronous operation.
        /// </summary>
        private readonly Guid _guid;
        /// <summary>
        /// <c>true</c> if a background task.
        /// </summary>
        private readonly bool _backgroundTask;
        /// <summary>
        /// Name of a method, which uses the structure.
        /// </summary>
        private readonly string _methodName;
        /// <summary>
        /// Arguments of a task.
        /// </summary>
        private readonly object[] _taskArgs;
        /// <summary>
        /// Timer used to record task execution time.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// Creates new <see cref="tavl.UserState"/> instance.
        /// </summary>
        public UserState()
        {
            // The timer starts with the instance, so ElapsedTime counts from construction until
            // SetStartTime restarts it; the chained constructors all pass through here exactly
            // once.
            _stopwatch.Start();
            _guid = Guid.NewGuid();
            _taskArgs = new object[] { };
        }

        /// <summary>
        /// Creates new <see cref="tavl.UserState"/> instance.
        /// </summary>
        /// <param name="backgroundTask"><c>true</c> if a background task.</param>
        public UserState(bool backgroundTask)
            : this()
        {
            _backgroundTask = backgroundTask;
        }

        /// <summary>
        /// Creates new <see cref="tavl.UserState"/> instance.
        /// </summary>
        /// <param name="methodName">Name of a method, which uses the structure.</param>
        /// <param name="taskArgs">Arguments of a task.</param>
        public UserState(string methodName, params object[] taskArgs)
            : this()
        {
            _methodName = methodName;

            // taskArgs must not be null, because Length is read straight away. Copying it means
            // later changes to the caller's array do not show up in TaskArgs.
            _taskArgs = new object[taskArgs.Length];
            taskArgs.CopyTo(_taskArgs, 0);
        }

        /// <summary>
        /// Creates new <see cref="tavl.UserState"/> instance.
        /// </summary>
        /// <param name="backgroundTask"><c>true</c> if a background task.</param>
        /// <param name="methodName">Name of a method, which uses the structure.</param>
        /// <param name="taskArgs">Arguments of a task.</param>
        public UserState(bool backgroundTask, string methodName, params object[] taskArgs)
            : this(methodName, taskArgs)
        {
            // This runs after the method-name constructor, so both the arguments and the flag are
            // set on the same instance.
            _backgroundTask = backgroundTask;
        }

        /// <summary>
        /// Unique identifier of an asynchronous operation.
        /// </summary>
        public Guid Guid
        {
            get { return _guid; }
        }

        /// <summary>
        /// <c>true</c> if a background task.
        /// </summary>
        public bool BackgroundTask
        {
            get { return _backgroundTask; }
        }

        /// <summary>
        /// Name of a method, which uses the structure.
        /// </summary>
        public string MethodName
        {
            get { return _methodName; }
        }

        /// <summary>
        /// Arguments of a task.
        /// </summary>
        public ReadOnlyCollection<object> TaskArgs
        {
            // Returns a read-only wrapper over the internal array, so callers cannot replace the
            // stored arguments.
            get { return Array.AsReadOnly(_taskArgs); }
        }

        /// <summary>
        /// Execution time of a task.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get { return _stopwatch.Elapsed; }
        }

        /// <summary>
        /// Restarts the timer that measures the execution time of a task.
        /// </summary>
        /// <returns>An <see cref="tavl.UserState"/> instance.</returns>
        public UserState SetStartTime()
        {
            // Resets the elapsed time to zero and keeps it running. It returns this so the call
            // can be chained onto the constructor.
            _stopwatch.Restart();

            return this;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is <c>null</c>, if so, <c>false</c> is
        /// returned, else <see cref="tavl.UserState.Equals(UserState)"/>.
        /// </summary>
        /// <param name="obj">The other <see cref="Object"/> object to compare.</param>
        /// <returns>See: <see cref="tavl.UserState.Equals(UserState)"/>.</returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as UserState);
        }

        /// <summary>
        /// Returns the hash code for this <see cref="tavl.UserState"/>.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes only from the Guid, matching Equals. Two instances built separately
            // always get different Guids, so they never compare equal.
            return Guid.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="tavl.UserState"/> is equal to the current
        /// <see cref="tavl.UserState"/>.
        /// </summary>
        /// <param name="other">The other <see cref="tavl.UserState"/> object to compare.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current
        /// object; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(UserState other)
        {
            if (ReferenceEquals(other, this))
            {
                return true;
            }

            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Identity is the operation Guid alone; method name, arguments and timing are ignored.
            return _guid == other._guid;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> representing this <see cref="tavl.UserState"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> representing this <see cref="tavl.UserState"/>.
        /// </returns>
        public override string ToString()
        {
            IFormatProvider culture = CultureInfo.InvariantCulture;

            // Without a method name, only the Guid identifies the operation.
            if ((string.IsNullOrEmpty(MethodName)) || (TaskArgs == null))
            {
                return Guid.ToString();
            }

            var result = new StringBuilder();
            result.Append("(");

            for (var i = 0; i < TaskArgs.Count; i++)
            {
                // A null argument appends nothing. Arguments 1 and "a" are joined as "1, a".
                result.Append(TaskArgs[i]);

                if (i + 1 != TaskArgs.Count)
                {
                    result.Append(", ");
                }
            }

            result.Append(")");

            return string.Format(culture, "{0}({1}) - elapsed time {2}", MethodName, result, ElapsedTime);
        }
    }
}
