/*
 * Chain reply shaped like the list reply, except that Data is a plain list of strings.
 */
using LorriNex.LocalCertificate.Enums;
using System.Collections.Generic;

namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class ChainResponse
    {
        public string Status { get; set; }
        public ResponseType ResponseType { get; set; }
        public List<string> Data { get; set; }
    }
}
