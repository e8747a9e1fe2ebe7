// Stand-in for the host program that loads the plug-in: its plug-in framework, XML objects and
// health monitor, which writes each status to the console as one line.
using System;
using SelvoVan.AlarmWatchHealthMonitorCommon;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.CommonXmlObjects;
using SelvoVan.XmlObjectInterfaceVersion1_2;

namespace SelvoVan.AWPIConfiguration.AWPIBaseConfiguration
{
    public class AWPIBaseConfiguration
    {
        public string DisplayName { get; set; }
    }
}

namespace SelvoVan.AWPIConfiguration.AWPIClientConfiguration
{
    public class AWPIClientConfiguration : SelvoVan.AWPIConfiguration.AWPIBaseConfiguration.AWPIBaseConfiguration
    {
    }
}

namespace SelvoVan.AWPI.AWPIBase
{
    public abstract class AWPIBase
    {
        public AWPIBaseConfiguration Configuration { get; set; }
        public abstract Type ConfigurationType { get; }
        public abstract void Start();
        public abstract void Stop();
    }
}

namespace SelvoVan.AWPI.AWPIClient
{
    public abstract class AWPIClient : SelvoVan.AWPI.AWPIBase.AWPIBase
    {
        public abstract void OnReceivedObjectEventSink(object sender, ReceivedObjectEventArgs eventArgs);
        public abstract void OnXmlErrorObjectEventSink(object sender, XmlErrorObjectEventArgs eventArgs);
    }

    public class AWPIClientAttribute : Attribute
    {
    }
}

namespace SelvoVan.AWPI.AWPICommon
{
    public abstract class AWPIObjectFactory
    {
        public abstract SelvoVan.AWPI.AWPIBase.AWPIBase CreateObject(AWPIBaseConfiguration awpiBaseConfiguration);
        public abstract SelvoVan.AWPI.AWPIBase.AWPIBase CreateObject();
        public abstract Type GetConfigurationType();
    }

    public class AWPIClientObjectFactoryAttribute : Attribute
    {
    }
}

namespace SelvoVan.XmlObjectInterfaceVersion1_2
{
    public interface IEvent
    {
        string Name { get; }
        string Description { get; }
    }

    public class Event : IEvent
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}

namespace SelvoVan.CommonXmlObjects
{
    public class ReceivedObjectEventArgs : EventArgs
    {
        public ReceivedObjectEventArgs(object receivedObject)
        {
            Object = receivedObject;
        }

        public object Object { get; }
    }

    public class XmlErrorObjectEventArgs : EventArgs
    {
    }
}

namespace SelvoVan.AlarmWatchHealthMonitorCommon
{
    public enum Severity
    {
        Ok,
        Critical
    }
}

namespace SelvoVan.AlarmWatchHealthMonitorSource
{
    public class MonitorSource
    {
        public void SetClientStatus(string clientName, string status, IEvent igniteEvent, Severity severity)
        {
            Console.WriteLine(clientName + ": " + severity + ": " + status + " (" + igniteEvent.Name + ")");
        }
    }
}
