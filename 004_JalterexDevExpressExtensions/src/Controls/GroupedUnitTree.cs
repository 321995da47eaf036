/*
 * Shows a drop-down whose popup holds a filter box and a check-box tree of units under their
 * groups, and exposes the ids of the checked units. Init turns a three-table DataSet into
 * GroupUnits and builds a root node with one child per group and one leaf per unit. It then wires
 * Rx handlers that throttle filter typing and tree check events and replay them on the UI context.
 * There, BeforeCheckNode propagates check states down and up the tree, and SetPopupContainerValue
 * rewrites the editor text. Only visible checked leaves count as selected, so filtering changes
 * both the text and SelectedItems.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Jalterex.DevExpressExtensions.Properties;

namespace Jalterex.DevExpressExtensions.Controls
{
    public partial class GroupedUnitTree : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Read by position in CreateSource: 0 holds the units, 1 the groups, 2 the group-to-unit
        /// links; all three must be present or CreateSource throws.
        /// </summary>
        private static readonly string[] RequiredReportQueryTableNames = new[] { "object", "group", "groupobject" };

        /// <summary>
        /// Null until Init runs; while null or empty, selection reads return nothing and
        /// SelectObjectNodes does nothing.
        /// </summary>
        private List<GroupUnits> _source;

        public GroupedUnitTree()
        {
            InitializeComponent();
            // Runs after InitializeComponent so it overrides the designer's
            // AllowIndeterminateCheckState = true; built-in recursive checking is off because
            // BeforeCheckNode and SetParentState set the states themselves.
            treeList.OptionsBehavior.AllowRecursiveNodeChecking = false;
            treeList.OptionsBehavior.AllowIndeterminateCheckState = false;
        }

        /// <summary>
        /// The tree is filled before the handlers that read it are attached. The observers capture
        /// SynchronizationContext.Current, so call this on the UI thread. The DataSet passed in is
        /// disposed by CreateSource.
        /// </summary>
        public void Init(DataSet source)
        {
            _source = CreateSource(source);
            FillTree();
            popupContainerEdit.Closed += popupContainer_Closed;
            SetObservers();
        }

        /// <summary>
        /// The getter yields the Id of each visible checked leaf in tree order, so a checked leaf
        /// hidden by the filter is left out. The setter checks leaves whose Id matches and keeps
        /// existing checks. It ignores unknown ids and does nothing on null or an empty sequence.
        /// </summary>
        public IEnumerable<int> SelectedItems
        {
            get { return GetSelectedObjectVisibleNodes().Select(n => (int)n.GetValue(columnId)); }
            set
            {
                if (value != null && value.Any())
                {
                    treeList.BeginUpdate();
                    SelectObjectNodes(value);
                    treeList.EndUpdate();
                    // Refreshes the editor text from the checks just set.
                    AfterCheckNode();
                }
            }
        }

        private void SetObservers()
        {
            // Throttle passes TextChanged on only after 500 ms with no further change, so Filter
            // runs once per pause in typing, on the captured UI context.
            Observable.FromEventPattern<EventArgs>(textEditFilter, "TextChanged")
                .Throttle(TimeSpan.FromMilliseconds(500))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(h =>
                {
                    // Fallback that marshals onto the control's thread if the callback arrives on
                    // another one.
                    if (textEditFilter.InvokeRequired)
                    {
                        textEditFilter.Invoke(new MethodInvoker(() => Filter(textEditFilter.Text)));
                        return;
                    }
                    Filter(textEditFilter.Text);
                });

            // With a 50 ms throttle only the last check event of a quick burst is handled, and it
            // is handled after the tree has finished raising it.
            Observable.FromEventPattern<CheckNodeEventArgs>(treeList, "BeforeCheckNode")
                .Throttle(TimeSpan.FromMilliseconds(50))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(h =>
                {
                    if (popupContainerEdit.InvokeRequired)
                    {
                        popupContainerEdit.Invoke(new MethodInvoker(() => BeforeCheckNode(h.EventArgs)));
                        return;
                    }
                    BeforeCheckNode(h.EventArgs);
                });

            // AfterCheckNode events are throttled the same way and only refresh the editor text.
            Observable.FromEventPattern<NodeEventArgs>(treeList, "AfterCheckNode")
                .Throttle(TimeSpan.FromMilliseconds(50))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(h =>
                {
                    if (popupContainerEdit.InvokeRequired)
                    {
                        popupContainerEdit.Invoke(new MethodInvoker(AfterCheckNode));
                        return;
                    }
                    AfterCheckNode();
                });
        }

        /// <summary>
        /// Rewrites the editor text from the tree each time the popup closes.
        /// </summary>
        private void popupContainer_Closed(object sender, ClosedEventArgs e)
        {
            SetPopupContainerValue();
        }

        private void AfterCheckNode()
        {
            SetPopupContainerValue();
        }

        /// <summary>
        /// Acts on the requested State. Unchecking clears every descendant, hidden ones too, and
        /// checking a node that was Indeterminate toggles it back to Unchecked. Otherwise a node
        /// with children ends Indeterminate and only its visible descendants are checked. Ancestors
        /// are then recomputed upward. Example: checking group G while the filter shows only A of A
        /// and B gives G Indeterminate, A Checked and B untouched.
        /// </summary>
        private void BeforeCheckNode(CheckNodeEventArgs e)
        {
            // A check the event marks as refused is skipped.
            if (!e.CanCheck)
            {
                return;
            }

            treeList.BeginUpdate();

            switch (e.State)
            {
                case CheckState.Unchecked:
                    UnselectAllChildsIncludeInvisible(e.Node);
                    break;
                case CheckState.Checked:
                    if (e.PrevState == CheckState.Indeterminate)
                    {
                        e.Node.CheckState = CheckState.Unchecked;
                        UnselectAllChildsIncludeInvisible(e.Node);
                    }
                    else
                    {
                        if (e.Node.HasChildren)
                        {
                            e.Node.CheckState = CheckState.Indeterminate;
                        }
                        SelectOnlyVisibleChilds(e.Node);
                    }
                    break;
            }

            SetParentState(e.Node);
            treeList.EndUpdate();
        }

        /// <summary>
        /// Every row is {display text, Id}: the root has a null Id, group nodes carry GroupId (0
        /// for the ungrouped bucket) and leaves carry the unit id, which SelectedItems casts to
        /// int.
        /// </summary>
        private void FillTree()
        {
            var root = treeList.AppendNode(new object[] { Resources.AllGroups, null }, null);

            if (_source != null)
            {
                _source.ForEach(g =>
                    {
                        var treeNode = treeList.AppendNode(new object[] { g.Name, g.GroupId }, root);
                        g.Units.ToList().ForEach(o => treeList.AppendNode(new object[] { o.Value, o.Key }, treeNode));
                    });
            }

            // Only the root is expanded, so groups show collapsed on first open.
            root.Expanded = true;
        }

        /// <summary>
        /// EditValue gets the names sequence; Text and ToolTip get the same names joined by commas,
        /// e.g. "A,C".
        /// </summary>
        private void SetPopupContainerValue()
        {
            var items = GetSelectedObjectVisibleNodesText();
            popupContainerEdit.EditValue = items;
            popupContainerEdit.Text = String.Join(",", items);
            popupContainerEdit.ToolTip = popupContainerEdit.Text;
        }

        private IEnumerable<TreeListNode> GetSelectedObjectVisibleNodes()
        {
            // Leaves are unit nodes because CreateSource drops groups with no units; the
            // empty-source guard keeps the childless root from being taken as a leaf.
            return _source == null || !_source.Any() ? Enumerable.Empty<TreeListNode>() : GetNodesWithoutChilds(GetRoot()).Where(n => n.Visible && n.CheckState == CheckState.Checked);
        }

        private IEnumerable<string> GetSelectedObjectVisibleNodesText()
        {
            return GetSelectedObjectVisibleNodes().Select(objectNode => objectNode.GetDisplayText(clolumnName));
        }

        private void SelectObjectNodes(IEnumerable<int> idList)
        {
            if (_source == null || !_source.Any())
            {
                return;
            }

            // Join pairs each leaf with every equal id, so a repeated id just checks the same leaf
            // again and ids absent from the tree match nothing. Each checked leaf pushes
            // Indeterminate up to its group and the root.
            GetNodesWithoutChilds(GetRoot()).Join(idList, i => (int)i.GetValue(columnId), l => l, (i, l) => i).ToList().ForEach(n =>
            {
                n.CheckState = CheckState.Checked;
                SetParentState(n);
            });
        }

        private static IEnumerable<TreeListNode> GetNodesWithoutChilds(TreeListNode node)
        {
            // Depth-first; a node with no children is returned itself, so a childless root yields
            // the root.
            return !node.HasChildren ? new[] { node } : node.Nodes.Cast<TreeListNode>().SelectMany(GetNodesWithoutChilds);
        }

        private TreeListNode GetRoot()
        {
            // The first top-level node is the root added by FillTree; FillTree must have run,
            // since First throws on an empty list.
            return treeList.Nodes.Cast<TreeListNode>().First().RootNode;
        }

        private static void UnhideAll(TreeListNode node)
        {
            node.Visible = true;
            if (node.HasChildren)
            {
                node.Nodes.Cast<TreeListNode>().ToList().ForEach(UnhideAll);
            }
        }

        /// <summary>
        /// Uses Checked = false and descends only through children that were not already Unchecked,
        /// so a subtree under an Unchecked node is not visited. Visibility is ignored, so
        /// filtered-out units are cleared too.
        /// </summary>
        private static void UnselectAllChildsIncludeInvisible(TreeListNode node)
        {
            if (!node.HasChildren)
            {
                return;
            }

            node.Nodes.Cast<TreeListNode>().Where(x => x.CheckState != CheckState.Unchecked).ToList().ForEach(n =>
            {
                n.Checked = false;
                if (n.HasChildren)
                {
                    UnselectAllChildsIncludeInvisible(n);
                }
            });
        }

        /// <summary>
        /// Skips hidden nodes and ones already Checked; children that have children become
        /// Indeterminate and are descended into, and leaves become Checked.
        /// </summary>
        private static void SelectOnlyVisibleChilds(TreeListNode node)
        {
            if (!node.HasChildren)
            {
                return;
            }

            node.Nodes.Cast<TreeListNode>().Where(x => x.Visible && x.CheckState != CheckState.Checked).ToList().ForEach(n =>
            {
                n.CheckState = n.HasChildren ? CheckState.Indeterminate : CheckState.Checked;
                if (n.HasChildren)
                {
                    SelectOnlyVisibleChilds(n);
                }
            });
        }

        /// <summary>
        /// Every call first unhides the whole tree, and a blank phrase then returns to the
        /// root-only view. Otherwise a leaf stays visible when its name contains the phrase
        /// (ordinal, case-sensitive), and a group stays visible when any of its units does.
        /// Example: phrase "B" over G{A,B} and Ungrouped{C} shows G with only B and hides
        /// Ungrouped.
        /// </summary>
        private void Filter(string phrase)
        {
            try
            {
                treeList.BeginUpdate();
                var root = GetRoot();
                var phraseIsNullOrWhiteSpace = String.IsNullOrWhiteSpace(phrase);
                UnhideAll(root);
                if (phraseIsNullOrWhiteSpace)
                {
                    treeList.CollapseAll();
                    root.Expanded = true;
                    return;
                }

                GetNodesWithoutChilds(GetRoot()).ToList().ForEach(x => x.Visible = x.GetDisplayText(clolumnName).Contains(phrase));
                root.Nodes.Cast<TreeListNode>().ToList().ForEach(n => n.Visible = n.Nodes.Cast<TreeListNode>().Any(x => x.Visible));
                treeList.ExpandAll();
            }
            finally
            {
                // Also runs on the blank-phrase return, so the text always matches the visible
                // checked leaves after filtering.
                treeList.EndUpdate();
                SetPopupContainerValue();
            }
        }

        /// <summary>
        /// Walks up to the root using the starting node's state at every level. A non-Unchecked
        /// start turns each Unchecked ancestor Indeterminate and expands it. An Unchecked start
        /// clears an ancestor only when all its children are Unchecked. Example: unchecking the
        /// last checked leaf of G clears G, then the root if no other group is checked.
        /// </summary>
        private static void SetParentState(TreeListNode node)
        {
            var checkstate = node.CheckState;
            for (; node.Level > 0; node = node.ParentNode)
            {
                var parentNode = node.ParentNode;
                if (checkstate != CheckState.Unchecked)
                {
                    if (parentNode.CheckState == CheckState.Unchecked)
                    {
                        parentNode.CheckState = CheckState.Indeterminate;
                        if (!parentNode.Expanded)
                        {
                            parentNode.Expanded = true;
                        }
                    }
                }
                else if (parentNode.CheckState != CheckState.Unchecked)
                {
                    if (parentNode.Nodes.Cast<TreeListNode>().All(x => x.CheckState == CheckState.Unchecked))
                    {
                        parentNode.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one GroupUnits per group holding id/name pairs. A group with GroupId 0 for units
        /// linked to no group comes first, real groups follow sorted by Name, and groups with no
        /// units are dropped. Example: units 1 A, 2 B, 3 C, links (10,1),(10,2), group 10 G give
        /// [0: {3 C}, 10: {1 A, 2 B}].
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1304:SpecifyCultureInfo", MessageId = "System.String.Format(System.String,System.Object)"),
        SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Convert.ToInt32(System.String)"),
        SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static List<GroupUnits> CreateSource(DataSet reportQqueryData)
        {
            // The using disposes the caller's DataSet whether this returns or throws; using
            // accepts null, and a null DataSet is rejected just below.
            using (reportQqueryData)
            {
                if (reportQqueryData == null || !RequiredReportQueryTableNames.All(reportQqueryData.Tables.Contains))
                {
                    throw new ArgumentException("Not found all required tables in QueryData");
                }
                // The unit id is read from the first column by position and cast to int; its text
                // comes from the Number column.
                var objects =
                    reportQqueryData.Tables[RequiredReportQueryTableNames[0]].AsEnumerable()
                                    .Select(u => new KeyValuePair<int, string>((int)u[0], u.Field<string>("Number")));

                var groupsObjectsJoin =
                    reportQqueryData.Tables[RequiredReportQueryTableNames[2]].AsEnumerable()
                                    .Select(x => new { GroupId = x.Field<int>("GroupId"), ObjectId = x.Field<int>("ObjectId") })
                                    .ToList();

                // Unit ids found in no link row; Except also removes repeats, then the join
                // restores each id's name.
                var ungroupedObjects = objects.Select(u => u.Key).Except(groupsObjectsJoin.Select(x => x.ObjectId))
                                              .Join(objects, x => x, u => u.Key, (x, u) => u)
                                              .ToList();

                var sourceData = new[] { new { GroupId = 0, Name = Resources.UngroupedUnitsGroupName, Units = ungroupedObjects } }
                    .Concat(from g in reportQqueryData.Tables[RequiredReportQueryTableNames[1]].AsEnumerable()
                            select new { GroupId = g.Field<int>("GroupId"), Name = g.Field<string>("Name") }
                                into groups
                                orderby groups.Name
                                select new { groups.GroupId, groups.Name, Units = new List<KeyValuePair<int, string>>() }
                    ).ToList();

                // The inner join drops link rows whose ObjectId is not a unit; within a group,
                // units keep the link table's row order.
                var groupedUnits = from go in groupsObjectsJoin
                                   join u in objects on go.ObjectId equals u.Key
                                   select new { go.GroupId, u}
                                   into j
                                   group j.u by j.GroupId;

                // The GroupId > 0 test leaves the precomputed ungrouped list alone; a table group
                // with a non-positive id gets no units and is dropped below.
                sourceData.ForEach(group => { if (group.GroupId > 0) { group.Units.AddRange(from g in groupedUnits where g.Key == @group.GroupId from go in g select go); } });

                return sourceData.Where(g => g.Units.Any()).Select(g => new GroupUnits { GroupId = g.GroupId, Name = g.Name, Units = g.Units }).ToList();
            }
        }
    }
}
