/*
 * Request model holding just a connection identifier, with no other input.
 */
namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class CertListRequest
    {
        public string ConnectionId {  get; set; }
    }
}
