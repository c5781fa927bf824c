/*
 * Checks a Refit client interface against a fake handler that records each request. Each of the
 * four calls posts a model and must go out as a POST to its own route, with the model serialized
 * using camelCase names. Each call must also parse the canned answer as a successful result.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LorriNex.CertificateManager.APIModels.ApiInterfaces;
using LorriNex.CertificateManager.APIModels.ApiModels;
using Newtonsoft.Json.Linq;
using Refit;
using Xunit;

namespace LorriNex.Tests
{
    public class CertManApiTests
    {
        /// <summary>
        /// Records each request and answers a successful ResultModel.
        /// </summary>
        private class RecordingHandler : HttpMessageHandler
        {
            public List<(HttpMethod Method, string Path, JObject Body)> Requests { get; } = new();

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Each body is parsed as JSON, so a call that sent no JSON body would fail the
                // test at this point.
                Requests.Add((request.Method, request.RequestUri.AbsolutePath, JObject.Parse(await request.Content.ReadAsStringAsync())));
                return new HttpResponseMessage
                {
                    Content = new StringContent("{\"result\":true,\"message\":\"stored\"}", Encoding.UTF8, "application/json")
                };
            }
        }

        [Fact]
        public async Task EachCallPostsItsModelToItsRoute()
        {
            var handler = new RecordingHandler();
            // The base address has no path, so each recorded path is exactly the route defined by
            // the interface.
            var api = RestService.For<ILorriNexCertManApi>(new HttpClient(handler) { BaseAddress = new Uri("http://localhost") });

            var results = new[]
            {
                await api.CertManConnected(new InitRequest { ConnectionId = "connected" }),
                await api.SendCertList(new CertListResponse { Status = "list" }),
                await api.SendCertChain(new ChainResponse { Status = "chain" }),
                await api.SendSignedData(new SignDataResponse { Status = "signed" })
            };

            // Every call receives the same canned body, so each result must read true with the
            // message "stored".
            Assert.All(results, r => Assert.True(r.Result && r.Message == "stored"));
            Assert.All(handler.Requests, r => Assert.Equal(HttpMethod.Post, r.Method));
            Assert.Equal(
                new[] { "/API/CertMan/Connected", "/API/CertMan/CertList", "/API/CertMan/CertChain", "/API/CertMan/SignedData" },
                handler.Requests.ConvertAll(r => r.Path));
            // The ?? takes connectionId when it is present and status otherwise, so one check
            // covers both model shapes.
            Assert.Equal(
                new[] { "connected", "list", "chain", "signed" },
                handler.Requests.ConvertAll(r => (string)(r.Body["connectionId"] ?? r.Body["status"])));
        }
    }
}
