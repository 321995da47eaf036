using System;

namespace tavl.Splash
{
    /// <summary>
    /// nCmdShow values of ShowWindow / ShowWindowAsync.
    /// </summary>
    public enum ShowWindowCommands
    {
        Hide = 0,
        ShowNormalNoActivate = 4
    }

    /// <summary>
    /// uFlags of SetWindowPos.
    /// </summary>
    [Flags]
    public enum ShowWindowPositionFlags : uint
    {
        NoActivate = 0x0010,
        AsyncWindowPosition = 0x4000
    }

    /// <summary>
    /// dwFlags of CreateToolhelp32Snapshot.
    /// </summary>
    [Flags]
    public enum SnapshotFlags : uint
    {
        SnapProcess = 0x00000002
    }

    /// <summary>
    /// uiFlags of GetGuiResources.
    /// </summary>
    public enum GuiResourceType : uint
    {
        GdiObjects = 0,
        UserObjects = 1
    }

    /// <summary>
    /// dwDesiredAccess of OpenProcess.
    /// </summary>
    [Flags]
    public enum ProcessSecurity : uint
    {
        QueryInformation = 0x0400
    }
}
