/*
 * Signing request pairing a certificate serial number with a digest string.
 */
namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class SignDataRequest
    {
        public string SerialNumber { get; set; }
        public string Digest { get; set; }
    }
}
