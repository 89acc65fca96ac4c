// Stand-in for UnityEngine.SystemInfo: describes the machine the player runs on.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        private static string s_DeviceUniqueIdentifier;

        // 40 hex digits, the same on every run on this machine.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_DeviceUniqueIdentifier == null)
                {
                    string seed = Environment.MachineName;
                    try
                    {
                        if (File.Exists("/etc/machine-id"))
                            seed = File.ReadAllText("/etc/machine-id").Trim();
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                    byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(seed));
                    s_DeviceUniqueIdentifier = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return s_DeviceUniqueIdentifier;
            }
        }

        /// <summary>
        /// Always "PC" in this stub, whatever the machine; Unity reports the device's model.
        /// </summary>
        public static string deviceModel { get { return "PC"; } }

        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }

        // A desktop has no battery reading.
        public static float batteryLevel { get { return -1f; } }
    }
}
