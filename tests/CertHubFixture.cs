/*
 * Shared xUnit fixture. InitializeAsync creates a self-signed RSA certificate valid from one day
 * ago to one day ahead, adds it to the store with its private key, starts the program's own host
 * on a port the OS chooses, and connects a SignalR client. DisposeAsync undoes these steps in
 * reverse order.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using LorriNex.CertificateManager;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace LorriNex.Tests
{
    /// <summary>
    /// The program's own host on a free local port, a client connected to CertHub, and a test
    /// certificate with its private key in the current user's store, removed afterwards.
    /// </summary>
    public class CertHubFixture : IAsyncLifetime
    {
        private WebApplication host;

        public X509Certificate2 Certificate { get; private set; }
        public string HubUrl { get; private set; }
        public HubConnection Connection { get; private set; }

        public async Task InitializeAsync()
        {
            using var rsa = RSA.Create(2048);
            // A fresh GUID in the subject keeps each run's certificate distinct in the store.
            var request = new CertificateRequest("CN=LorriNex test " + Guid.NewGuid(), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using var created = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            // The round trip through PFX with PersistKeySet stores the private key rather than
            // keeping it ephemeral, so the key stays usable through the store after the
            // certificate is added.
            Certificate = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null,
                X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(Certificate);
            }

            host = Program.StartHost(new[] { "--urls", "http://127.0.0.1:0" });
            // Port 0 lets the OS pick a free port; Urls reports the address actually bound.
            HubUrl = host.Urls.First() + "/certhub";
            Connection = new HubConnectionBuilder().WithUrl(HubUrl).Build();
            await Connection.StartAsync();
        }

        public async Task DisposeAsync()
        {
            await Connection.DisposeAsync();
            await host.StopAsync();
            using var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(Certificate);
        }
    }
}
