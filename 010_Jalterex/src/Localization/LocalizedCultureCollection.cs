/*
 * Lists the cultures an assembly has localized resources for, as a read-only IList of CultureInfo.
 * On first use the list is built by matching the names of the subfolders next to the assembly file
 * against the cultures .NET knows. A culture is kept only if its satellite assembly loads. The
 * culture named by the assembly's NeutralResourcesLanguageAttribute is then added if it is
 * missing. The list and that embedded culture are computed once and cached, so folders added later
 * are not seen. Every generic and non-generic list member forwards to the cached
 * ReadOnlyCollection, which answers reads and rejects changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Jalterex.Collections;

namespace Jalterex.Localization
{
    public class LocalizedCultureCollection : IList<CultureInfo>, IList
    {
        #region Fields
        #region _assembly
        /// <summary>
        /// Assembly whose folder and satellite assemblies are probed and whose attributes are read;
        /// fixed at construction.
        /// </summary>
        private readonly Assembly _assembly;
        #endregion
        #region _embededCulture
        /// <summary>
        /// May stay null after the lookup, when the assembly names no neutral language.
        /// </summary>
        private CultureInfo _embededCulture;
        #endregion
        #region _lazyEmbeded
        /// <summary>
        /// Because null is a valid cached answer, this flag, not a null check, records that the
        /// lookup ran; without it an assembly lacking the attribute would be queried on every read.
        /// </summary>
        private bool _lazyEmbeded = false;
        #endregion
        #region _cultures
        /// <summary>
        /// Null until _Cultures first builds it.
        /// </summary>
        private ReadOnlyCollection<CultureInfo> _cultures;
        #endregion
        #endregion

        #region Ctor

        public LocalizedCultureCollection()
        {
            // GetExecutingAssembly returns the assembly containing this class, not the caller's,
            // so this overload lists the library's own cultures.
            _assembly = Assembly.GetExecutingAssembly();
        }

        public LocalizedCultureCollection(Assembly asm)
        {
            // Not null-checked; a null assembly fails on the first use of EmbeddedResourceCulture
            // or any list member.
            _assembly = asm;
        }
        #endregion

        public CultureInfo EmbeddedResourceCulture
        {
            get
            {
                if (!_lazyEmbeded)
                {
                    _embededCulture = GetEmbededCulture();
                    _lazyEmbeded = true;
                }
                return _embededCulture;
            }
        }

        #region IList<CultureInfo> Members

        public int IndexOf(CultureInfo item)
        {
            // Reading members trigger the one-time build through _Cultures.
            return _Cultures.IndexOf(item);
        }

        /// <summary>
        /// Changing members forward to the ReadOnlyCollection, which throws NotSupportedException;
        /// they are present because IList&lt;CultureInfo&gt; requires them.
        /// </summary>
        public void Insert(int index, CultureInfo item)
        {
            ((IList<CultureInfo>)_Cultures).Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            ((IList<CultureInfo>)_Cultures).RemoveAt(index);
        }

        public CultureInfo this[int index]
        {
            get
            {
                return _Cultures[index];
            }
            set
            {
                ((IList<CultureInfo>)_Cultures)[index] = value;
            }
        }
        #endregion

        #region ICollection<CultureInfo> Members

        public void Add(CultureInfo item)
        {
            ((ICollection<CultureInfo>)_Cultures).Add(item);
        }

        public void Clear()
        {
            ((ICollection<CultureInfo>)_Cultures).Clear();
        }

        public bool Contains(CultureInfo item)
        {
            return _Cultures.Contains(item);
        }

        public void CopyTo(CultureInfo[] array, int arrayIndex)
        {
            _Cultures.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return _Cultures.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // Reports true, the read-only collection's answer.
                return ((ICollection<CultureInfo>)_Cultures).IsReadOnly;
            }
        }

        public bool Remove(CultureInfo item)
        {
            return ((ICollection<CultureInfo>)_Cultures).Remove(item);
        }
        #endregion

        #region IEnumerable<CultureInfo> Members

        public IEnumerator<CultureInfo> GetEnumerator()
        {
            return _Cultures.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Cultures.GetEnumerator();
        }
        #endregion

        #region IList Members
        int IList.Add(object value)
        {
            return ((IList)_Cultures).Add(value);
        }

        void IList.Clear()
        {
            // Routes through the generic Clear, so both versions share one path.
            Clear();
        }

        bool IList.Contains(object value)
        {
            return ((IList)_Cultures).Contains(value);
        }

        int IList.IndexOf(object value)
        {
            return ((IList)_Cultures).IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            ((IList)_Cultures).Insert(index, value);
        }

        bool IList.IsFixedSize
        {
            get { return ((IList)_Cultures).IsFixedSize; }
        }

        bool IList.IsReadOnly
        {
            get { return ((IList)_Cultures).IsReadOnly; }
        }

        void IList.Remove(object value)
        {
            ((IList)_Cultures).Remove(value);
        }

        void IList.RemoveAt(int index)
        {
            ((IList)_Cultures).RemoveAt(index);
        }

        object IList.this[int index]
        {
            get
            {
                return ((IList)_Cultures)[index];
            }
            set
            {
                ((IList)_Cultures)[index] = value;
            }
        }
        #endregion

        #region ICollection Members

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_Cultures).CopyTo(array, index);
        }

        int ICollection.Count
        {
            get { return ((ICollection)_Cultures).Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)_Cultures).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)_Cultures).SyncRoot; }
        }
        #endregion

        #region Private Members
        private CultureInfo GetEmbededCulture()
        {
            var result = default(CultureInfo);
            // false skips inherited attributes; only the first attribute found is read.
            var attributes = _assembly.GetCustomAttributes(typeof(NeutralResourcesLanguageAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                var attribute = (NeutralResourcesLanguageAttribute)attributes[0];
                // A missing attribute or an empty culture name leaves the result null, meaning no
                // embedded culture.
                if (!string.IsNullOrEmpty(attribute.CultureName))
                {
                    // Throws if the name is not one .NET recognises.
                    result = new CultureInfo(attribute.CultureName);
                }
            }
            return result;
        }

        private List<CultureInfo> GetCultures()
        {
            // Satellite folders are looked for in the directory of the assembly file, for example
            // a de or fr-FR folder beside the dll.
            var basePath = Path.GetDirectoryName(_assembly.Location);
            var dictionary = new DirectoryInfo(basePath);
            var folders = dictionary.GetDirectories();

            var set = new StringCollectionInvariantCulture(true);
            foreach (var folder in folders)
            {
                set.Add(folder.Name);
            }

            var lst = new List<CultureInfo>();
            // Walks the known neutral and specific cultures rather than the folders, so folders
            // whose names match no culture are ignored.
            foreach (var ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures | CultureTypes.SpecificCultures))
            {
                if (set.Contains(ci.Name))
                {
                    try
                    {
                        // A matching folder is not enough: the satellite assembly must load.
                        // FileNotFoundException drops the culture and any other exception escapes.
                        // Example: with folders de and fr-FR where only de holds this assembly's
                        // satellite, the result is [de].
                        _assembly.GetSatelliteAssembly(ci);
                    }
                    catch (FileNotFoundException)
                    {
                        continue; //Ignore
                    }
                    lst.Add(ci);
                }
            }
            return lst;
        }

        private ReadOnlyCollection<CultureInfo> _Cultures
        {
            get
            {
                // Built on the first access from any member; later calls reuse the same list.
                if (_cultures == null)
                {
                    var cultures = GetCultures();

                    // Adds the embedded culture last unless a satellite folder already supplied
                    // it; for example, satellites for de and fr plus neutral language en give de
                    // and fr followed by en.
                    if (EmbeddedResourceCulture != null && !cultures.Contains(EmbeddedResourceCulture))
                    {
                        cultures.Add(EmbeddedResourceCulture);
                    }

                    _cultures = new ReadOnlyCollection<CultureInfo>(cultures);
                }
                return _cultures;
            }
        }
        #endregion

    }
}
