using System.Drawing;

namespace Telleza.Common.Track
{
	public static class TrackData
	{
		public static double LtX = 0;
		public static double LtY = 0;
		public static double RbX = 0;
		public static double RbY = 0;
		
		public static bool GeoSwitched = false;
		public static int StatusId = 0;
		public static double GeoBorder = 0;
		public static bool GeoSelectFromMap = false;
		
		public static short GeoSwitchedOn = 0;
		public static bool ActiveTrackWindow = false;

		static TrackData()
		{
			UserName = "";
			ClientCode = "";
			SelectedObject = "";
			ClientName = "";
			ClientId = -1;
		}

		public static string UserName { get; set; }

		public static int Role = 2;//default agent

		public static int ClientId { get; set; }

		public static string ClientName { get; set; }

		public static string SelectedObject { get; set; }

		public static string ClientCode { get; set; }
			
		public static bool MapUseMap = true;

		public static int RefreshRate;

		public static int SelectedClient;

		public static int SelectedObjectGroupId { get; set; }

		/// <summary>
		/// The rows of the track (all of it, its stops, its zone borders) that are drawn;
		/// SetTrackState sets those of the whole track.
		/// </summary>
		public static readonly TracksState AllTracksState = new TracksState();
		public static readonly TracksState StopsTracksState = new TracksState();
		public static readonly TracksState BorderTracksState = new TracksState();

		public static void SetTrackState(int firstRow, int lastRow, bool shown)
		{
			AllTracksState.FirstRow = firstRow;
			AllTracksState.LastRow = lastRow;
			AllTracksState.Shown = shown;
		}

		public sealed class TracksState
		{
			public int FirstRow = -1;
			public int LastRow = -1;
			public bool Shown;

			public void ResetParams()
			{
				FirstRow = -1;
				LastRow = -1;
				Shown = false;
			}
		}

		/// <summary>
		/// The object's icon as the track draws it: a copy, so the map can draw it on another
		/// thread while the object list keeps its own.
		/// </summary>
		public static Image ImageForTrack(Image image)
		{
			return image == null ? null : new Bitmap(image);
		}

		/// <summary>
		/// The role ids the user editor offers: SystemAdmin is the power user, Admin the system
		/// admin, Inactive the disabled user.
		/// </summary>
		public static class UserRoleId
		{
			public const int Admin = UserRoles.SystemAdmin;
			public const int SystemAdmin = UserRoles.PowerUser;
			public const int User = UserRoles.User;
			public const int Inactive = UserRoles.DisabledUser;
		}

		/// <summary>
		/// Positive ids are real groups. Zero and negative ids map to special group codes that
		/// depend on admin rights and role.
		/// </summary>
		public static int InterprettedGroupId
		{
			get
			{
				if (SelectedObjectGroupId > 0)
				{
					// Actual group
					return SelectedObjectGroupId;
				}

				var rights = UserRights.GetInstance();
				// When grouping is disabled, every user is treated as an admin here.
				var isAdmin = !rights.GroupingEnabled() || ClientContext.Default.User.IsAdmin();

				// Special groups
				switch (SelectedObjectGroupId)
				{
					case -1:
						return isAdmin ? -4 : -3;

					case -2:
						return isAdmin ? -2
							: rights.Role == UserRoles.PowerUser ? -2 : 0;

					default:
						return isAdmin ? -4 : 0;
				}
			}
		}
	}
}
