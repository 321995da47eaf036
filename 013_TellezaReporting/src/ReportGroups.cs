/*
 * Sorts report descriptions into named groups by their Group value, and within each group into
 * base and custom reports keyed by ReportId. Group names are compared ignoring case and stored in
 * upper case, so lookups by name must use upper case. GetDefaultOrdering lists the groups named in
 * GroupOrder in that order, followed by any other groups.
 */
namespace Telleza.Reporting
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class ReportGroup
    {
        private Dictionary<string, ReportDescription> _baseReports;
        private Dictionary<string, ReportDescription> _customReports;

        public ReportGroup(string name, IEnumerable<ReportDescription> reportDescriptions)
        {
            Name = name;
            InitializeGroupReports(reportDescriptions);
        }

        public string Name { get; set; }

        public IDictionary<string, ReportDescription> BaseReports { get { return _baseReports; } }
        public IDictionary<string, ReportDescription> CustomReports { get { return _customReports; } }

        private void InitializeGroupReports(IEnumerable<ReportDescription> reportDescriptions)
        {
            // Reuses the input when it is already a list, so the two filters below do not
            // enumerate the source twice.
            IList<ReportDescription> descriptions = (reportDescriptions as IList<ReportDescription>) ?? reportDescriptions.ToArray();
            // Either ToDictionary call throws if two reports on the same side share a ReportId, or
            // if a ReportId is null.
            _baseReports = descriptions.Where(rd => rd.IsBaseReport).ToDictionary(rd => rd.ReportId, rd => rd);
            _customReports = descriptions.Where(rd => !rd.IsBaseReport).ToDictionary(rd => rd.ReportId, rd => rd);
        }
    }

    /// <summary>
    /// Holds all report groups, keyed by upper-case group name.
    /// </summary>
    public class ReportGroups : IEnumerable<ReportGroup>
    {
        /// <summary>
        /// Defines the preferred group order. Groups first in the array are shown at the top.
        /// </summary>
        public static string[] GroupOrder = {"DISTANCE", "TRIPSTOPS", "FUEL", "WORKTIME", "ROUTE", "TACHOGRAPH", "OTHER"};
        
        private readonly Dictionary<string, ReportGroup> _reportGroups;

        public ReportGroups(Dictionary<string, ReportDescription> reportDescriptions)
        {
            var groups = new Dictionary<string, ReportGroup>();

            // Names differing only in case collapse to one, and upper-casing keeps keys uniform,
            // so "Fuel" and "FUEL" both become the single key "FUEL" and the Add below cannot
            // collide.
            IEnumerable<string> reportGroupNames = reportDescriptions.Select(rd => rd.Value.Group)
                .Where(s => !string.IsNullOrEmpty(s))
                .Distinct(StringComparer.InvariantCultureIgnoreCase)
                .Select(s => s.ToUpperInvariant());
            foreach (string group in reportGroupNames)
			{
			    // Reports whose Group is null or empty belong to no group; they match no group
			    // name in this comparison.
			    ReportDescription[] reportDescriptionsArray = reportDescriptions
			        .Select(x => x.Value)
			        .Where(x => string.Equals(x.Group, group, StringComparison.InvariantCultureIgnoreCase))
			        .ToArray();
			    groups.Add(group, new ReportGroup(group, reportDescriptionsArray));
			}

            _reportGroups = groups;
        }

        public int Count { get { return _reportGroups.Count; } }

        /// <summary>
        /// The key match is case-sensitive, so "fuel" returns null, and unknown names give null
        /// rather than an exception.
        /// </summary>
        public ReportGroup this[string name] { get { return _reportGroups.ContainsKey(name) ? _reportGroups[name] : null; } }

        /// <summary>
        /// Gets report groups ordered by known ordering (<see cref="ReportGroups.GroupOrder"/>), followed by the remaining groups. 
        /// </summary>
        public List<ReportGroup> GetDefaultOrdering()
        {
            // For groups FUEL, MISC and DISTANCE this gives DISTANCE then FUEL, with MISC added
            // next; GroupOrder names with no matching group are skipped.
            List<ReportGroup> orderedGroups = GroupOrder.Where(s => this[s] != null).Select(s => this[s]).ToList();
            // Groups outside GroupOrder follow in the dictionary's enumeration order.
            orderedGroups.AddRange(this.Where(g => !GroupOrder.Contains(g.Name)).ToArray());
            return orderedGroups;
        }

        public IEnumerator<ReportGroup> GetEnumerator()
        {
            return _reportGroups.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _reportGroups.Values.GetEnumerator();
        }
    }
}
