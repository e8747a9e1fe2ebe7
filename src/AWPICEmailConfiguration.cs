using SelvoVan.AWPIConfiguration.AWPIClientConfiguration;

namespace SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmail
{
    /// <summary>
    /// Configuration of the AWPICEmail client: the SMTP server and the addresses of its emails.
    /// </summary>
    public class AWPICEmailConfiguration : AWPIClientConfiguration
    {
        public string SmtpServer { get; set; }
        //===============================================================


        public int SmtpPort { get; set; }
        //===============================================================


        public string From { get; set; }
        //===============================================================


        /// <summary>
        /// The recipients, comma-separated.
        /// </summary>
        public string To { get; set; }
    }
}
