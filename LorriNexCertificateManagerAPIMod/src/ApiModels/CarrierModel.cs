/*
 * Carrier details with both fields nullable, so callers must tolerate missing values.
 */
namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class CarrierModel
    {
        public string? Email { get; set; }
        public string? ClientUrl { get; set; }
    }
}
