namespace tavl
{
    /// <summary>
    /// Long-running operations of the main window; each one started shows the shared wait splash
    /// until it is stopped (see <see cref="OperationsExtensions"/>).
    /// </summary>
    public enum Operations
    {
        GeneratingTrack,
        ReceivingTrackData,
        RenderingTrackGraphic,
        ReceivingObjectData,
        RenderingObject,
        ReceivingEventData,
        ReceivingZoneData,
        RenderingZones,
        ReceivingIButtonData,
        ReceivingRfidData,
        SearchingRoute,
        DrawingRoute,
        SearchingAddress,
        ObjectExport,
        ZonesImport,
        ZonesExport,
        SavingData,
        LoadingCameraImages,
        LoadingTrackForm,
        CalculatingTrack,
        CalculatingTrackGraph,
        WritingObjectStatus,
        ObjectTrackMapOperation,
        ZoomingMap,
        Succeeded,
        Failed
    }
}
