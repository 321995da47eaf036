/*
 * Assigns column names to data sources so that no object, identified by ObjectId, gets the same
 * name twice, ignoring case. Three passes run in order over a shrinking pending set. The first
 * shares one name across sources of the same Type, the second across sources with the same Type
 * and name ignoring case, and the last names each leftover alone, adding a numeric suffix on
 * clashes. Each pass removes the sources it names, so later passes see only leftovers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Linq;
using Telleza.Common;

namespace tavl.Formatting.Common
{
    public sealed class DataSourceNamer
    {
        /// <summary>
        /// Pending sources; once all three passes run it is expected to be empty.
        /// </summary>
        readonly HashSet<DataSource> _dataSources;
        /// <summary>
        /// Keys are compared case-sensitively, unlike the per-object name sets.
        /// </summary>
        readonly Dictionary<string, ISet<DataSource>> _results;
        /// <summary>
        /// Uses case-insensitive sets, so "Temp" and "temp" clash within one object. Every ObjectId
        /// gets a set here, so lookups in both Add overloads cannot miss.
        /// </summary>
        readonly Dictionary<int, HashSet<string>> _objectColumnNames;

        DataSourceNamer(IEnumerable<DataSource> dataSources)
        {
            _dataSources = dataSources.ToHashSet();
            _results = new Dictionary<string, ISet<DataSource>>();
            _objectColumnNames = _dataSources
                .Select(x => x.ObjectId)
                .Distinct()
                .ToDictionary(x => x, _ => new HashSet<string>(StringComparer.OrdinalIgnoreCase));
        }

        public static ILookup<string, DataSource> GetColumnNames(IEnumerable<DataSource> dataSources)
        {
            var namer = new DataSourceNamer(dataSources);
            return namer.GetColumnNames();
        }

        ILookup<string, DataSource> GetColumnNames()
        {
            var namedDataSources = _dataSources
                .Where(x => x.Type != InputType.Undefined && !string.IsNullOrWhiteSpace(x.Name))
                .GroupBy(x => x.Type)
                .Where(x => x.GroupBy(g => g.ObjectId).All(g => g.Count() == 1))
                .Select(x => x.ToDictionary(g => g.ObjectId, g => g))
                .ToArray();

            foreach (var dataSources in namedDataSources)
            {
                string columnName = GetColumnNameByDataSourceName(dataSources);
                Add(columnName, dataSources);
            }

            var sameNameGroups = _dataSources
                .Where(x => !string.IsNullOrWhiteSpace(x.Name))
                .GroupBy(x => KeyToUpperInvariant(x.Type, x.Name))
                .Where(x => x.GroupBy(g => g.ObjectId).All(g => g.Count() == 1))
                .Select(x => x.ToDictionary(g => g.ObjectId, g => g))
                .ToArray();

            foreach (var dataSources in sameNameGroups)
            {
                string columnName = GetColumnNameByDataSourceName(dataSources);
                Add(columnName, dataSources);
            }

            // Copied because Add removes from the set being enumerated.
            foreach (var dataSource in _dataSources.ToArray())
            {
                Add(dataSource);
            }

            int remainingCount = _dataSources.Count;
            Debug.Assert(remainingCount == 0);
            return _results
                .SelectMany(x => x.Value, (pair, x) => new { Key = pair.Key, Value = x })
                .ToLookup(x => x.Key, x => x.Value);
        }
        
        private object KeyToUpperInvariant(InputType type, string name)
        {
            string upper = name.ToUpperInvariant();
            return new { Type = type, Name = upper };
        }

        void Add(DataSource dataSource)
        {
            int objectId = dataSource.ObjectId;
            HashSet<string> columnNames = _objectColumnNames[objectId];
            string name = (dataSource.Name ?? string.Empty).Trim();
            int suffixNumber = 1;
            // For example, with "Temp" and "Temp 1" taken, the loop tries "Temp 1" and then "Temp
            // 2", which is free.
            while (columnNames.Contains(name))
            {
                name = (dataSource.Name ?? string.Empty).Trim() + " " + suffixNumber;
                suffixNumber++;
            }

            ISet<DataSource> elements;
            if (!_results.TryGetValue(name, out elements))
            {
                elements = new HashSet<DataSource>();
                _results[name] = elements;
            }

            elements.Add(dataSource);
            _dataSources.Remove(dataSource);
            columnNames.Add(name);
        }

        void Add(string name, Dictionary<int, DataSource> dataSources)
        {
            ISet<DataSource> elements;
            if (!_results.TryGetValue(name, out elements))
            {
                elements = new HashSet<DataSource>();
                _results[name] = elements;
            }

            foreach (var pair in dataSources)
            {
                int objectId = pair.Key;
                DataSource dataSource = pair.Value;
                HashSet<string> columnNames = _objectColumnNames[objectId];
                // A source whose object already uses this name stays pending for a later pass.
                if (!columnNames.Contains(name))
                {
                    _dataSources.Remove(dataSource);
                    columnNames.Add(name);
                    elements.Add(dataSource);
                }
            }
        }

        static string GetColumnNameByDataSourceName(IDictionary<int, DataSource> dataSources)
        {
            string name = dataSources.Values
                .Select(x => x.Name)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim())
                .GroupBy(x => x)
                .OrderByDescending(x => x.Count())
                .Select(x => x.Key)
                .FirstOrDefault();

            return name;
        }
    }
}
