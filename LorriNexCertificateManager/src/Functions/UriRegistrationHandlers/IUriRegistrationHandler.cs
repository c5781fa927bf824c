/*
 * Checks for, and registers, the program's URI handler, given its folder.
 */
namespace LorriNex.CertificateManager.Functions.UriRegistrationHandlers
{
    public interface IUriRegistrationHandler
    {
        bool IsUriHandlerRegistered();

        bool RegisterUriHandler(string appPath);
    }
}
