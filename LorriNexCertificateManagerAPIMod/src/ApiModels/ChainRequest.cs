/*
 * Chain request naming a connection and the certificate serial it concerns.
 */
namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class ChainRequest
    {
        public string ConnectionId {  get; set; }
        public string Serial {  get; set; }
    }
}
