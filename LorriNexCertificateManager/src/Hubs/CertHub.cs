/*
 * A SignalR hub answers client certificate requests. Each request method logs a message key, calls
 * UsbKeyUtilities, and wraps the result in a JSON string with status "OK" and a ResponseType. It
 * sends that string only to the calling client, under a client method name specific to the
 * request. Connect and disconnect events update the shared connection status through SetStatus
 * before the base hub handles them.
 */
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json;
using LorriNex.LocalCertificate.CertStuff;
using LorriNex.LocalCertificate.Enums;
using System.Threading.Tasks;
using static LorriNex.Core.Enums.CommonEnums;
using static LorriNex.CertificateManager.Functions.ConsoleInteractionHelper;

namespace LorriNex.CertificateManager.Hubs
{
    public class CertHub : Hub
    {
        public override Task OnConnectedAsync()
        {
            SetStatus(ConnectionTypes.Connected);
            WriteLine("MSG_connected");
            return base.OnConnectedAsync();
        }

        public override Task OnDisconnectedAsync(System.Exception exception)
        {
            SetStatus(ConnectionTypes.Disconnected);
            WriteLine("MSG_disconnected");
            return base.OnDisconnectedAsync(exception);
        }

        public async Task GetList()
        {
            WriteLine("Msg_certificate_request_received");
            // ListCerts receives WriteLine as a callback, so it logs through the same console
            // helper as the hub.
            var outMsg = JsonConvert.SerializeObject(
                new { status = "OK", type = ResponseType.List, result = UsbKeyUtilities.ListCerts(WriteLine) });
            await Clients.Caller.SendAsync("SendCerts", outMsg);
        }

        public async Task GetChain(string serial)
        {
            WriteLine("Msg_chain_request_received");
            //Return the full chain
            var returnChain = UsbKeyUtilities.GetChain(serial);
            var outMsg = JsonConvert.SerializeObject(
                new { status = "OK", type = ResponseType.Chain, result = returnChain });
            await Clients.Caller.SendAsync("SendChain", outMsg);

        }

        public async Task SignData(string inMsg)
        {
            // An incoming message equal to the exact string "7" is skipped entirely, and the
            // caller receives no reply.
            if (inMsg != "7")
            {
                WriteLine("Msg_sign_request_received");
                // Untyped deserialization yields a dynamic JSON object. If SerialNumber or Digest
                // is missing, reading .Value throws, and SignalR reports that as a hub error to
                // the caller.
                dynamic json = JsonConvert.DeserializeObject(inMsg);
                string status = "OK";
                ResponseType type = ResponseType.Sign;

                var outMsg = JsonConvert.SerializeObject(
                    new { status, type, result = UsbKeyUtilities.SignData(json.SerialNumber.Value, json.Digest.Value, false) });
                await Clients.Caller.SendAsync("SendDigest", outMsg);
            }
        }
    }
}
