/*
 * Common outcome of calls: a boolean Result plus a free-text Message.
 */
namespace LorriNex.CertificateManager.APIModels.ApiModels
{
    public class ResultModel
    {
        public bool Result {  get; set; }
        public string Message { get; set; }
    }
}
