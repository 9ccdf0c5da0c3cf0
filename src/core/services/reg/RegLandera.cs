/*
 * Reads and writes named values under one current-user registry key.
 */
using Microsoft.Win32;

namespace draterex.core.services.reg
{
    /// <summary>
    /// Values under HKCU\Software\Landera.
    /// </summary>
    public static class RegLandera
    {
        const string KeyPath = @"Software\Landera";

        public static void SetValue(object value, string name)
        {
            // CreateSubKey opens the key or creates it, so the first write works on a fresh
            // profile.
            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }

        /// <returns>null when the value is not stored</returns>
        public static object GetValue(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // OpenSubKey gives null when the key is absent, and ?. turns that into a null
                // result.
                return key?.GetValue(name);
            }
        }
    }
}
