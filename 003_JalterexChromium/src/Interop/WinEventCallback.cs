/*
 * Signature for a Win32 WinEvent hook callback, receiving the event type and source window.
 */
using System;

namespace Jalterex.Chromium.Interop
{
    internal delegate void WinEventCallback(IntPtr eventHook, EventType type, IntPtr window, int objectId, int child, uint threadId, uint time);
}
