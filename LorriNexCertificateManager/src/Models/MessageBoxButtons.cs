/*
 * Button sets a message box can offer, from one to three.
 */
namespace LorriNex.CertificateManager.Models
{
    public enum MessageBoxButtons
    {
        Ok,
        Cancel,
        YesNo,
        YesNoCancel,
        YesCancel,
        OkCancel
    }
}
