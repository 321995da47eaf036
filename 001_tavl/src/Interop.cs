/*
 * Wraps Win32 calls for listing processes, counting GUI resources, opening processes, and setting
 * a window's owner, visibility and z-order. ProcessUtilities.GetProcesses takes a Toolhelp
 * snapshot, fills one ProcessEntry through Process32First and then Process32Next, and closes the
 * handle when enumeration ends. SetWindowParent and ShowWindowAsync catch the missing-entry-point
 * error that Mono's user32 raises and fall back to other behaviour.
 */
using System;
using System.Runtime.InteropServices;
using tavl.Splash;

namespace tavl
{
    internal static class Interop
    {
        /// <summary>
        /// Values for the insertAfterWindow argument of SetWindowPos: 1 sends the window to the
        /// bottom, 0 to the top, -1 into the topmost band and -2 back out of it.
        /// </summary>
        public static readonly IntPtr BottomWindow = new IntPtr(1);
        public static readonly IntPtr NoTopMostWindow = new IntPtr(-2);
        public static readonly IntPtr TopWindow = new IntPtr(0);
        public static readonly IntPtr TopMostWindow = new IntPtr(-1);

        private const int GWL_WNDPROC = -4;
        private const int GWL_HINSTANCE = -6;
        private const int GWL_HWNDPARENT = -8;
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        private const int GWL_USERDATA = -21;
        private const int GWL_ID = -12;

        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateToolhelp32Snapshot(SnapshotFlags flags, Int32 processId);

        [DllImport("Kernel32.dll", EntryPoint = "Process32FirstW", SetLastError = true)]
        public static extern bool Process32First(IntPtr snapshot, ref ProcessEntry entry);

        [DllImport("Kernel32.dll", EntryPoint = "Process32NextW", SetLastError = true)]
        public static extern bool Process32Next(IntPtr snapshot, ref ProcessEntry entry);

        [DllImport("Kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);

        [DllImport("User32.dll", SetLastError = true)]
        public static extern int GetGuiResources(IntPtr handle, GuiResourceType flags);

        [DllImport("Kernel32.dll")]
        public static extern IntPtr OpenProcess(ProcessSecurity desiredAccess, bool inheritHandle, int processId);

        public static bool SetWindowParent(IntPtr window, IntPtr parent)
        {
            try
            {
                // The result is true whether SetWindowLong returns zero or not, so callers get
                // true in every case except an exception other than a missing entry point.
                return SetWindowLong(window, GWL_HWNDPARENT, (int)parent) != 0 || true;
            }
            catch (EntryPointNotFoundException)
            {
                // Mono's user32 has no SetWindowLong: the window keeps no owner.
                return true;
            }
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr handle, int index, int value);

        [DllImport("User32.dll")]
        public static extern bool ShowWindow(IntPtr window, ShowWindowCommands command);

        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsyncNative(IntPtr window, ShowWindowCommands command);

        public static bool ShowWindowAsync(IntPtr window, ShowWindowCommands command)
        {
            try
            {
                return ShowWindowAsyncNative(window, command);
            }
            catch (EntryPointNotFoundException)
            {
                // Mono's user32 has no ShowWindowAsync: the window is shown or hidden through its
                // control, on the thread that owns it.
                var control = System.Windows.Forms.Control.FromHandle(window);
                // A handle that no Windows Forms control in this process owns cannot be reached
                // this way, so the call reports false.
                if (control == null)
                {
                    return false;
                }

                var visible = command != ShowWindowCommands.Hide;
                // Every command except Hide counts as show, and BeginInvoke only queues the change
                // on the owning thread, so true means the change was queued, not applied.
                control.BeginInvoke((Action)(() => control.Visible = visible));
                return true;
            }
        }

        [DllImport("User32.dll")]
        public static extern bool SetWindowPos(IntPtr window, IntPtr insertAfterWindow, int x, int y, int width, int height, ShowWindowPositionFlags flags);
    }

    /// <summary>
    /// Sequential Unicode layout mirrors the native process entry record field for field; the
    /// private Obsolete fields exist only to keep the offsets of the later fields right.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ProcessEntry
    {
        public readonly uint Size;
        [Obsolete]
        private readonly uint Usage;
        public readonly int ProcessId;
        [Obsolete]
        private readonly IntPtr DefaultHeapId;
        [Obsolete]
        private readonly uint ModuleId;
        public uint Threads;
        public uint ParentProcessId;
        public int PriorityClassBase;
        [Obsolete]
        private readonly uint Flags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string ExeFile;

        private ProcessEntry(uint size)
        {
            Size = size;
            Usage = 0;
            ProcessId = 0;
            DefaultHeapId = IntPtr.Zero;
            ModuleId = 0;
            Threads = 0;
            ParentProcessId = 0;
            PriorityClassBase = 0;
            Flags = 0;
            ExeFile = null;
        }

        /// <summary>
        /// Size must hold the marshalled size of the whole structure before the first
        /// Process32First call, which is why entries come from here rather than from
        /// default(ProcessEntry).
        /// </summary>
        public static ProcessEntry Create()
        {
            return new ProcessEntry((uint)Marshal.SizeOf(typeof(ProcessEntry)));
        }
    }

    internal static class ProcessUtilities
    {
        /// <summary>
        /// The snapshot is taken lazily, on the first MoveNext; the finally block closes it when
        /// the loop ends or the enumerator is disposed early, as a break out of foreach does. Each
        /// yield hands out a copy of the struct.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<ProcessEntry> GetProcesses()
        {
            IntPtr snapshot = Interop.CreateToolhelp32Snapshot(SnapshotFlags.SnapProcess, 0);
            ProcessEntry entry = ProcessEntry.Create();

            try
            {
                if (!Interop.Process32First(snapshot, ref entry))
                {
                    // A failed first read throws from the last Win32 error, and the finally still
                    // closes the snapshot.
                    Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                }

                do
                {
                    yield return entry;
                }
                while (Interop.Process32Next(snapshot, ref entry));
            }
            finally
            {
                Interop.CloseHandle(snapshot);
            }
        }
    }
}
