/*
 * Entry point: on Windows it first registers the program's URI handler if it is not yet
 * registered. It then starts a web host serving a SignalR hub and runs the Avalonia desktop app on
 * this thread until the app exits, and finally stops the host. The host must be started before the
 * app because StartWithClassicDesktopLifetime blocks until exit.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Avalonia;
using LorriNex.CertificateManager.Functions.UriRegistrationHandlers;
using LorriNex.CertificateManager.Hubs;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace LorriNex.CertificateManager
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (OperatingSystem.IsWindows())
            {
                IUriRegistrationHandler handler = new WindowsUriRegistrationHandler();
                if (!handler.IsUriHandlerRegistered())
                {
                    // Passes the executable's folder, not its full path.
                    handler.RegisterUriHandler(Path.GetDirectoryName(Environment.ProcessPath));
                }
            }

            using var host = StartHost(args);
            AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
            // Off the UI thread: Avalonia's context there no longer runs the host's continuations.
            Task.Run(() => host.StopAsync()).Wait();
        }

        /// <summary>
        /// Serves CertHub at /certhub, on http://localhost:5000 unless --urls says otherwise.
        /// </summary>
        public static WebApplication StartHost(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSignalR();
            var host = builder.Build();
            host.MapHub<CertHub>("/certhub");
            // Start returns once the server is listening, and the host keeps running until the
            // caller stops it.
            host.Start();
            return host;
        }
    }
}
