/*
 * Holds one K-Line element's settings as plain settable properties, with no validation or logic,
 * so callers fill and read it directly. Enabled, Priority and GenerateEvent are ints, while
 * HighLowEnabled and GenerateEventAllModes are booleans.
 */
namespace telleza.FM4Configuration.FM53 {
    internal class KLineElement {
        public int Index {
            get;
            set;
        }

        public string Name {
            get;
            set;
        }

        public int Enabled {
            get;
            set;
        }

        public int Priority {
            get;
            set;
        }

        public int HighLevel {
            get;
            set;
        }

        public int LowLevel {
            get;
            set;
        }

        public int GenerateEvent {
            get;
            set;
        }

        public bool HighLowEnabled {
            get;
            set;
        }

        public bool GenerateEventAllModes {
            get;
            set;
        }
    }
}
