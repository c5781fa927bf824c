/*
 * Avalonia application that applies the Fluent theme and, when run as a classic desktop app, shows
 * a translated message box saying the program is running.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using LorriNex.CertificateManager.Models;
using LorriNex.Translations;

namespace LorriNex.CertificateManager
{
    public class App : Application
    {
        public override void Initialize()
        {
            Styles.Add(new FluentTheme());
        }

        /// <summary>
        /// Shows the running window; the desktop lifetime ends the program when it closes.
        /// </summary>
        public override void OnFrameworkInitializationCompleted()
        {
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime)
            {
                // The null first argument passes no owner window; the English text is used when
                // the translations file has no Msg_running key.
                MessageBox.Show(null, LanguageUtils.Translated("Msg_running", "The certificate manager is running."),
                    "Certificate manager", MessageBoxButtons.Ok);
            }
            base.OnFrameworkInitializationCompleted();
        }
    }
}
