/*
 * Pairs Init, which yields an InitRequest, with three void send methods that take the list, chain
 * and signing response models.
 */
using Microsoft.AspNetCore.Mvc;
using LorriNex.Core.Enums;
using LorriNex.CertificateManager.APIModels.ApiModels;

namespace LorriNex.CertificateManager.APIModels.ApiInterfaces
{
    public interface ICertManHub
    {
        InitRequest Init();
        void SendCerts(CertListResponse response);
        void SendChain(ChainResponse response);
        void SendDigest(SignDataResponse response);
    }
}
