/*
 * Shows a message window with a title, a text and a translated set of buttons chosen by
 * MessageBoxButtons, and returns a task for the button the user picked. Show builds the window
 * from its XAML, fills the named controls, and adds buttons through the local addButton. A click
 * stores its result in the shared local res and closes the window. The Closed handler then
 * completes the task with res.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using LorriNex.Translations;
using System.Globalization;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using LorriNex.CertificateManager.Models;
using System;


namespace LorriNex.CertificateManager;

internal class MessageBox : Window
{
	public MessageBox()
	{
        // The FindControl lookups in Show rely on the named controls that this load creates.
        AvaloniaXamlLoader.Load(this);
    }

	public static Task<MessageBoxResult> Show(Window parent, string text, string title, MessageBoxButtons buttons)
	{
            MessageBox msgBox = new MessageBox
            {
                Title = title,
            };
            // Pressing on the grid starts a window drag, so that area moves the dialog.
            msgBox.FindControl<Grid>("Panel").PointerPressed += (o, e) => msgBox.BeginMoveDrag(e);
            msgBox.FindControl<TextBlock>("TitleText").Text = title.ToUpper(CultureInfo.CurrentCulture);
            msgBox.FindControl<TextBlock>("Text").Text = text;
            var buttonPanel = msgBox.FindControl<StackPanel>("Buttons");
            // This is the result if the window closes without a button click, for example from the
            // window's own close control.
            var res = MessageBoxResult.Ok;

			switch(buttons)
			{
				case MessageBoxButtons.Cancel:
                    addButton(LanguageUtils.Translated("Msg_CANCEL", "Cancel"),MessageBoxResult.Cancel,true);
                    break;
                case MessageBoxButtons.YesNo:
					addButton(LanguageUtils.Translated("Msg_YES", "Yes"), MessageBoxResult.Yes);
					addButton(LanguageUtils.Translated("Msg_No", "No"), MessageBoxResult.No, true);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    addButton(LanguageUtils.Translated("Msg_YES", "Yes"), MessageBoxResult.Yes);
                    addButton(LanguageUtils.Translated("Msg_No", "No"), MessageBoxResult.No, true);
                    addButton(LanguageUtils.Translated("Msg_CANCEL", "Cancel"), MessageBoxResult.Cancel, true);
                    break;
                case MessageBoxButtons.YesCancel:
                    addButton(LanguageUtils.Translated("Msg_YES", "Yes"), MessageBoxResult.Yes);
                    addButton(LanguageUtils.Translated("Msg_CANCEL", "Cancel"), MessageBoxResult.Cancel, true);
                    break;

				case MessageBoxButtons.OkCancel:
                    addButton(LanguageUtils.Translated("Msg_Okay", "Okay"), MessageBoxResult.Ok);
                    addButton(LanguageUtils.Translated("Msg_CANCEL", "Cancel"), MessageBoxResult.Cancel, true);
                    break;
                // Any value not matched above gets a single Okay button.
                default:
                    addButton(LanguageUtils.Translated("Msg_Okay", "Okay"), MessageBoxResult.Ok);
                    break;

            }
            // Each button sits in a Border that is added to the panel in call order. When isAccept
            // is set, the border gets the "ButtonBorderAccept" class and the button gets the
            // "Accept" class.
            void addButton(String text, MessageBoxResult r, bool isAccept = false)
            {
                var bdr = new Border() { Classes = { "ButtonBorder" } };
                if (isAccept) bdr.Classes.Add("ButtonBorderAccept");
                buttonPanel.Children.Add(bdr);
                var button = new Button { Content = text};
                button.Click += (_, _) =>
                {
                    // res is set before Close, so the Closed handler reads the clicked button's
                    // result.
                    res = r;
                    msgBox.Close();
                };
                if (isAccept) button.Classes.Add("Accept");
                bdr.Child = button;
            }


            TaskCompletionSource<MessageBoxResult> tcs = new TaskCompletionSource<MessageBoxResult>();
            // The task completes on close, not on click. TrySetResult does not throw if Closed is
            // raised again.
            msgBox.Closed += (_, __) => tcs.TrySetResult(res);
            // With a parent the window is shown modally to it; otherwise it is shown as a
            // standalone window. Either way the caller awaits tcs.Task.
            if (parent != null)
            {
                msgBox.ShowDialog(parent);
			}
			else
			{
                msgBox.Show();
            }

            return tcs.Task;

        
        }

}
