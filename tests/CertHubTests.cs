/*
 * Integration tests that drive the hub through the fixture's shared connection. The hub answers
 * with JSON strings sent to named client methods, so Ask subscribes to the reply, invokes the hub
 * method, and parses the first reply that arrives within ten seconds. The tests cover the
 * connection status, the certificate list, the chain and signing, and for the chain and signing
 * they also check the reply to an unknown serial.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using LorriNex.CertificateManager.Functions;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static LorriNex.Core.Enums.CommonEnums;

namespace LorriNex.Tests
{
    public class CertHubTests : IClassFixture<CertHubFixture>
    {
        private readonly CertHubFixture fixture;

        public CertHubTests(CertHubFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The handler is registered before the invoke so that a quick reply isn't missed;
        /// TrySetResult ignores any later replies, and disposing the subscription removes the
        /// handler.
        /// </summary>
        private async Task<JObject> Ask(string reply, string method, params object[] args)
        {
            var answer = new TaskCompletionSource<string>();
            using (fixture.Connection.On<string>(reply, message => answer.TrySetResult(message)))
            {
                await fixture.Connection.InvokeCoreAsync(method, args);
                // WaitAsync throws a TimeoutException after ten seconds with no reply, so the test
                // fails instead of hanging.
                return JObject.Parse(await answer.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            }
        }

        private static async Task WaitForStatus(ConnectionTypes status)
        {
            // Polls every 50 ms for up to 200 tries, about ten seconds in all, because the server
            // handles a disconnect asynchronously after StopAsync returns.
            for (int i = 0; i < 200 && ConsoleInteractionHelper.Status != status; i++)
            {
                await Task.Delay(50);
            }
            Assert.Equal(status, ConsoleInteractionHelper.Status);
        }

        [Fact]
        public async Task ConnectAndDisconnectSetTheStatus()
        {
            await using var connection = new HubConnectionBuilder().WithUrl(fixture.HubUrl).Build();
            await connection.StartAsync();
            await connection.StopAsync();
            await WaitForStatus(ConnectionTypes.Disconnected);

            await connection.StartAsync();
            // A call is served only after OnConnectedAsync has run.
            await connection.InvokeAsync("GetChain", "00");
            Assert.Equal(ConnectionTypes.Connected, ConsoleInteractionHelper.Status);
        }

        [Fact]
        public async Task GetListSendsTheStoreCertificate()
        {
            var answer = await Ask("SendCerts", "GetList");

            Assert.Equal("OK", (string)answer["status"]);
            // The type field is 0 for a list reply, 1 for a chain and 2 for a signature, as the
            // three tests assert.
            Assert.Equal(0, (int)answer["type"]);
            var cert = answer["result"].Single(c => (string)c["SerialNumber"] == fixture.Certificate.SerialNumber);
            Assert.Equal(fixture.Certificate.Subject, (string)cert["Subject"]);
        }

        [Fact]
        public async Task GetChainStartsWithTheCertificateAndIsEmptyForAnUnknownSerial()
        {
            // A lowercase serial must still match, and element 0 of the chain must be the
            // certificate itself.
            var answer = await Ask("SendChain", "GetChain", fixture.Certificate.SerialNumber.ToLowerInvariant());
            var unknown = await Ask("SendChain", "GetChain", "00");

            Assert.Equal(1, (int)answer["type"]);
            Assert.Equal(Convert.ToBase64String(fixture.Certificate.RawData), (string)answer["result"][0]);
            Assert.Empty(unknown["result"]);
        }

        [Fact]
        public async Task SignDataSignsTheDigestAndAnswersNullForAnUnknownSerial()
        {
            // Verification below treats this digest as the hash, so the hub must sign it without
            // hashing it again.
            byte[] digest = SHA256.HashData(new byte[] { 1, 2, 3 });
            string Request(string serial) =>
                JsonConvert.SerializeObject(new { SerialNumber = serial, Digest = Convert.ToBase64String(digest) });

            var answer = await Ask("SendDigest", "SignData", Request(fixture.Certificate.SerialNumber));
            var unknown = await Ask("SendDigest", "SignData", Request("00"));
            // The hub's own check: "7" is neither parsed nor answered.
            await fixture.Connection.InvokeAsync("SignData", "7");

            Assert.Equal(2, (int)answer["type"]);
            using var rsa = fixture.Certificate.GetRSAPublicKey();
            Assert.True(rsa.VerifyHash(digest, Convert.FromBase64String((string)answer["result"]),
                HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            Assert.Equal(JTokenType.Null, unknown["result"].Type);
        }
    }
}
