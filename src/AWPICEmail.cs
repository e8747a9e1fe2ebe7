/*
 * Sends each received event on by email and reports the outcome to a health monitor. The event
 * sink casts each incoming object to the version 1.2 event interface, passes it with the typed
 * configuration to the static Send, and records the result through the monitor source. The
 * configuration comes from the constructor or is a default instance. Start and Stop do no work, so
 * the client only acts inside the event sink.
 */
using System;
using SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmail.Properties;
using SelvoVan.AlarmWatchHealthMonitorSource;
using SelvoVan.AlarmWatchHealthMonitorCommon;
using SelvoVan.AWPI.AWPIClient;
using SelvoVan.AWPIConfiguration.AWPIClientConfiguration;
using SelvoVan.CommonXmlObjects;
using SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmailInterface;

namespace SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmail
{
    /// <summary>
    /// Event Dispatching AWPIClient - Client for forwarding events via email.
    /// </summary>
    [AWPIClient()]
    public class AWPICEmail : SelvoVan.AWPI.AWPIClient.AWPIClient
    {
        /// <summary>
        /// Re-casts the inherited Configuration on every access and returns null, rather than
        /// throwing, when Configuration holds some other type.
        /// </summary>
        private AWPICEmailConfiguration AWPICEmailConfiguration
        {
            get
            {
                return Configuration as AWPICEmailConfiguration;
            }
        }
        /// <summary>
        /// Each client instance has its own monitor source, and only the event sink uses it for
        /// status reporting.
        /// </summary>
        private MonitorSource monitorSource = new MonitorSource();


        /// <summary>
        /// AWPICEmail constructor
        /// </summary>
        public AWPICEmail(AWPICEmailConfiguration configuration)
        {
            Configuration = configuration;
        }
        public AWPICEmail()
        {
            Configuration = new AWPICEmailConfiguration();
        }

        /// <summary>
        /// EventSink to receive received events.
        /// </summary>
        public override void OnReceivedObjectEventSink(object sender, ReceivedObjectEventArgs eventArgs)
        {
            // The status starts as the success message and is replaced by the exception text only
            // when the cast or Send throws.
            string status = ResourcesAWPICEmail.EventSentOKMessage;
            SelvoVan.XmlObjectInterfaceVersion1_2.IEvent igniteEvent = null;
            Severity severity = Severity.Ok;

            try
            {
                igniteEvent = eventArgs.Object as SelvoVan.XmlObjectInterfaceVersion1_2.IEvent;
                // Objects that are not version 1.2 events are skipped without a report, because
                // igniteEvent stays null and the finally block then does nothing.
                if (igniteEvent != null)
                {
                    AWPICEmailInterface.AWPICEmail.Send(AWPICEmailConfiguration, igniteEvent);
                }
            }
            catch (Exception e)
            {
                // The exception is handled here and becomes a Critical status, so a failed send
                // never reaches the caller of the sink.
                status = e.Message;
                severity = Severity.Critical;
            }
            finally
            {
                // This runs after success or failure, so each accepted event gets one status
                // report: Ok with the success message, or Critical with the error text.
                if (igniteEvent != null)
                {
                    monitorSource.SetClientStatus(AWPICEmailConfiguration.DisplayName, status, igniteEvent, severity);
                }
            }
        }
        //===============================================================


        public override void OnXmlErrorObjectEventSink(object sender, XmlErrorObjectEventArgs eventArgs)
        {
            //ignore
        }
        //===============================================================


        public override void Start()
        {
            // nothing to do
        }
        //===============================================================


        public override void Stop()
        {
            // nothing to do
        }
        //===============================================================


        /// <summary>
        /// The Configuration Type for this client.
        /// </summary>
        public override Type ConfigurationType
        {
            // This matches the type the object factory returns from GetConfigurationType.
            get { return typeof(AWPICEmailConfiguration); }
        }
        //===============================================================
    }
}
