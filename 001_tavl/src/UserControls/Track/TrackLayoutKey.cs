using System;
using System.Globalization;
using Jalterex.DevExpressExtensions.Layout;

namespace tavl.UserControls.Track
{
	/// <summary>
	/// Layout key built from a client id and a track type.
	/// </summary>
	public class TrackLayoutKey : ILayoutKey
	{
		private const string Separator = "_";

		public TrackLayoutKey(int clientId, TrackType trackType)
		{
			ClientId = clientId;
			TrackType = trackType;
		}

		public int ClientId { get; private set; }
		public TrackType TrackType { get; private set; }

		public string Value
		{
			// Client id uses the invariant culture so the text does not depend on locale.
			get { return string.Join(Separator, ClientId.ToString(CultureInfo.InvariantCulture), TrackType); }
		}

		/// <summary>
		/// Accepts only text with two or three "_"-separated parts. The first must be an integer
		/// and the last a TrackType name. With three parts the middle part is not read.
		/// </summary>
		public static bool TryParse(string value, out TrackLayoutKey key)
		{
			key = null;

			var separated = value.Split(new string[] { Separator }, StringSplitOptions.None);
			if (separated.Length != 2 && separated.Length != 3) return false;

			int clientId;
			if (!int.TryParse(separated[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out clientId)) return false;

			TrackType type;
			if (!Enum.TryParse(separated[separated.Length - 1], out type)) return false;

			key = new TrackLayoutKey(clientId, type);
			return true;
		}
	}
}
