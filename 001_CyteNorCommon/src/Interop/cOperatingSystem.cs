/*
 * Reports the Windows directory from the windir environment variable and describes the running
 * Windows release. cVersion builds one shared instance that calls GetVersionEx once through
 * P/Invoke. It then derives the platform, version, product name, edition and service pack from the
 * returned structure, and FullName joins them into one cached text. The name and edition read the
 * version field, so the constructor fills the version first.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CyteNor.Common.Interop
{
    public static class cOperatingSystem
    {
        public static string GetWindowsDirectory()
        {
            // Returns null when the variable is not set, as GetEnvironmentVariable does for
            // unknown names.
            return  Environment.GetEnvironmentVariable("windir");
        }

        public class cVersion
        {
            /// <summary>
            /// Sequential layout follows the native OSVERSIONINFOEX, so the marshaller copies the
            /// fields by position.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            private struct OSVERSIONINFOEX
            {
                public int dwOSVersionInfoSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformId;

                /// <summary>
                /// Fixed 128-character text buffer for the service-pack text.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
                public string szCSDVersion;
                public short wServicePackMajor;
                public short wServicePackMinor;
                public short wSuiteMask;
                public byte wProductType;
                public byte wReserved;
            }

            /// <summary>
            /// No CharSet is given, so the default ANSI marshalling applies to the string buffer
            /// and to the entry-point lookup.
            /// </summary>
            [DllImport("kernel32.dll")]
            private static extern int GetVersionEx([MarshalAs(UnmanagedType.Struct)] ref OSVERSIONINFOEX osinfo);

            /// <summary>
            /// Product-type value for workstation systems, compared with wProductType.
            /// </summary>
            private const int VER_NT_WORKSTATION = 1;
            /// <summary>
            /// Bit flags of wSuiteMask; a flag counts as set when masking with it returns the flag
            /// itself.
            /// </summary>
            private const int VER_SUITE_ENTERPRISE = 0x00000002;
            private const int VER_SUITE_BACKOFFICE = 0x00000004;
            private const int VER_SUITE_COMMUNICATIONS = 0x00000008;
            private const int VER_SUITE_TERMINAL = 0x00000010;
            private const int VER_SUITE_SMALLBUSINESS_RESTRICTED = 0x00000020;
            private const int VER_SUITE_EMBEDDEDNT = 0x00000040;
            private const int VER_SUITE_DATACENTER = 0x00000080;
            private const int VER_SUITE_SINGLEUSERTS = 0x00000100;
            private const int VER_SUITE_PERSONAL = 0x00000200;
            private const int VER_SUITE_BLADE = 0x00000400;
            private const int VER_SUITE_EMBEDDED_RESTRICTED = 0x00000800;

            /// <summary>
            /// Shared instance, created on first use of Current.
            /// </summary>
            private static cVersion current;

            private OSVERSIONINFOEX osVersion;
            private PlatformID platform;
            private string fullName;
            private string name;
            private string edition;
            private string sp;
            private Version version;
            private Version spVersion;

            

            public static cVersion Current
            {
                get
                {
                    // The first caller inside the lock creates the instance; every later call
                    // returns that same object.
                    lock (typeof(cVersion))
                    {
                        if (current == null)
                        {
                            current = new cVersion();
                        }

                        return current;
                    }
                }
            }

            public string FullName
            {
                get
                {
                    // Built on first read and then cached. The parts it joins are fixed in the
                    // constructor, so the cached text does not go out of date.
                    if (fullName == null)
                    {
                        fullName = ToString();
                    }

                    return fullName;
                }
            }

            public string ProductName
            {
                get { return name; }
            }

            public string Edition
            {
                get { return edition; }
            }

            public PlatformID Platform
            {
                get { return platform; }
            }

            public string ServicePack
            {
                get { return sp; }
            }

            public Version Version
            {
                get { return version; }
            }

            public Version ServicePackVersion
            {
                get { return spVersion; }
            }

            private cVersion()
            {
                osVersion = new OSVERSIONINFOEX();
                // The size field must be set before the call, because the API reads it to learn
                // which structure it was given.
                osVersion.dwOSVersionInfoSize = Marshal.SizeOf(osVersion);
                GetVersionEx(ref osVersion);

                platform = (PlatformID)osVersion.dwPlatformId;
                // The revision is fixed at 0, so the text always has four parts, e.g. 5.1.2600.0.
                version = new Version(osVersion.dwMajorVersion, osVersion.dwMinorVersion, osVersion.dwBuildNumber, 0);
                // Name and edition both read version, so they must be set after it.
                name = GetWindowsName();
                edition = GetWindowsEdition();

                // The service-pack text and version are set only when the major number is above
                // zero. Otherwise both stay null and ToString leaves them out.
                if (osVersion.wServicePackMajor > 0)
                {
                    sp = osVersion.szCSDVersion;
                    spVersion = new Version(osVersion.wServicePackMajor, osVersion.wServicePackMinor, 0, 0);
                }
                else
                {
                    sp = null;
                    spVersion = null;
                }
            }

            /// <summary>
            /// Picks the name from the platform, then the major, minor and build numbers.
            /// Combinations that match nothing fall back to generic text with the four-part
            /// version; e.g. Win32NT 6.1 build 7601 gives "Windows NT 6.1.7601.0".
            /// </summary>
            private string GetWindowsName()
            {
                switch ((PlatformID)osVersion.dwPlatformId)
                {
                    case PlatformID.Win32Windows:
                        switch (osVersion.dwMinorVersion)
                        {
                            // Minor version 1 is split by build: 2222 gives the SE name, and any
                            // other build gives the plain one.
                            case 1:
                                switch (osVersion.dwBuildNumber)
                                {
                                    case 1998:
                                        return "Windows 98";
                                    case 2222:
                                        return "Windows 98 SE";
                                    default:
                                        return "Windows 98";
                                }
                            case 9:
                                return "Windows ME";
                            default:
                                return "Windows " + version.ToString();
                        }

                    case PlatformID.Win32NT:
                        switch (osVersion.dwMajorVersion)
                        {
                            case 4:
                                return "Windows NT 4.0";
                            case 5:
                                switch (osVersion.dwMinorVersion)
                                {
                                    case 0:
                                        return "Windows 2000";
                                    case 1:
                                        return "Windows XP";
                                    case 2:
                                        return "Windows Server 2003";
                                    default:
                                        return "Windows NT " + version.ToString();
                                }
                            default:
                                return "Windows NT " + version.ToString();
                        }

                    case PlatformID.WinCE:
                        return "Windows CE " + version.ToString();
                }

                return "Windows " + version.ToString();
            }

            /// <summary>
            /// Tests flags in a fixed priority: Blade on 5.2, then Datacenter, then Enterprise,
            /// then the workstation product type, and the first match wins. Version prefixes are
            /// checked as text with StartsWith. A null result means no edition is added to the
            /// name.
            /// </summary>
            private string GetWindowsEdition()
            {
                string ver = version.ToString();

                if ((osVersion.wSuiteMask & VER_SUITE_BLADE) == VER_SUITE_BLADE && ver.StartsWith("5.2"))
                {
                    return "Web Edition";
                }

                // Any version other than 5.0 gives Datacenter Edition.
                if ((osVersion.wSuiteMask & VER_SUITE_DATACENTER) == VER_SUITE_DATACENTER)
                {
                    if (ver.StartsWith("5.0"))
                        return "Datacenter Server";
                    if (ver.StartsWith("5.2"))
                        return "Datacenter Edition";
                    return "Datacenter Edition";
                }

                if ((osVersion.wSuiteMask & VER_SUITE_ENTERPRISE) == VER_SUITE_ENTERPRISE)
                {
                    if (ver.StartsWith("4.0"))
                        return "Enterprise Edition";
                    if (ver.StartsWith("5.0"))
                        return "Advanced Server";
                    if (ver.StartsWith("5.2"))
                        return "Enterprise Edition";
                    return "Enterprise Edition";
                }

                // Example: version 5.1 with the workstation product type and the Personal flag
                // gives Home Edition; without the flag it gives Professional.
                if (osVersion.wProductType == VER_NT_WORKSTATION)
                {
                    if (ver.StartsWith("4.0"))
                        return "Workstation";
                    if (ver.StartsWith("5.0"))
                        return "Professional";
                    if (ver.StartsWith("5.1"))
                    {
                        if ((osVersion.wSuiteMask & VER_SUITE_PERSONAL) == VER_SUITE_PERSONAL)
                            return "Home Edition";
                        else
                            return "Professional";
                    }
                    return "Workstation";
                }

                return null;
            }

            /// <summary>
            /// Joins name, edition and service pack with single spaces and skips null parts, e.g.
            /// "Windows XP Professional" followed by the service-pack text.
            /// </summary>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(name);

                if (edition != null)
                {
                    builder.Append(' ');
                    builder.Append(edition);
                }

                if (sp != null)
                {
                    builder.Append(' ');
                    builder.Append(sp);
                }

                return builder.ToString();
            }
        }
    }
}
