/*
 * Handshake payload of a token, platform, client type and connection identifier; Platform is
 * nullable, so it may be left unset.
 */
using LorriNex.Core.Enums;
using static LorriNex.Core.Enums.CommonEnums;

namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class InitRequest
    {
        public string Token {  get; set; }
        public PlatformType? Platform { get; set; }
        public CertManClientType ClientType { get; set; }
        public string ConnectionId { get; set; }
    }
}
