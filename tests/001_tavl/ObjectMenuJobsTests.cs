using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using tavl;
using tavl.UserControls;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>Jobs of the object list and its object menu in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
    [Collection(MainWindow.Name)]
    public class ObjectMenuJobsTests
    {
        readonly MainWindow _window;

        public ObjectMenuJobsTests(MainWindow window)
        {
            _window = window;
        }

        static FrmObjects Objects(Form form)
        {
            return (FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
        }

        // Job 7: the pushpins the object list sends the map carry each object's values in their
        // labels (its time and speed), placeholders filled.
        [Fact]
        public void Job7_PushpinLabelsSentToTheMapCarryTheObjectsValues()
        {
            string label = null, time = null;
            var errors = _window.Run(form =>
            {
                var row = Objects(form).ObjectsBindingSource.Cast<DataRowView>().Single(r => (string)r["Number"] == "VAN-2");
                var at = (DateTime)row["DateTime"];
                time = at.ToShortDateString() + " " + at.ToString("HH:mm:ss") + " " + row["Speed"] + " kmph";
                var frame = MainWindow.Frame(tavl.Mapping.MapsManager.Default.GetActiveMap().MapControl);
                Func<string> sent = () => frame.Scripts.LastOrDefault(x => x.StartsWith("AddPushpin(") && x.Contains("'VAN-2'"));
                MainWindow.Pump(() => sent() != null);
                label = sent();
            });

            Assert.Empty(errors);
            Assert.Contains(time, label);
            Assert.DoesNotContain("{", label);
        }
    }
}
