/*
 * The button a message box was closed with, as its result.
 */
namespace LorriNex.CertificateManager.Models
{
    public enum MessageBoxResult
    {
        Ok,
        Cancel,
        Yes,
        No
    }
}
