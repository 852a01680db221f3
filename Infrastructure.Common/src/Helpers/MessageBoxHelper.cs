using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Message boxes owned by the application's active window.
    /// </summary>
    public static class MessageBoxHelper
    {
        public static async Task<MessageBoxResult> ShowAsync(string message, string title, MessageBoxButton button, MessageBoxImage image)
        {
            var result = MessageBoxResult.None;
            Window owner = null;
            await ThreadAwareBindableBase.OnUiThreadAsync(() =>
            {
                owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current?.MainWindow;
            }).ConfigureAwait(false);
            // The owner may belong to another thread (the login window has its own): the box is shown on that thread.
            await ThreadAwareBindableBase.OnOtherThreadAsync(owner?.Dispatcher ?? Application.Current?.Dispatcher, () =>
            {
                result = ShowSync(owner, message, title, button, image);
            }).ConfigureAwait(false);
            return result;
        }

        public static MessageBoxResult ShowSync(Window owner, string message, string caption, MessageBoxButton button, MessageBoxImage image = MessageBoxImage.None)
        {
            return owner != null && owner.IsVisible
                ? MessageBox.Show(owner, message, caption, button, image)
                : MessageBox.Show(message, caption, button, image);
        }
    }
}
