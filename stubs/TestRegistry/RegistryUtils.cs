// Stand-in for the TestRegistry helper that LISTE1 reads another program's stored values with.
// It hands on to Microsoft.Win32.Registry (Mono keeps a registry of its own).
using Microsoft.Win32;

namespace TestRegistry
{
    public enum RegistryRootKeys { HKEY_CLASSES_ROOT, HKEY_CURRENT_USER, HKEY_LOCAL_MACHINE, HKEY_USERS }

    public static class RegistryUtils
    {
        public static object ReadValue(RegistryRootKeys root, string keyPath, string name, object defaultValue)
        {
            RegistryKey rootKey = root == RegistryRootKeys.HKEY_CLASSES_ROOT ? Registry.ClassesRoot
                : root == RegistryRootKeys.HKEY_LOCAL_MACHINE ? Registry.LocalMachine
                : root == RegistryRootKeys.HKEY_USERS ? Registry.Users : Registry.CurrentUser;
            using (RegistryKey key = rootKey.OpenSubKey(keyPath))
            {
                return key == null ? defaultValue : key.GetValue(name, defaultValue);
            }
        }
    }
}
