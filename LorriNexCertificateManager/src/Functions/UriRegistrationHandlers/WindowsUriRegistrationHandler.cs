/*
 * Creates and detects the registry keys under HKEY_CLASSES_ROOT that make Windows open SelsaNia
 * links with SelsaNia.exe in appPath.
 */
using Microsoft.Win32;

namespace LorriNex.CertificateManager.Functions.UriRegistrationHandlers
{
    /// <summary>
    /// Registers the SelsaNia URI scheme under HKEY_CLASSES_ROOT so Windows hands links of that
    /// scheme to the executable in appPath.
    /// </summary>
    public class WindowsUriRegistrationHandler : IUriRegistrationHandler
    {
        public bool IsUriHandlerRegistered()
        {
            using RegistryKey key = Registry.ClassesRoot.OpenSubKey("SelsaNia", false);
            // Only the root key is checked, not its subkeys.
            return key != null;
        }

        public bool RegisterUriHandler(string appPath)
        {
            using (var key = Registry.ClassesRoot.CreateSubKey("SelsaNia", true))
            {
                key.SetValue("", "URL:SelsaNia Protocol");
                // This value marks the key as a URI scheme.
                key.SetValue("URL Protocol", "SelsaNia");

                using var iconKey = key.CreateSubKey("DefaultIcon");
                if (iconKey != null)
                {
                    iconKey.SetValue("", appPath + "\\SelsaNia.exe");

                    using var openKey = key.CreateSubKey("shell\\open\\command");
                    if (openKey != null)
                    {
                        // Windows replaces %1 with the clicked link; the quotes keep paths
                        // containing spaces intact.
                        openKey.SetValue("", "\"" + appPath + "\\SelsaNia.exe\" \"%1\"");
                        return true;
                    }
                }
            }

            // Reached if a subkey could not be created; values already written are kept.
            return false;
        }
    }
}
