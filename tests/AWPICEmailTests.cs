/*
 * Tests the email client end to end with xUnit and a local netDumbster SMTP server. A client made
 * by AWPICEmailObjectFactory receives an object through OnReceivedObjectEventSink. The tests then
 * check the mails the server got and the status line written to the console, which Receive
 * captures by redirecting Console output.
 */
using System;
using System.IO;
using netDumbster.smtp;
using SelvoVan.AWPI.AWPIClient;
using SelvoVan.AWPIConfiguration.AWPIClientConfiguration;
using SelvoVan.CommonXmlObjects;
using SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmail;
using SelvoVan.XmlObjectInterfaceVersion1_2;
using Xunit;

namespace SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.Tests
{
    public class AWPICEmailTests
    {
        /// <summary>
        /// Its Name is the text the tests expect in parentheses at the end of each status line.
        /// </summary>
        private static readonly Event FireAlarm = new Event { Name = "Fire alarm", Description = "Smoke in zone 3" };

        private static AWPICEmailConfiguration Configuration(int port)
        {
            return new AWPICEmailConfiguration { DisplayName = "Email", SmtpServer = "127.0.0.1", SmtpPort = port, From = "alarms@example.com", To = "a@example.com,b@example.com" };
        }

        // Hands the object to a client made by the factory; returns the health monitor's line.
        private static string Receive(AWPICEmailConfiguration configuration, object received)
        {
            AWPIClient client = (AWPIClient)new AWPICEmailObjectFactory().CreateObject(configuration);
            StringWriter output = new StringWriter();
            // Redirected before Start, so any line written during Start, the receive or Stop is
            // captured.
            Console.SetOut(output);
            client.Start();
            client.OnReceivedObjectEventSink(null, new ReceivedObjectEventArgs(received));
            client.Stop();
            // Trim drops the newline that WriteLine adds, so an empty result means nothing was
            // written.
            return output.ToString().Trim();
        }

        [Fact]
        public void ReceivedEventIsSentAsEmailAndReportedOk()
        {
            using (SimpleSmtpServer server = SimpleSmtpServer.Start())
            {
                // The expected line is DisplayName, severity, status and the event Name, joined in
                // the monitor's "name: severity: status (event)" format.
                Assert.Equal("Email: Ok: Event sent OK (Fire alarm)", Receive(Configuration(server.Configuration.Port), FireAlarm));
                SmtpMessage email = Assert.Single(server.ReceivedEmail);
                Assert.Equal("alarms@example.com", email.FromAddress.Address);
                Assert.Equal("a@example.com, b@example.com", email.Headers["To"]);
                Assert.Equal("Fire alarm", email.Subject);
                // Trimmed because the received body may carry a trailing line break.
                Assert.Equal("Smoke in zone 3", email.MessageParts[0].BodyData.Trim());
            }
        }

        [Fact]
        public void FailedSendIsReportedCriticalAndNotThrown()
        {
            SimpleSmtpServer server = SimpleSmtpServer.Start();
            // Starting and then stopping the server leaves a port with no listener, so every send
            // to it fails.
            server.Stop();
            AWPICEmailConfiguration configuration = Configuration(server.Configuration.Port);
            // Calling Send directly captures the exception's message. The client is then expected
            // to report that same message as Critical, and Receive is expected not to throw.
            Exception error = Assert.ThrowsAny<Exception>(() => AWPICEmailInterface.AWPICEmail.Send(configuration, FireAlarm));
            Assert.Equal("Email: Critical: " + error.Message + " (Fire alarm)", Receive(configuration, FireAlarm));
        }

        [Fact]
        public void ObjectThatIsNotAnEventIsDropped()
        {
            using (SimpleSmtpServer server = SimpleSmtpServer.Start())
            {
                // A string is not an IEvent, so the test expects neither a status line nor an
                // email.
                Assert.Equal("", Receive(Configuration(server.Configuration.Port), "not an event"));
                Assert.Empty(server.ReceivedEmail);
            }
        }

        [Fact]
        public void FactoryGivesNoClientForAnotherConfigurationType()
        {
            // The argument is a plain AWPIClientConfiguration, not an AWPICEmailConfiguration, so
            // the factory is expected to return null.
            Assert.Null(new AWPICEmailObjectFactory().CreateObject(new AWPIClientConfiguration()));
        }
    }
}
