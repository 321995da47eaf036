/*
 * Carries a map click: the geographic position plus the WinForms mouse data and whether Shift and
 * Control were held.
 */
using System.Globalization;
using System.Windows.Forms;

namespace Jalterex.Mapping
{
	public class MapClickEventArgs : MouseEventArgs
	{
		private double dLongitude;
		private double dLatitude;
		private bool bShiftHold;
		private bool bControlHold;
		private object tag;

		/// <summary>
		/// Builds a synthetic left single click at pixel (0,0) with no wheel delta and no
		/// modifiers, for cases that have only a coordinate.
		/// </summary>
		public MapClickEventArgs(double longitude, double latitude)
			: base(MouseButtons.Left, 1, 0, 0, 0)
		{
			dLongitude = longitude;
			dLatitude = latitude;

			bShiftHold = bControlHold = false;
		}

		/// <summary>
		/// Copies button, click count, pixel position and wheel delta from the original mouse
		/// event.
		/// </summary>
		public MapClickEventArgs(double longitude, double latitude, MouseEventArgs mea, bool bShiftHold, bool bControlHold)
			: base(mea.Button, mea.Clicks, mea.X, mea.Y, mea.Delta)
		{
			dLongitude = longitude;
			dLatitude = latitude;

			this.bShiftHold = bShiftHold;
			this.bControlHold = bControlHold;
		}

		public double Longitude
		{
			get { return dLongitude; }
			set { dLongitude = value; }
		}

		public double Latitude
		{
			get { return dLatitude; }
			set { dLatitude = value; }
		}

		public bool ShiftHold
		{
			get { return bShiftHold; }
		}

		public bool ControlHold
		{
			get { return bControlHold; }
		}

		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Uses the current culture, so decimal separators in the coordinates depend on the user's
		/// locale.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture,
			                     "[MapClickEventArgs, X={0}, Y={1}, Longitude={2}, Latitude={3}, ShiftHold={4}, ControlHold={5}]",
			                     X, Y, Longitude, Latitude, ShiftHold, ControlHold);
		}
	}
}
