/*
 * Shows modal message boxes and yes/no or OK/cancel prompts from any thread. Each call finds the
 * window that should own the box and, when off that window's thread, re-runs itself through the
 * window's dispatcher and waits until the user closes the box. With no window at all, the notice
 * methods and ConfirmAction show an unowned box. The notice methods and ConfirmAction catch errors
 * and pass them to Exceptions.LogException instead of throwing. ActiveWindow is recomputed on
 * every access, so one call can read it several times.
 */
using System;
using System.Linq;
using System.Windows;
using TorroNix;
using TriviaEngine.UI;

namespace TriviaEngine
{
    public static class Dialogues
    {
        /// <summary>
        /// Resolves the owner on the UI thread: the first active window that is not a
        /// SimpleMessage, or MainWindow when none is active. Off the UI thread, it synchronously
        /// re-reads itself through the application dispatcher. It returns null when there is no
        /// Application.Current.
        /// </summary>
        private static Window ActiveWindow
        {
            get
            {
                // The null-coalescing to false sends a missing application into the else branch,
                // whose null-conditional chain then yields null instead of throwing.
                if (Application.Current?.CheckAccess() ?? false)
                    return Application.Current?.Windows.OfType<Window>().Where(wnd => !(wnd is SimpleMessage) && wnd.IsActive).DefaultIfEmpty(Application.Current?.MainWindow).FirstOrDefault();
                else
                    return Application.Current?.Dispatcher.Invoke(() => ActiveWindow);
            }
        }

        public static void Message(string message, string title)
        {
            try
            {
                // There are three routes. On the owner's thread, the box is shown owned by that
                // window. On another thread, the same call is replayed on the window's dispatcher,
                // which blocks the caller until the box is dismissed. With no window, an unowned
                // box is shown.
                if (ActiveWindow?.CheckAccess() ?? false)
                    MessageBox.Show(ActiveWindow, message, title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                else if (ActiveWindow != null)
                    ActiveWindow.Dispatcher.Invoke(() => Message(message, title));
                else
                    MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception ex)
            {
                // Failures, including dispatcher errors, are only logged, so the caller never sees
                // them.
                Exceptions.LogException(ex);
            }
        }

        public static void Error(string message, string title)
        {
            try
            {
                if (ActiveWindow?.CheckAccess() ?? false)
                    MessageBox.Show(ActiveWindow, message, title, MessageBoxButton.OK, MessageBoxImage.Error);
                else if (ActiveWindow != null)
                    ActiveWindow.Dispatcher.Invoke(() => Error(message, title));
                else
                    MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                Exceptions.LogException(ex);
            }
        }

        public static void Warning(string message, string title)
        {
            try
            {
                if (ActiveWindow?.CheckAccess() ?? false)
                    MessageBox.Show(ActiveWindow, message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
                else if (ActiveWindow != null)
                    ActiveWindow.Dispatcher.Invoke(() => Warning(message, title));
                else
                    MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception ex)
            {
                Exceptions.LogException(ex);
            }
        }

        public static void Exception(string message, string title, Exception ex)
        {
            try
            {
                // The caller's text and the exception's own message go on separate lines; for
                // example, "Save failed" and "Disk full" show as two lines.
                if (ActiveWindow?.CheckAccess() ?? false)
                    MessageBox.Show(ActiveWindow, $"{message}{Environment.NewLine}{ex.Message}", title, MessageBoxButton.OK, MessageBoxImage.Error);
                else if (ActiveWindow != null)
                    ActiveWindow.Dispatcher.Invoke(() => Exception(message, title, ex));
                else
                    MessageBox.Show($"{message}{Environment.NewLine}{ex.Message}", title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception exq)
            {
                Exceptions.LogException(exq);
            }
        }

        public static bool ConfirmYesNo(string message, string title)
        {
            // There is no try/catch and no unowned fallback here. With no resolvable window, both
            // the check and the dispatcher call see null, so the result is false, the same as
            // answering No.
            if (ActiveWindow?.CheckAccess() ?? false)
                return MessageBox.Show(ActiveWindow, message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
            else
                return ActiveWindow?.Dispatcher.Invoke(() => ConfirmYesNo(message, title)) ?? false;
        }

        public static bool ConfirmOkCancel(string message, string title)
        {
            if (ActiveWindow?.CheckAccess() ?? false)
                return MessageBox.Show(ActiveWindow, message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK;
            else
                return ActiveWindow?.Dispatcher.Invoke(() => ConfirmOkCancel(message, title)) ?? false;
        }

        public static void ConfirmAction(string message, string title, Action executeIfYes, Action executeIfNo = null)
        {
            try
            {
                if (ActiveWindow?.CheckAccess() ?? false)
                {
                    // Any result other than Yes runs executeIfNo. Both callbacks are optional, and
                    // exceptions they throw are caught and logged by the surrounding handler.
                    if (MessageBox.Show(ActiveWindow, message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        executeIfYes?.Invoke();
                    else
                        executeIfNo?.Invoke();
                }
                else if (ActiveWindow != null)
                    ActiveWindow?.Dispatcher.Invoke(() => ConfirmAction(message, title, executeIfYes, executeIfNo));
                else
                {
                    if (MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        executeIfYes?.Invoke();
                    else
                        executeIfNo?.Invoke();
                }
            }
            catch (Exception ex)
            {
                Exceptions.LogException(ex);
            }
        }
    }
}
