/*
 * Adds, changes and deletes a warning policy in its explorer, running inside the shared main
 * window. After each save it reads the policies back from the server, so the checks see stored
 * rows rather than the window's copy.
 */
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using tavl.Warnings;
using Xunit;
using static Tests.Zones.GeofencingAndWarningJobsTests;

namespace Tests.Warnings
{
    /// <summary>
    /// Warning policies in their window, opened from the shared main window as its ribbon
    /// item opens it.
    /// </summary>
    [Collection(MainWindow.Name)]
    public class WarningPolicyTests
    {
        /// <summary>
        /// The main window fixture is shared by every test class in the MainWindow.Name collection
        /// and handed in by xUnit through the constructor.
        /// </summary>
        readonly MainWindow _window;

        public WarningPolicyTests(MainWindow window)
        {
            _window = window;
        }

        [Fact]
        public async Task PolicyIsAddedChangedAndDeleted()
        {
            await Task.CompletedTask;
            // Run executes the body against the main window and returns the errors it collected,
            // which must be none.
            Assert.Empty(_window.Run(main =>
            {
                Call(main, "ShowWarningPolicies");
                var explorer = Opened<WarningPolicyExplorer>();
                Click(explorer, "bindingNavigatorAddNewItem");
                Type(Field<TextBox>(explorer, "nameTextBox"), "Twice");
                var retry = Field<NumericUpDown>(explorer, "retryNumericUpDown");
                // Setting Value alone does not reach the bound row before the control validates,
                // so WriteValue pushes it into the data source ahead of the save.
                retry.Value = 2;
                retry.DataBindings[0].WriteValue();
                Click(explorer, "saveToolStripButton");
                // The server already holds one policy, Once, and now Twice as well.
                Assert.Equal(new[] { "Once", "Twice" }, ServerNames<WarningPolicyDataSource>("WARNINGPOLICY"));

                retry.Value = 3;
                retry.DataBindings[0].WriteValue();
                Click(explorer, "saveToolStripButton");
                // Read by the Retry column, in the same order as the names: Once keeps 1 and Twice
                // now holds 3.
                Assert.Equal(new[] { "1", "3" }, ServerNames<WarningPolicyDataSource>("WARNINGPOLICY", "Retry"));
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(new[] { "Once" }, ServerNames<WarningPolicyDataSource>("WARNINGPOLICY"));
                // The explorer is disposed, so a later lookup of the open WarningPolicyExplorer
                // finds only one.
                explorer.Dispose();
            }));
        }
    }
}
