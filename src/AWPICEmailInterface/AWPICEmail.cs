using System.Net.Mail;
using SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmail;
using SelvoVan.XmlObjectInterfaceVersion1_2;

namespace SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmailInterface
{
    /// <summary>
    /// Sends events as email.
    /// </summary>
    public static class AWPICEmail
    {
        /// <summary>
        /// Sends one email for the event through the configured SMTP server, with the event's Name
        /// as subject and its Description as body. A failure is thrown to the caller.
        /// </summary>
        public static void Send(AWPICEmailConfiguration configuration, IEvent igniteEvent)
        {
            using (MailMessage message = new MailMessage(configuration.From, configuration.To, igniteEvent.Name, igniteEvent.Description))
            using (SmtpClient smtpClient = new SmtpClient(configuration.SmtpServer, configuration.SmtpPort))
            {
                smtpClient.Send(message);
            }
        }
    }
}
