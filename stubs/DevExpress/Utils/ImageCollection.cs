// Stands in for DevExpress (DevExpress.Utils.ImageCollection): a component holding a list of images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace DevExpress.Utils
{
    /// <summary>The images of a collection as kept in resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(IEnumerable<Image> images) { Images.AddRange(images); }
        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++) Images.Add((Image)info.GetValue("Image" + i, typeof(Image)));
        }
        public List<Image> Images { get; } = new List<Image>();
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Count", Images.Count);
            for (int i = 0; i < Images.Count; i++) info.AddValue("Image" + i, Images[i]);
        }
    }

    public class ImageCollectionImages : IEnumerable<Image>
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();

        public int Count => images.Count;
        public Image this[int index] => index >= 0 && index < images.Count ? images[index] : null;
        public Image this[string key] { get { int i = keys.IndexOf(key); return i >= 0 ? this[i] : null; } }

        public int Add(Image image) => Insert(images.Count, image, null);
        public int Add(Image image, string key) => Insert(images.Count, image, key);
        public void AddRange(IEnumerable<Image> items) { foreach (var image in items) Add(image); }
        public int IndexOf(Image image) => images.IndexOf(image);
        public void Clear() { images.Clear(); keys.Clear(); }

        internal int Insert(int index, Image image, string key)
        {
            index = Math.Max(0, Math.Min(index, images.Count));
            while (keys.Count < images.Count) keys.Add(null);
            images.Insert(index, image);
            keys.Insert(index, key);
            return index;
        }

        /// <summary>Names the image at an index (the name is kept even before the image is loaded).</summary>
        public void SetKeyName(int index, string name)
        {
            while (keys.Count <= index) keys.Add(null);
            keys[index] = name;
        }

        public IEnumerator<Image> GetEnumerator() => images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        ImageCollectionStreamer stream;

        public ImageCollection() { }
        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set
            {
                stream = value;
                Images.Clear();
                if (value != null) Images.AddRange(value.Images);
            }
        }

        /// <summary>Puts an image (one of the given resource class) at an index under a name.</summary>
        public void InsertImage(Image image, string name, Type resourceType, int index) => Images.Insert(index, image, name);

        // The images are usable as soon as they are set: initialization holds nothing back.
        public void BeginInit() { }
        public void EndInit() { }
    }
}
