namespace Telleza.Common
{
	/// <summary>
	/// Stored as a byte. Failed is 255, the top of the range, away from the in-progress values.
	/// </summary>
	public enum CameraImageStatus : byte
	{
		/// <summary>
		/// No pending actions exist on the image.
		/// </summary>
		Ok = 0,
		/// <summary>
		/// New image action request. This status means that the image pull service needs to start the process of pulling the image from the image source.
		/// </summary>
		Pending = 1,
		/// <summary>
		/// The pulling of the image failed.
		/// </summary>
		Failed = 255,

		// Names the callers use for these values (new values numbered on from the last).
		Available = Ok,
		Image = Ok,
		Error = Failed,
	}
}
