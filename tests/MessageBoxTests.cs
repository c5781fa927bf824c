/*
 * Runs App headless and checks a message box opened over a parent window. The box must show an
 * upper-cased title and one bordered button per choice. Its Show task must complete only once a
 * button is clicked, with that button's result.
 */
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using LorriNex.CertificateManager;
using LorriNex.CertificateManager.Models;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(LorriNex.Tests.MessageBoxTests))]

namespace LorriNex.Tests
{
    public class MessageBoxTests
    {
        public static AppBuilder BuildAvaloniaApp()
        {
            return AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
        }

        [AvaloniaFact]
        public async Task PressedButtonIsTheResult()
        {
            var parent = new Window();
            parent.Show();

            var result = MessageBox.Show(parent, "Sign this?", "Signing", MessageBoxButtons.YesNoCancel);
            // The box is a window owned by the parent, so it must be the parent's only owned
            // window.
            var box = (Window)parent.OwnedWindows.Single();
            var buttons = box.FindControl<StackPanel>("Buttons").Children
                .Select(border => (Button)((Border)border).Child).ToList();

            Assert.Equal("SIGNING", box.FindControl<TextBlock>("TitleText").Text);
            Assert.Equal(new[] { "Yes", "No", "Cancel" }, buttons.Select(b => (string)b.Content));
            Assert.False(result.IsCompleted);
            // Clicking No, the second button, completes the task.
            buttons[1].RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            Assert.Equal(MessageBoxResult.No, await result);
        }
    }
}
