/*
 * Loads a flat JSON object of key-to-text pairs once, when the class is initialized, and looks
 * texts up by key, returning the caller's fallback for any absent key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace LorriNex.Translations
{
    /// <summary>
    /// Reads the program's texts from Translations.json beside the executable.
    /// </summary>
    public static class LanguageUtils
    {
        private static readonly Dictionary<string, string> texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Translations.json")));

        public static string Translated(string key, string fallback)
        {
            return texts.TryGetValue(key, out var text) ? text : fallback;
        }
    }
}
