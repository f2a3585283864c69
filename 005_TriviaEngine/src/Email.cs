using System.Net.Mail;
using System.Threading.Tasks;

namespace TriviaEngine
{
    public static class Email
    {
        /// <summary>
        /// Sends the message by SMTP, through the server that the application's configuration
        /// file names (system.net/mailSettings).
        /// </summary>
        public static async Task SendMailAsync(MailMessage message)
        {
            using (var client = new SmtpClient())
                await client.SendMailAsync(message);
        }
    }
}
