/*
 * Shows the control an IInterMap supplies inside a form, docked to fill it, and takes the map's
 * icon and name. The map is told through its Shown method once the form first appears, via the
 * handler wired in the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalterex.Logging;

namespace Jalterex.Mapping
{
	public sealed partial class MapForm : DevExpress.XtraEditors.XtraForm
	{
		#region Variables

		private readonly IInterMap _map;

		#endregion

		#region Constructors

		public MapForm(IInterMap iMap)
		{
			InitializeComponent();

			_map = iMap;

            // The title is set again from the same Name in OnLoad.
            Text = iMap.Name;

			// A map with no control still gets a form, only an empty one.
			if (iMap.MapControl != null)
			{
				iMap.MapControl.Dock = DockStyle.Fill;
				iMap.MapControl.Enabled = true;
				iMap.MapControl.Location = new Point(0, 0);
				Controls.Add(iMap.MapControl);

			}

			if (iMap.MapIcon != null)
			{
				Icon = iMap.MapIcon;
			}
		}

        protected override void OnLoad(EventArgs e)
        {
            Text = IMap.Name;
            base.OnLoad(e);
        }

		#endregion

		#region Public Properties

		public IInterMap IMap
		{
			get { return _map; }
		}

		#endregion

		#region Private Methods

		private void OnFormShown(object sender, EventArgs e)
		{
			IMap.Shown();
		}

		#endregion
	}
}
