using DevExpress.XtraGrid.Views.Base;
using Jalterex.Mapping;
using tavl.Mapping;
using tavl.Warnings;

namespace tavl
{
    // What the track window asks of the main window.
    partial class MainForm
    {
        /// <summary>
        /// The map window the user works in now.
        /// </summary>
        public IInterMap ActiveMap
        {
            get { return MapsManager.Default.GetActiveMap(); }
        }

        /// <summary>
        /// The grid whose rows the main window works on, set by a docked window when it is shown.
        /// </summary>
        public BaseView RegionDataSource { get; private set; }

        public void SetRegionDataSource(BaseView view)
        {
            RegionDataSource = view;
        }

        /// <summary>
        /// Display settings of the main window kept for the session.
        /// </summary>
        public MainFormSettings Settings { get; } = new MainFormSettings();

        /// <summary>
        /// The warning balloon; the track window lets it show again when it closes.
        /// </summary>
        public WarningBalloon BalloonWindow
        {
            get { return WarningBalloon.Instance; }
        }
    }

    public sealed class MainFormSettings
    {
        public SettingsSection Section { get; } = new SettingsSection();
    }

    /// <summary>
    /// Whether the areas drawn around vehicles show their labels and names.
    /// </summary>
    public sealed class SettingsSection
    {
        public bool ShowVehicleAreaLabels { get; set; } = true;
        public bool ShowVehicleAreaNames { get; set; } = true;
    }
}
