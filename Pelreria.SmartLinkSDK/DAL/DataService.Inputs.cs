/*
 * Sends input commands and reads input data; every method sends WEBKEY, COMMAND and INPUTID
 * through SendCommandAndGetResult. The two readers parse the reply with BuildDictionnary into at
 * most one row. UpdateInput builds its parameters from a SmartLinkDataRow. The state-change and
 * delete commands discard the reply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Web.Configuration;
using System.Web;
using System.Xml.Serialization;
 
namespace Pelreria.SmartLinkSDK.DAL
{
    public partial class DataService
    {
        internal static SmartLinkDataRow GetInput(string _SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "GETINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);

            // SingleOrDefault yields null when the reply parses to no rows and throws
            // InvalidOperationException when it parses to more than one.
            SmartLinkDataRow dataRow = BuildDictionnary(result).SingleOrDefault();
            return dataRow;
        }

        /// <summary>
        /// Modifies input componentID from the row's fields; INPUTID is added first and carries the
        /// target's identity.
        /// </summary>
        internal static void UpdateInput(string sessionID, SmartLinkDataRow smartLinkDataRow, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "MODIFYINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            // BuildCommandParams appends the row's fields to the list already holding WEBKEY,
            // COMMAND and INPUTID.
            BuildCommandParams(commandParams, smartLinkDataRow);
            // removeParam for "ID" runs only after BuildCommandParams, so it acts on the complete
            // list; run earlier, there would be no row-derived ID entry to act on yet.
            removeParam(commandParams, "ID");

            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Deletes input componentID; nothing from the reply reaches the caller.
        /// </summary>
        public static void DeleteInput(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "DELETEINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Shunt, unshunt, supervise and return-to-schedule differ only in COMMAND text and send no
        /// extra parameters.
        /// </summary>
        public static void ShuntInput(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "SHUNTINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// shuntDelay is sent as INPUTDELAY, the only parameter added compared with ShuntInput.
        /// </summary>
        public static void ShuntInputTemporary(string sessionID, int componentID, int shuntDelay)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "SHUNTINPUTTEMPO", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });
            commandParams.Add(new SmartLinkCommandParam { Value = shuntDelay.ToString(), Name = "INPUTDELAY" });

            SendCommandAndGetResult(commandParams);
        }

        public static void UnshuntInput(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "UNSHUNTINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            SendCommandAndGetResult(commandParams);
        }

        public static void SuperviseInput(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "SUPERVISEINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            SendCommandAndGetResult(commandParams);
        }

        public static void InputReturnToSchedule(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "RETURNSCHEDULEINPUT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Toggle sends no target state, and the reply is discarded, so the resulting state is not
        /// returned here.
        /// </summary>
        public static void ToggleShuntInput(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "TOGGLEINPUTSHUNT", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Follows the same single-row rules as GetInput: null on no rows, an exception on several.
        /// </summary>
        public static SmartLinkDataRow GetInputStatus(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "INPUTSTATUS", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "INPUTID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);

            return DataService.BuildDictionnary(result).SingleOrDefault();
        }
    }
}
