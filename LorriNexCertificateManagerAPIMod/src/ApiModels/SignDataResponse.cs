/*
 * Signing reply with a status and ResponseType; Data is typed object, so its shape is left to
 * whoever fills it.
 */
using LorriNex.LocalCertificate.Enums;
using System.Reflection.Metadata;

namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class SignDataResponse
    {
        public string Status { get; set; }
        public ResponseType ResponseType { get; set; }
        public object Data { get; set; }
    }
}
