using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Threading;

namespace TriviaEngine
{
    public static class Extensions
    {
        #region Base64 values, as XME reads them back

        public static string ToBase64String(this short value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this ushort value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this int value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this uint value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this long value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this ulong value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this float value) => Convert.ToBase64String(BitConverter.GetBytes(value));
        public static string ToBase64String(this double value) => Convert.ToBase64String(BitConverter.GetBytes(value));

        #endregion

        /// <summary>
        /// One CommandBinding per command, each running that command's action.
        /// </summary>
        public static IEnumerable<CommandBinding> GetCommandBindings(this IEnumerable<InvokableCommand> commands) =>
            commands.Select(command => new CommandBinding(command, (sender, e) => command.Execute(e.Parameter), (sender, e) => e.CanExecute = true));

        /// <summary>
        /// Runs the action on the object's dispatcher thread, directly when already on it.
        /// </summary>
        public static void InvokeIfNeeded(this DispatcherObject target, Action action)
        {
            if (target.CheckAccess())
                action();
            else
                target.Dispatcher.Invoke(action);
        }

        /// <summary>
        /// Replaces every character a file or folder name cannot hold with an underscore.
        /// </summary>
        public static string ToFileSafeString(this string text) =>
            string.Concat(text.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' || c == ':' ? '_' : c));

        public static bool IsValidEmail(this string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            try
            {
                return new MailAddress(text).Address == text.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// The link time of this engine's assembly.
        /// </summary>
        public static DateTime BuildDate => Assembly.GetExecutingAssembly().GetLinkerTimestamp();

        /// <summary>
        /// The time stamp the linker wrote into the assembly's PE header, as local time.
        /// </summary>
        public static DateTime GetLinkerTimestamp(this Assembly assembly)
        {
            byte[] header = new byte[2048];
            using (Stream file = File.OpenRead(assembly.Location))
                file.Read(header, 0, header.Length);
            int peOffset = BitConverter.ToInt32(header, 60);
            int secondsSince1970 = BitConverter.ToInt32(header, peOffset + 8);
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondsSince1970).ToLocalTime();
        }
    }
}
