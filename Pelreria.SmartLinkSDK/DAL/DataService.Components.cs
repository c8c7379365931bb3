/*
 * Sends relay commands: each method builds WEBKEY, COMMAND and RELAYID parameters and passes them
 * to SendCommandAndGetResult. The reply is discarded except in GetRelayStatus, which parses it
 * into one row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Web.Configuration;
 
namespace Pelreria.SmartLinkSDK.DAL
{
    public partial class DataService
    {
        /// <summary>
        /// Deactivate, return-to-schedule and toggle differ only in the COMMAND text; componentID
        /// is sent as RELAYID.
        /// </summary>
        public static void DeactivateRelay(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "DEACTIVATERELAY", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "RELAYID" });

            // The reply is discarded, so this method tells the caller nothing about the outcome.
            SendCommandAndGetResult(commandParams);
        }

        public static void RelayReturnToSchedule(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "RETURNSCHEDULERELAY", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "RELAYID" });

            SendCommandAndGetResult(commandParams);
        }

        public static void ToggleRelayActivation(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "TOGGLERELAYACTIVATION", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "RELAYID" });

            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Reads the relay's current status as one parsed row.
        /// </summary>
        public static SmartLinkDataRow GetRelayStatus(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "RELAYSTATUS", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "RELAYID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);

            // SingleOrDefault returns null when the reply parses to no rows and throws
            // InvalidOperationException if it parses to more than one.
            return DataService.BuildDictionnary(result).SingleOrDefault(); 
        }
    }
}
