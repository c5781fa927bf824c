/*
 * Prints messages to the console after running them through the translation lookup, and holds one
 * process-wide connection status that any caller can read or set.
 */
using System;
using LorriNex.Translations;
using static LorriNex.Core.Enums.CommonEnums;

namespace LorriNex.CertificateManager.Functions
{
    /// <summary>
    /// The program's console: translated lines, and the hub connection's status.
    /// </summary>
    public static class ConsoleInteractionHelper
    {
        /// <summary>
        /// Starts as Disconnected; the private setter leaves SetStatus as the only way to change
        /// it.
        /// </summary>
        public static ConnectionTypes Status { get; private set; } = ConnectionTypes.Disconnected;

        public static void WriteLine(string message)
        {
            Console.WriteLine(LanguageUtils.Translated(message, message));
        }

        public static void SetStatus(ConnectionTypes status)
        {
            Status = status;
        }
    }
}
