/*
 * Gathers fixed identifiers for the application's dock panels, plus a registry path string for
 * layout data. Each Guid is parsed once from a constant string, so every run yields the same
 * values and anything keyed by them can be matched again across runs; changing a string loses that
 * match.
 */
using System;

namespace tavl
{
	/// <summary> This class provides tavl panels' identification </summary>
	public static class Panels
	{
		/// <summary>
		/// Path text only, with escaped backslashes; no registry hive is part of the string.
		/// </summary>
		public const string LayoutRegistryKey = "Software\\Teltonika\\Tavl\\4\\Layout";

		/// <summary>
		/// The ids share their first, second, third and fifth groups and differ in the fourth,
		/// which must stay unique; a new panel needs a new, unused value there.
		/// </summary>
		public static readonly Guid ObjectsDockPanelId = new Guid("B6A80A7E-2449-48E5-0001-000000000000");
		public static readonly Guid EventsDockPanelId = new Guid("B6A80A7E-2449-48E5-0002-000000000000");
		public static readonly Guid GraphsDockPanelId = new Guid("B6A80A7E-2449-48E5-0003-000000000000");
		public static readonly Guid NewEventsDockPanelId = new Guid("B6A80A7E-2449-48E5-0004-000000000000");
		public static readonly Guid WarningConsoleDockPanelId = new Guid("B6A80A7E-2449-48E5-0005-000000000000");
		public static readonly Guid SmsMailBoxDockPanelId = new Guid("B6A80A7E-2449-48E5-0006-000000000000");
		public static readonly Guid GarminMailBoxDockPanelId = new Guid("B6A80A7E-2449-48E5-0007-000000000000");
		public static readonly Guid LookUpAddressDockPanelId = new Guid("B6A80A7E-2449-48E5-0008-000000000000");
		public static readonly Guid RouteDockPanelId = new Guid("B6A80A7E-2449-48E5-0009-000000000000");
		public static readonly Guid IButtonDockPanelId = new Guid("B6A80A7E-2449-48E5-000A-000000000000");
		public static readonly Guid DetailsDockPanelId = new Guid("B6A80A7E-2449-48E5-000B-000000000000");
		public static readonly Guid TrackDockPanelId = new Guid("B6A80A7E-2449-48E5-000C-000000000000");
		public static readonly Guid MaintenanceServiceDockPanelId = new Guid("B6A80A7E-2449-48E5-000D-000000000000");
	}
}
