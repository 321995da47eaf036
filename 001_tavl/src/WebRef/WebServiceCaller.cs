namespace tavl.WebRef {
    
    /// <summary>
    /// Names of the camera image columns in the track tables that the service returns.
    /// </summary>
    internal static class WebServiceCaller {
        
        /// <summary>
        /// The column the client shows, named as the track formatter names it.
        /// </summary>
        internal const string _cameraImageColumnName = Telleza.Common.CommonConstants.Track.CameraImageColumnName;
        
        /// <summary>
        /// The server's column with the id of the camera image taken at a record.
        /// </summary>
        internal const string _cameraDataColumnName = "CameraImageId";
    }
}
