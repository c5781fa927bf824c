/*
 * Refit client contract: Refit generates an implementation in which each method POSTs its argument
 * as the request body to the fixed relative path shown and deserializes the reply into a
 * ResultModel.
 */
using LorriNex.CertificateManager.APIModels.ApiModels;
using Refit;
using System.Threading.Tasks;

namespace LorriNex.CertificateManager.APIModels.ApiInterfaces
{
    public interface ILorriNexCertManApi
    {
        [Post("/API/CertMan/Connected")]
        Task<ResultModel> CertManConnected(InitRequest request);

        [Post("/API/CertMan/CertList")]
        Task<ResultModel> SendCertList(CertListResponse list);

        [Post("/API/CertMan/CertChain")]
        Task<ResultModel> SendCertChain(ChainResponse chain);

        [Post("/API/CertMan/SignedData")]
        Task<ResultModel> SendSignedData(SignDataResponse data);
    }
}
