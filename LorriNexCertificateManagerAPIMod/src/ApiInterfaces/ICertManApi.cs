/*
 * Declares three asynchronous certificate operations, each taking its own request model and
 * reporting the outcome through a ResultModel's boolean Result and Message.
 */
using Microsoft.AspNetCore.Mvc;
using LorriNex.CertificateManager.APIModels.ApiModels;
using System.Threading.Tasks;

namespace LorriNex.CertificateManager.APIModels.ApiInterfaces
{
    public interface ICertManApi
    {
        Task<ResultModel> GetCertList(CertListRequest request);
        Task<ResultModel> GetCertChain(ChainRequest request);
        Task<ResultModel> SignData(SignDataRequest request);
    }
}
