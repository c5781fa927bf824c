using System;

namespace LorriNex.LocalCertificate.CertStuff
{
    /// <summary>
    /// What the web page is told of one certificate on the key.
    /// </summary>
    public class CertReturn
    {
        public string SerialNumber { get; set; }
        public string Subject { get; set; }
        public string Issuer { get; set; }
        public DateTime NotAfter { get; set; }
    }
}
