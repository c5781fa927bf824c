/*
 * Holds shared enums; the hub tests read ConnectionTypes as the current connection status.
 */
namespace LorriNex.Core.Enums
{
    public static class CommonEnums
    {
        public enum ConnectionTypes
        {
            Connected,
            Disconnected
        }

        public enum PlatformType
        {
        }

        public enum CertManClientType
        {
        }
    }
}
