/*
 * Checks that the grouped unit tree ticks units by id in every group that holds them, and reads
 * those ticks back. QueryData builds the three tables that Init is fed here: units, groups and the
 * links between groups and units.
 */
using System.Data;
using System.Linq;
using Jalterex.DevExpressExtensions.Controls;
using Xunit;

namespace Tests.DevExpressExtensions
{
    public class GroupedUnitTreeTests
    {
        /// <summary>
        /// Unit 7 belongs to groups 2 and 5, unit 8 only to group 5, and unit 9 to no group, so the
        /// data covers a unit in two groups, in one group and in none.
        /// </summary>
        private static DataSet QueryData()
        {
            var data = new DataSet();
            var objects = data.Tables.Add("object");
            objects.Columns.Add("ObjectId", typeof(int));
            objects.Columns.Add("Number", typeof(string));
            objects.Rows.Add(7, "LKA 007");
            objects.Rows.Add(8, "LKA 008");
            objects.Rows.Add(9, "LKA 009");
            var groups = data.Tables.Add("group");
            groups.Columns.Add("GroupId", typeof(int));
            groups.Columns.Add("Name", typeof(string));
            groups.Rows.Add(2, "Trucks");
            groups.Rows.Add(5, "Vans");
            var groupObjects = data.Tables.Add("groupobject");
            groupObjects.Columns.Add("GroupId", typeof(int));
            groupObjects.Columns.Add("ObjectId", typeof(int));
            groupObjects.Rows.Add(2, 7);
            groupObjects.Rows.Add(5, 7);
            groupObjects.Rows.Add(5, 8);
            return data;
        }

        [Fact]
        public void SelectedUnitsAreTickedInEveryGroupAndReadBack()
        {
            using (var tree = new GroupedUnitTree())
            {
                tree.Init(QueryData());
                tree.SelectedItems = new[] { 7, 9 };

                // Unit 7 is in two groups and is ticked in both; 9 is in the ungrouped group.
                Assert.Equal(new[] { 7, 7, 9 }, tree.SelectedItems.OrderBy(x => x));
            }
        }

        [Fact]
        public void SelectingUnitsWhenTheClientHasNoUnitsTicksNothing()
        {
            using (var tree = new GroupedUnitTree())
            {
                var data = QueryData();
                // Only the unit rows are cleared, so the links still name units 7 and 8. The test
                // shows that links alone do not make a unit tickable.
                data.Tables["object"].Rows.Clear();
                tree.Init(data);
                tree.SelectedItems = new[] { 7 };

                Assert.Empty(tree.SelectedItems);
            }
        }
    }
}
