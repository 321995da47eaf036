namespace Jalterex.Avl.Commands
{
    /// <summary>
    /// The error code a camera reports with an image request; NoError when the image was taken.
    /// </summary>
    public enum CameraImageError : byte
    {
        NoError = 0,
        GetImageSizeFailed,
        CreateImageFailed,
        OpenImageFailed,
        MoveFilePointerFailed,
        WriteImageToCardFailed,
        NoCard,
        GetCardFreeSpaceFailed,
        ImageNotFound,
        MemoryAllocationFailed,
        ListCardFailed,
        FormatCardFailed,
        CodeCheckFailed,
        CardFull,
        ErrorFileRead,
        ErrorFileUpdate,
        UnknownCommand,
        NoCamera,
        CameraBusy,
        Timeout
    }
}
