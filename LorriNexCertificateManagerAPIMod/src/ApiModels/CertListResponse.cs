/*
 * Certificate list reply with a status string, a ResponseType and the certificates as CertReturn
 * entries; Data stays null unless it is assigned.
 */
using LorriNex.LocalCertificate.CertStuff;
using LorriNex.LocalCertificate.Enums;
using System.Collections.Generic;

namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class CertListResponse
    {
        public string Status { get; set; }
        public ResponseType ResponseType { get; set; }
        public List<CertReturn> Data { get; set; }
    }
}
