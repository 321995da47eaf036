/*
 * Bit flags for the Win32 SetWindowPos call, combined with | because of [Flags].
 */
using System;

namespace Jalterex.Chromium.Interop
{
    [Flags]
    internal enum SetWindowPosFlags : uint
    {
        AsyncWindowPosition = 0x4000,
        DeferErase = 0x2000,
        DrawFrame = 0x20,
        /// <summary>
        /// Shares bit 0x20 with DrawFrame, so both names set the same flag.
        /// </summary>
        FrameChanged = 0x20,
        HideWindow = 0x0080,
        NoActivate = 0x0010,
        NoCopyBits = 0x0100,
        NoMove = 0x0002,
        NoOwnerZOrder = 0x200,
        NoRedraw = 0x0008,
        /// <summary>
        /// Shares bit 0x200 with NoOwnerZOrder.
        /// </summary>
        NoReposition = 0x200,
        NoSendChanging = 0x0400,
        NoSize = 0x0001,
        NoZOrder = 0x0004,
        ShowWindow = 0x0040
    }
}
