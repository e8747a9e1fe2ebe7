/*
 * Loads the AWPICEmail assembly, takes the type marked with AWPIClientObjectFactoryAttribute as
 * the factory, and reads the configuration file as the configuration type that factory names. It
 * then creates a client from that configuration, starts it, hands it one event built from the
 * second and third arguments, and stops it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using SelvoVan.AWPI.AWPIClient;
using SelvoVan.AWPI.AWPICommon;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;
using SelvoVan.CommonXmlObjects;
using SelvoVan.XmlObjectInterfaceVersion1_2;

namespace Example
{
    /// <summary>
    /// Does the host program's part: creates the client and hands it one event.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Arguments: configuration file, event Name, event Description.
        /// </summary>
        public static void Main(string[] args)
        {
            AWPIObjectFactory factory = null;
            // If several types are marked, the last one found is used; if none is, factory stays
            // null and the next call on it throws.
            foreach (Type type in Assembly.Load("AWPICEmail").GetTypes())
            {
                if (type.IsDefined(typeof(AWPIClientObjectFactoryAttribute), false))
                {
                    factory = (AWPIObjectFactory)Activator.CreateInstance(type);
                }
            }
            AWPIBaseConfiguration configuration;
            using (FileStream file = File.OpenRead(args[0]))
            {
                configuration = (AWPIBaseConfiguration)new XmlSerializer(factory.GetConfigurationType()).Deserialize(file);
            }
            AWPIClient client = (AWPIClient)factory.CreateObject(configuration);
            client.Start();
            Event igniteEvent = new Event { Name = args[1], Description = args[2] };
            client.OnReceivedObjectEventSink(factory, new ReceivedObjectEventArgs(igniteEvent));
            client.Stop();
        }
    }
}
