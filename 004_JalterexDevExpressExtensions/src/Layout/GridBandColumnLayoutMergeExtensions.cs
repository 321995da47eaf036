/*
 * Merges two column layouts so that the first keeps its order, while columns only the second has
 * are spliced in beside their neighbours. Each layout is cut into runs that start at a column the
 * other layout also has. Runs are then matched by their first column.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jalterex.DevExpressExtensions.Layout
{
    public static class GridBandColumnLayoutMergeExtensions
    {
        public static List<List<GridBandColumnLayoutItem>> Fold(this GridBandColumnLayout source,
            GridBandColumnLayout target)
        {
            var targetList = target.ToList();

            var starter = new List<List<GridBandColumnLayoutItem>>
                {
                    new List<GridBandColumnLayoutItem>()
                };

            // Example: source [A,x,B,y] against a target holding A and B folds to [[A,x],[B,y]]. A
            // leading unshared item forms its own first run, and an empty starter run is dropped.
            return source.Aggregate(starter,
                (list, item) =>
                    {
                        var targetIndex = targetList.IndexOf(item);
                        if (targetIndex > -1)
                        {
                            list.Add(new List<GridBandColumnLayoutItem>());
                        }

                        list.Last().Add(item);
                        return list;
                    })
                .Where(x => x.Count > 0).ToList();
        }

        public static GridBandColumnLayout MergeLayout(this GridBandColumnLayout sourceLayout,
            GridBandColumnLayout targetLayout)
        {
            var sourceLayoutGroups = sourceLayout.Fold(targetLayout);
            var targetLayoutGroups = targetLayout.Fold(sourceLayout);

            foreach (var sourceLayoutGroup in sourceLayoutGroups)
            {
                var sourceItem = sourceLayoutGroup.First();

                var targetLayoutGroup = targetLayoutGroups.FirstOrDefault(x => sourceItem.FieldName == x.First().FieldName);
                if (targetLayoutGroup != null)
                {
                    // Starting at 1 skips the shared head. The appended items are the target's own
                    // objects, so they become visible in the target layout too.
                    for (var i = 1; i < targetLayoutGroup.Count; i++)
                    {
                        targetLayoutGroup[i].Visible = true;
                        sourceLayoutGroup.Add(targetLayoutGroup[i]);
                    }
                }
            }

            var flattenedLayout = sourceLayoutGroups.SelectMany(x => x).ToList();
            // A leading target run with no shared head is appended at the end: source [A] and
            // target [p,A,n] give [A,n,p].
            if (targetLayoutGroups.Count > 0 && !flattenedLayout.Contains(targetLayoutGroups.First().First()))
            {
                flattenedLayout.AddRange(targetLayoutGroups.First());
            }

            return new GridBandColumnLayout(flattenedLayout);
        }
    }
}
