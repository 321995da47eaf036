/*
 * Pairs a name with a size. Both are fixed at construction because their setters are private.
 */
namespace telleza.FM4Configuration {
    internal class SizedElement {
        public string Name {
            get;
            private set;
        }

        public int Size {
            get;
            private set;
        }

        public SizedElement(string name, int size) {
            Name = name;
            Size = size;
        }
    }
}
