using Microsoft.Win32;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// Reads and writes the values the installer leaves in the registry (install and data
    /// folders, Python's install path). A missing key or value reads as "".
    /// </summary>
    public static class RegistryUtils
    {
        public static string ReadUserRegistry(string subKey, string name)
        {
            return Read(Registry.CurrentUser, subKey, name);
        }

        public static void WriteUserRegistry(string subKey, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }

        public static string ReadLocalMRegistry(string subKey, string name)
        {
            return Read(Registry.LocalMachine, subKey, name);
        }

        /// <summary>Reads from the 64-bit view of HKEY_LOCAL_MACHINE.</summary>
        public static string Getx64KeyValue(string keyPath, string valueName)
        {
            using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                return Read(root, keyPath, valueName);
            }
        }

        private static string Read(RegistryKey root, string subKey, string name)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }
    }
}
