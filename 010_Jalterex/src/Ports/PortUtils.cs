using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;
using Jalterex.Logging;

namespace Jalterex.Ports
{
    /// <summary>
    /// A class to enumerate available ports on the local machine
    /// </summary>
    public sealed class PortUtils
    {
        #region Private static fields

        private static ILog _logger = LogManager.GetLogger(typeof(PortUtils));
        /// <summary>
        /// The pattern is unanchored, so any name containing "COM" followed by digits matches; the
        /// comparator relies on every sorted name matching it.
        /// </summary>
        private static readonly Regex portRegex = new Regex(@"COM(?<portNr>\d+)\s*", RegexOptions.CultureInvariant);

        #endregion

        #region Private constructors

        /// <summary>
        /// Private constructor to prevent creation of objects.
        /// </summary>
        private PortUtils()
        {
        }

        #endregion

        #region Public static methods

        /// <summary>
        /// Gets the port names that are available on the local machine.
        /// </summary>
        /// <returns>Array of strings containing the port names.</returns>
        public static string[] GetPortNames()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// Gets a sorted list of available COM ports on the local machine.
        /// </summary>
        /// <returns>Array of strings containing available port names.</returns>
        public static string[] GetComPortNames()
        {
            // Names without a COM number are dropped first, because the comparator would throw on
            // them (Int32.Parse of an empty group).
            string[] ports = Array.FindAll(System.IO.Ports.SerialPort.GetPortNames(), p => portRegex.IsMatch(p));
            Array.Sort(ports, new Comparison<string>(ComPortComparator));
            return ports;
        }

        /// <summary>
        /// A comparator that sorts COM port names as numbers.
        /// </summary>
        /// <param name="portName1">Port name 1</param>
        /// <param name="portName2">Port name 2</param>
        /// <returns>-1 if portName1 occures before portName2, 1 if portName1 occures after portName2, 0 if names are equal.</returns>
        private static int ComPortComparator(string portName1, string portName2)
        {
            // Both names must match portRegex; a non-matching name yields an empty group and
            // Int32.Parse throws FormatException, which aborts the whole sort.
            int port1 = Int32.Parse(portRegex.Match(portName1).Groups["portNr"].Value);
            int port2 = Int32.Parse(portRegex.Match(portName2).Groups["portNr"].Value);
            // Subtraction gives numeric order, e.g. COM2 vs COM10 yields 2 - 10 = -8, so COM2
            // sorts first, unlike ordinal string order.
            return port1 - port2;
        }

        /// <summary>
        /// Enumerates the COM ports of the local computer.
        /// </summary>
        /// <returns>A list of key/value pairs containing the COM port reference and the interface type.</returns>
        public static List<KeyValuePair<string, InterfaceType>> EnumerateCOMPorts()
        {
            // Ports from both device classes go into one list; a port reported by both classes
            // appears twice.
            List<KeyValuePair<string, InterfaceType>> comPorts = new List<KeyValuePair<string, InterfaceType>>();

            // First WDM enumeration :
            Setupapi.EnumerateCOMPorts(comPorts, DeviceClass.COMPORT); // Then USB enumeration :
            // Results of both enumerations are ignored; a failed class just contributes no
            // entries.
            Setupapi.EnumerateCOMPorts(comPorts, DeviceClass.USB_DEVICE);

            // Sort
            comPorts.Sort(new PortComparer());
            // Sorted by COM number; any key without a COM number makes Sort throw
            // InvalidOperationException.
            return comPorts;
        }

        /// <summary>
        /// Enumerates the port names av the local computer without the interface
        /// types that are provided by the <see cref="EnumerateCOMPorts">EnumerateCOMPorts</see>
        /// method.
        /// </summary>
        /// <returns>A list of strings containing the port names.</returns>
        public static List<string> EnumerateCOMPortNames()
        {
            // Same two-pass enumeration as EnumerateCOMPorts but without bus types, so duplicates
            // across classes are kept here too.
            List<string> portNames = new List<string>();

            // First WDM enumeration :
            Setupapi.EnumerateCOMPortNames(portNames, DeviceClass.COMPORT);

            // Then USB enumeration :
            Setupapi.EnumerateCOMPortNames(portNames, DeviceClass.USB_DEVICE);

            // Sort
            portNames.Sort(new PortNameComparer());
            // Sorted numerically through ComPortComparator; names must contain "COM" plus digits.
            return portNames;
        }

        /// <summary>
        /// Gets the port name of the specified device.
        /// </summary>
        /// <param name="deviceId">Device Instance ID of the device.</param>
        /// <param name="classGuid">The GUID of the device class.</param>
        /// <returns>The port name of the COM port of the device. String.Empty if the port was not found.</returns>
        public static string GetPortName(string deviceId, Guid classGuid)
        {
            // Returns String.Empty, never null, when the device or its PortName is not found.
            return Setupapi.GetPortName(deviceId, classGuid);
        }

        #endregion

        #region Private helper classes

        /// <summary>
        /// A port comparator that compares port references inside a key/value pair.
        /// </summary>
        private class PortComparer : IComparer<KeyValuePair<string, InterfaceType>>
        {
            #region IComparer<KeyValuePair<string,InterfaceType>> Members

            /// <summary>
            /// Orders pairs by the COM number in the key only; the interface type plays no part.
            /// </summary>
            public int Compare(KeyValuePair<string, InterfaceType> x, KeyValuePair<string, InterfaceType> y)
            {
                return PortUtils.ComPortComparator(x.Key, y.Key);
            }

            #endregion
        }

        /// <summary>
        /// Adapts ComPortComparator to IComparer for List.Sort.
        /// </summary>
        private class PortNameComparer : IComparer<string>
        {
            #region IComparer<string> Members

            public int Compare(string x, string y)
            {
                return PortUtils.ComPortComparator(x, y);
            }

            #endregion
        }

        #endregion

        #region Win32 API Interface
        /// <summary>
        /// Thin P/Invoke layer over SetupAPI and the registry; every device info set and registry
        /// key opened here must be closed before returning.
        /// </summary>
        private static class Setupapi
        {
            #region Constants

            private const int ERROR_SUCCESS = 0;

            private const uint DIGCF_DEFAULT = 0x00000001;   // only valid with DIGCF_DEVICEINTERFACE
            private const uint DIGCF_PRESENT = 0x00000002;
            private const uint DIGCF_ALLCLASSES = 0x00000004;
            private const uint DIGCF_PROFILE = 0x00000008;
            private const uint DIGCF_DEVICEINTERFACE = 0x00000010;

            private const uint DICS_FLAG_GLOBAL = 0x00000001;         // Global configuration flag
            private const uint DICS_FLAG_CONFIGSPECIFIC = 0x00000002; // Configuration-specific flag
            private const uint DICS_FLAG_CONFIGGENERAL = 0x00000004;  // General flag, has an effect on all configurations

            private const uint DICS_ENABLE = 0x00000001;
            private const uint DICS_DISABLE = 0x00000002;
            private const uint DICS_PROPCHANGE = 0x00000003;
            private const uint DICS_START = 0x00000004;
            private const uint DICS_STOP = 0x00000005;

            private const uint DIREG_DEV = 0x00000001;                  // Registry hive root to HKEY_LOCAL_MACHINE/System/CurrentControlSet/Hardware profile/0000
            private const uint DIREG_DRV = 0x00000002;                  // Registry hive root to HKEY_LOCAL_MACHINE/System/CurrentControlSet/Class/{class guid}

            private const uint DIREG_BOTH = 0x00000004;                 // As specified above

            private const uint SPDRP_LEGACYBUSTYPE = 20;

            private const uint KEY_QUERY_VALUE = 0x0001;
            private const uint KEY_SET_VALUE = 0x0002;

            private const uint REG_NONE = (0);                                  // No value type
            private const uint REG_SZ = (1);                                    // Unicode nul terminated string
            private const uint REG_EXPAND_SZ = (2);                             // Unicode nul terminated string
            private const uint REG_BINARY = (3);                                // Free form binary
            private const uint REG_DWORD = (4);                                 // 32-bit number
            private const uint REG_DWORD_LITTLE_ENDIAN = (4);                   // 32-bit number (same as REG_DWORD)
            private const uint REG_DWORD_BIG_ENDIAN = (5);                      // 32-bit number
            private const uint REG_LINK = (6);                                  // Symbolic Link (unicode)
            private const uint REG_MULTI_SZ = (7);                              // Multiple Unicode strings
            private const uint REG_RESOURCE_LIST = (8);                         // Resource list in the resource map
            private const uint REG_FULL_RESOURCE_DESCRIPTOR = (9);              // Resource list in the hardware description
            private const uint REG_RESOURCE_REQUIREMENTS_LIST = (10);
            private const uint REG_QWORD = (11);                                // 64-bit number
            private const uint REG_QWORD_LITTLE_ENDIAN = (11);                  // 64-bit number (same as REG_QWORD)

            /// <summary>
            /// SetupDiGetClassDevs and SetupDiOpenDevRegKey both report failure with this value
            /// rather than a null handle.
            /// </summary>
            private static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
            #endregion

            #region Structs

            /// <summary>
            /// Layout must match the native SP_DEVINFO_DATA; cbSize must be set to the marshalled
            /// size before any SetupDiEnumDeviceInfo call or the call fails.
            /// </summary>
            private struct SP_DEVINFO_DATA
            {
                public uint cbSize;
                public Guid ClassGuid;
                public uint DevInst;
                public IntPtr Reserved;
            };

            #endregion

            #region Imports

            #region SetupDiGetClassDevs

            /// <summary>
            /// Passing 0 as Enumerator marshals a null pointer, meaning no enumerator filter.
            /// </summary>
            [DllImport("setupapi.dll", SetLastError = true)]
            static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, Int32 Enumerator, IntPtr hwndParent, UInt32 Flags);

            [DllImport("setupapi.dll", SetLastError = true)]
            static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid, [MarshalAs(UnmanagedType.LPTStr)] string Enumerator, IntPtr hwndParent, UInt32 Flags);

            #endregion

            #region SetupDiEnumDeviceInfo

            [DllImport("setupapi.dll", SetLastError = true)]
            static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

            #endregion

            #region SetupDiDestroyDeviceInfoList

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

            #endregion

            #region SetupDiOpenDevRegKey

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern IntPtr SetupDiOpenDevRegKey(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Scope, uint HwProfile, uint KeyType, uint samDesired);

            #endregion

            #region SetupDiGetDeviceRegistryProperty

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property, out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize);
            #endregion

            #region SetupDiGetDeviceInstanceId

            [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern bool SetupDiGetDeviceInstanceId(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, StringBuilder DeviceInstanceId, uint DeviceInstanceIdSize, out uint RequiredSize);

            #endregion

            #region RegQueryValueEx

            [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern int RegQueryValueEx(IntPtr hKey, string lpValueName, uint lpReserved, out uint lpType, StringBuilder lpData, ref uint lpcbData);

            #endregion

            #region RegCloseKey

            [DllImport("advapi32.dll", SetLastError = true)]
            static extern int RegCloseKey(IntPtr hKey);

            #endregion

            #endregion

            #region Internal methods

            /// <summary>
            /// Enumerates the COM ports of the local computer.
            /// </summary>
            /// <param name="comPorts">A list of key/value pairs containing the COM port reference and the interface type.</param>
            /// <param name="deviceClass">The class of devices to enumerate com ports on.</param>
            /// <returns>TRUE if successful, otherwise FALSE.</returns>
            public static bool EnumerateCOMPorts(List<KeyValuePair<string, InterfaceType>> comPorts, DeviceClass deviceClass)
            {
                // Call the native API.
                Guid guid = Guid.Empty;
                switch (deviceClass)
                {
                    case DeviceClass.COMPORT:
                        guid = GUID_DEVINTERFACE_COMPORT;
                        break;
                    case DeviceClass.USB_DEVICE:
                        guid = GUID_DEVINTERFACE_USB_DEVICE;
                        break;
                }
                // DIGCF_DEVICEINTERFACE makes the GUID an interface class GUID; DIGCF_PRESENT
                // limits the set to devices currently attached.
                IntPtr hDevInfoSet = SetupDiGetClassDevs(ref guid, 0, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

                if (hDevInfoSet == INVALID_HANDLE_VALUE)
                {
                    // The device set handle is invalid.
                    return false;
                }

                bool results = true;
                uint i = 0;
                SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
                // cbSize is set once; the same struct is reused for every index, since enumeration
                // overwrites only the other fields.
                devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                // Enumeration stops at the first index for which SetupDiEnumDeviceInfo returns
                // false, normally when the index passes the last device.
                while (results)
                {
                    results = SetupDiEnumDeviceInfo(hDevInfoSet, i, ref devInfoData);
                    if (results)
                    {
                        // Open the device registry key.
                        IntPtr hRegKey = SetupDiOpenDevRegKey(hDevInfoSet, ref devInfoData, DICS_FLAG_GLOBAL, 0, DIREG_DEV, KEY_QUERY_VALUE);

                        if (hRegKey != INVALID_HANDLE_VALUE)
                        {
                            // Length is in bytes and updated in place by RegQueryValueEx; it must
                            // be reset for each query.
                            uint portNameLength = 256;
                            StringBuilder portName = new StringBuilder(256);
                            uint regType = 0;

                            // Get the device port name.
                            if (RegQueryValueEx(hRegKey, "PortName", 0, out regType, portName, ref portNameLength) == ERROR_SUCCESS)
                            {
                                // Only add the port if the type of the value is REG_SZ.
                                if (regType == REG_SZ)
                                {
                                    // Properties to obtain the interface type of the port.
                                    uint propType = 0;
                                    // Buffer length is 0x10 bytes, matching propBuff; it reuses
                                    // the numeric value of DIGCF_DEVICEINTERFACE.
                                    uint propBufLen = DIGCF_DEVICEINTERFACE;
                                    uint reqLen = 0;
                                    byte[] propBuff = new byte[0x10];

                                    // The legacy bus type is a DWORD; only its low byte is read
                                    // below, enough for the InterfaceType range.
                                    bool result = SetupDiGetDeviceRegistryProperty(hDevInfoSet, ref devInfoData, SPDRP_LEGACYBUSTYPE, out propType, propBuff, propBufLen, out reqLen);

                                    // Ports whose bus type is not returned as REG_DWORD are
                                    // skipped entirely; if the call failed but the type is DWORD,
                                    // the entry is tagged InterfaceTypeUndefined (-1).
                                    if (propType == REG_DWORD)
                                        comPorts.Add(new KeyValuePair<string, InterfaceType>(portName.ToString(), (InterfaceType)(result ? (int)propBuff[0] : -1)));
                                }
                            }

                            // Closed on every path once opened, whether or not PortName was read.
                            RegCloseKey(hRegKey);
                        }
                    }

                    i++;
                }

                // The set is released before returning; true is returned even when no port was
                // found.
                SetupDiDestroyDeviceInfoList(hDevInfoSet);

                return true;
            }

            /// <summary>
            /// Enumerates the names of the COM ports of the local computer.
            /// </summary>
            /// <param name="portNames">A string list that will contain the port names.</param>
            /// <param name="deviceClass">The class of devices to enumerate com ports on.</param>
            /// <returns>TRUE if successful, otherwise FALSE.</returns>
            public static bool EnumerateCOMPortNames(List<string> portNames, DeviceClass deviceClass)
            {
                // Call the native API.
                Guid guid = Guid.Empty;
                switch (deviceClass)
                {
                    case DeviceClass.COMPORT:
                        guid = GUID_DEVINTERFACE_COMPORT;
                        break;
                    case DeviceClass.USB_DEVICE:
                        guid = GUID_DEVINTERFACE_USB_DEVICE;
                        break;
                }
                IntPtr hDevInfoSet = SetupDiGetClassDevs(ref guid, 0, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

                if (hDevInfoSet == INVALID_HANDLE_VALUE)
                {
                    // The device set handle is invalid.
                    return false;
                }

                SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
                devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                // Loop ends when SetupDiEnumDeviceInfo fails for index i, which is past the last
                // device.
                for (uint i = 0; SetupDiEnumDeviceInfo(hDevInfoSet, i, ref devInfoData); i++)
                {
                    // Open the device registry key.
                    IntPtr hRegKey = SetupDiOpenDevRegKey(hDevInfoSet, ref devInfoData, DICS_FLAG_GLOBAL, 0, DIREG_DEV, KEY_QUERY_VALUE);

                    if (hRegKey != INVALID_HANDLE_VALUE)
                    {
                        uint portNameLength = 256;
                        StringBuilder portName = new StringBuilder(256);
                        uint regType = 0;

                        // Get the device port name.
                        if (RegQueryValueEx(hRegKey, "PortName", 0, out regType, portName, ref portNameLength) == ERROR_SUCCESS)
                        {
                            // Only add the port name if the type of the value is REG_SZ.
                            if (regType == REG_SZ)
                            {
                                // Only REG_SZ values are kept; other value types under PortName
                                // are ignored.
                                portNames.Add(portName.ToString());
                            }
                        }

                        RegCloseKey(hRegKey);
                    }
                }

                // Device info set freed after enumeration; result is always true once the set was
                // obtained.
                SetupDiDestroyDeviceInfoList(hDevInfoSet);

                return true;
            }

            /// <summary>
            /// Gets the port name of the specified device.
            /// </summary>
            /// <param name="deviceId">Device Instance ID of the device.</param>
            /// <param name="classGuid">The GUID of the device class.</param>
            /// <returns>The port name of the COM port of the device. String.Empty if the port was not found.</returns>
            public static string GetPortName(string deviceId, Guid classGuid)
            {
                // Call the native API.
                IntPtr hDevInfoSet = SetupDiGetClassDevs(ref classGuid, 0, IntPtr.Zero, DIGCF_ALLCLASSES);

                if (hDevInfoSet == INVALID_HANDLE_VALUE)
                {
                    // The device set handle is invalid.
                    return string.Empty;
                }

                SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();
                devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                // Devices are walked in order until one whose instance ID equals deviceId; the
                // comparison is ordinal and case-sensitive.
                for (uint i = 0; SetupDiEnumDeviceInfo(hDevInfoSet, i, ref devInfoData); i++)
                {
                    // Buffer holds 512 characters; an instance ID that does not fit makes the call
                    // fail and the device is skipped.
                    uint bufferLength = 512;
                    StringBuilder resBuff = new StringBuilder((int)bufferLength);
                    uint requiredLength = 0;
                    if (SetupDiGetDeviceInstanceId(hDevInfoSet, ref devInfoData, resBuff, bufferLength, out requiredLength))
                    {
                        string instanceId = resBuff.ToString();
                        if (instanceId.Equals(deviceId))
                        {
                            // Open the device registry key.
                            IntPtr hRegKey = SetupDiOpenDevRegKey(hDevInfoSet, ref devInfoData, DICS_FLAG_GLOBAL, 0, DIREG_DEV, KEY_QUERY_VALUE);

                            if (hRegKey != INVALID_HANDLE_VALUE)
                            {
                                uint portNameLength = 256;
                                StringBuilder portName = new StringBuilder(256);
                                uint regType = 0;

                                // Get the device port name.
                                if (RegQueryValueEx(hRegKey, "PortName", 0, out regType, portName, ref portNameLength) == ERROR_SUCCESS)
                                {
                                    // Only add the port if the type of the value is REG_SZ.
                                    if (regType == REG_SZ)
                                    {
                                        RegCloseKey(hRegKey);
                                        SetupDiDestroyDeviceInfoList(hDevInfoSet);
                                        return portName.ToString();
                                    }
                                }

                                RegCloseKey(hRegKey);
                                SetupDiDestroyDeviceInfoList(hDevInfoSet);

                                // A matching device without a REG_SZ PortName ends the search with
                                // String.Empty.
                                return string.Empty;
                            }
                        }
                    }
                }

                SetupDiDestroyDeviceInfoList(hDevInfoSet);

                return string.Empty;
            }
            #endregion
        }

        #endregion

        #region Constants
        /// <summary>
        /// The device interface GUID for COM ports.
        /// </summary>
        public static readonly Guid GUID_DEVINTERFACE_COMPORT = new Guid("{0x86E0D1E0, 0x8089, 0x11D0, {0x9C, 0xE4, 0x08, 0x00, 0x3E, 0x30, 0x1F, 0x73}}");

        /// <summary>
        /// The device interface GUID for USB devices.
        /// </summary>
        public static readonly Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid("{0xA5DCBF10, 0x6530, 0x11D2, {0x90, 0x1F, 0x00, 0xC0, 0x4F, 0xB9, 0x51, 0xED}}");

        #endregion

        #region Private Enumerations

        /// <summary>
        /// Selects which interface GUID the enumeration helpers pass to SetupAPI; values outside
        /// these leave the GUID empty.
        /// </summary>
        private enum DeviceClass
        {
            COMPORT = 0,
            USB_DEVICE = 1
        }

        #endregion

        #region Public Enumerations

        /// <summary>
        /// The type of interface, returned for legacy ports.
        /// </summary>
        public enum InterfaceType
        {
            /// <summary>
            /// Set explicitly to -1 so that Internal starts at 0, and every later member gains one,
            /// matching the raw bus type byte.
            /// </summary>
            InterfaceTypeUndefined = -1,
            Internal,
            Isa,
            Eisa,
            MicroChannel,
            TurboChannel,
            PCIBus,
            VMEBus,
            NuBus,
            PCMCIABus,
            CBus,
            MPIBus,
            MPSABus,
            ProcessorInternal,
            InternalPowerBus,
            PNPISABus,
            PNPBus,
            MaximumInterfaceType
        }

        #endregion
    }
}
