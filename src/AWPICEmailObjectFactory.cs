/*
 * Builds email clients for the plug-in host. One overload wraps a supplied configuration. The
 * other creates a client with its own default configuration. GetConfigurationType reports the
 * configuration type that both overloads use.
 */
using System;
using SelvoVan.AWPI.AWPIClient;
using SelvoVan.AWPI.AWPIBase;
using SelvoVan.AWPI.AWPICommon;
using SelvoVan.AWPIConfiguration.AWPIBaseConfiguration;

namespace SelvoVan.Interfaces.AlarmWatchPlugIns.AWPICEmail.AWPICEmail
{
    [AWPIClientObjectFactory()]
    public class AWPICEmailObjectFactory : AWPIObjectFactory
    {
        /// <summary>
        /// Creates an instance of AWPICEmail Class
        /// </summary>
        public override AWPIBase CreateObject(AWPIBaseConfiguration awpiBaseConfiguration)
        {
            AWPICEmail awpiClientObject = null;
            // A configuration of any other type, or a null one, fails this cast and gives null
            // instead of an exception.
            AWPICEmailConfiguration AWPICEmailConfiguration = awpiBaseConfiguration as AWPICEmailConfiguration;
            if (AWPICEmailConfiguration != null)
            {
                awpiClientObject = new AWPICEmail(AWPICEmailConfiguration);
            }
            // Callers get null here whenever the supplied configuration was not an email
            // configuration, so they must check the result.
            return awpiClientObject;
        }
        //==================================================


        /// <summary>
        /// Creates an instance of AWPICEmail Class
        /// </summary>
        public override AWPIBase CreateObject()
        {
            // The parameterless client constructor creates its own default configuration.
            return new AWPICEmail();
        }
        //==================================================


        /// <summary>
        /// Returns the AWPIConfiguration associated with this Object Factory.
        /// </summary>
        public override Type GetConfigurationType()
        {
            return typeof(AWPICEmailConfiguration);
        }
    }
}
