/*
 * Declares a token endpoint that takes a CarrierModel and answers with an MVC action result.
 */
using Microsoft.AspNetCore.Mvc;
using LorriNex.CertificateManager.APIModels.ApiModels;
using System.Threading.Tasks;

namespace LorriNex.CertificateManager.APIModels.ApiInterfaces
{
    public interface ITokenApi
    {
        Task<IActionResult> GetToken(CarrierModel model);
    }
}
