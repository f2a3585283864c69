using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace TriviaEngine.UI
{
    /// <summary>
    /// A small window that shows what the application is busy with; one at a time.
    /// </summary>
    public class SimpleMessage : Window
    {
        private static SimpleMessage _shown;

        private SimpleMessage(string message)
        {
            Title = Application.Current?.MainWindow?.Title ?? string.Empty;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStyle = WindowStyle.ToolWindow;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;
            Content = new TextBlock { Text = message, Margin = new Thickness(24) };
        }

        /// <summary>
        /// Shows the message, in place of one already shown.
        /// </summary>
        public static Task ShowAsync(string message)
        {
            return _dispatch(() =>
            {
                _shown?.Close();
                _shown = new SimpleMessage(message);
                _shown.Show();
            });
        }

        public static Task CloseAsync()
        {
            return _dispatch(() =>
            {
                _shown?.Close();
                _shown = null;
            });
        }

        private static Task _dispatch(System.Action action) =>
            Application.Current?.Dispatcher.InvokeAsync(action).Task ?? Task.CompletedTask;
    }
}
