/*
 * Adapts one tracked object for a data-bound list. FromObjectRow fills the client and object
 * fields from a DataRow. Assigning ExtraTracker attaches an SmsCommandExtraTracker, whose
 * CommandPerformed and StatusChanged events are turned into PropertyChanged notifications for
 * Progress and Status, so a bound view refreshes. Period, Interval, Status and Progress read
 * through to that tracker and return zero, None or empty text while none is assigned.
 */
using System;
using System.Data;
using System.Globalization;
using Telleza.Common.Track;

namespace tavl.ExtraTracking {
    /// <summary>
    /// An object that described a single extra tracking
    /// </summary>
    internal class ObjectSmsExtraTracking
        : System.ComponentModel.INotifyPropertyChanged {

        int clientId;
        string clientName;

        int objectId;
        string objectNumber;

        SmsCommandExtraTracker extraTracker;

        /// <summary>
        /// Throws ArgumentException on a null row; ClientId and ObjectId are cast to int and Number
        /// to string, so a missing column or a DBNull value throws at the cast.
        /// </summary>
        internal static ObjectSmsExtraTracking FromObjectRow(DataRow objectRow) {
            if (objectRow == null) {
                throw new ArgumentException("Argument \"objectRow\" cannot be null.", "objectRow");
            }

            ObjectSmsExtraTracking ost = new ObjectSmsExtraTracking();

            ost.clientId = (int)objectRow["ClientId"];

            string clientName = MainForm.Instance.GetClientName((int)objectRow["ClientId"]);
            // Falls back to TrackData's name only when the lookup returns null or empty and the
            // row's client equals TrackData.ClientId; otherwise the name can stay empty.
            if (string.IsNullOrEmpty(clientName) && (int)objectRow["ClientId"] == TrackData.ClientId) {
                clientName = TrackData.ClientName;
            }

            ost.clientName = clientName;

            ost.objectId = (int)objectRow["ObjectId"];
            ost.objectNumber = (string)objectRow["Number"];

            return ost;
        }

        public int ClientId {
            get {
                return clientId;
            }
            set {
                // These setters raise PropertyChanged only when the value actually differs, so
                // assigning the same value notifies nobody.
                if (clientId != value) {
                    clientId = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientId"));
                }
            }
        }
        
        public string ClientName {
            get {
                return clientName;
            }
            set {
                if (clientName != value) {
                    clientName = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ClientName"));
                }
            }
        }
        
        public int ObjectId {
            get {
                return objectId;
            }
            set {
                if (objectId != value) {
                    objectId = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ObjectId"));
                }
            }
        }
        
        public string ObjectNumber {
            get {
                return objectNumber;
            }
            set {
                if (objectNumber != value) {
                    objectNumber = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ObjectNumber"));
                }
            }
        }

        /// <summary>
        /// Period, Interval and Status have no setters or backing fields of their own and always
        /// reflect the current tracker.
        /// </summary>
        public TimeSpan Period {
            get { return extraTracker != null ? extraTracker.Period : TimeSpan.Zero; }
        }

        public TimeSpan Interval {
            get { return extraTracker != null ? extraTracker.Interval : TimeSpan.Zero; }
        }

        public ExtraTrackingStatus Status {
            get { return extraTracker != null ? extraTracker.Status : ExtraTrackingStatus.None; }
        }

        /// <summary>
        /// Browsable(false) keeps the tracker object out of the properties that designers and bound
        /// views list through TypeDescriptor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SmsCommandExtraTracker ExtraTracker {
            get { return extraTracker; }
            set {
                // The value is dereferenced at once to hook its events, so assigning null throws
                // here.
                extraTracker = value;

                extraTracker.CommandPerformed += new EventHandler(extraTracker_CommandPerformed);
                extraTracker.StatusChanged += new EventHandler(extraTracker_StatusChanged);

                // All four dependent properties are announced because each one now reads from the
                // newly assigned tracker.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Status"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Progress"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Period"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Interval"));
            }
        }

        /// <summary>
        /// For example, 3 successful out of 5 performed yields "3 of 5 succeeded", formatted with
        /// the current culture.
        /// </summary>
        public string Progress {
            get {
                if (extraTracker == null) {
                    return string.Empty;
                }
                return string.Format(CultureInfo.CurrentCulture,
                                     "{0} of {1} succeeded",
                                     extraTracker.SuccessufuleCommands,
                                     extraTracker.CommandsPerformed);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e) {
            if (PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// These handlers run synchronously on whichever thread the tracker raises its events from.
        /// </summary>
        void extraTracker_StatusChanged(object sender, EventArgs e) {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Status"));
        }

        void extraTracker_CommandPerformed(object sender, EventArgs e) {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Progress"));
        }
    }
}
