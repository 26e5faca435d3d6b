using System;

namespace DropOff_EDI_Connect.util
{
    /// <summary>
    /// Operating system and runtime facts, as Environment reports them.
    /// </summary>
    public static class OSVersionInfo
    {
        public static string Name => Environment.OSVersion.VersionString;
        public static string Edition => Environment.OSVersion.ServicePack;
        public static int OSBits => Environment.Is64BitOperatingSystem ? 64 : 32;
        public static string FrameworkString => ".NET Framework " + Environment.Version;
    }
}
