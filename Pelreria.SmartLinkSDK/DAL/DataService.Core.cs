using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Pelreria.SmartLinkSDK.DAL.UnSafe;
using Pelreria.SmartLinkSDK.WCF;

[assembly: InternalsVisibleTo("Pelreria.Data.Provider")]
[assembly: InternalsVisibleTo("Backend.Tests")]

namespace Pelreria.SmartLinkSDK.DAL
{
    /// <summary>
    /// The DAL's core: where its jobs send their commands and how the replies become rows.
    /// </summary>
    public partial class DataService
    {
        /// <summary>
        /// A row field holding this marker was not set by the caller and is not sent.
        /// </summary>
        internal const string ValueNotSet = "SMARTLINK_VALUE_NOT_SET";

        /// <summary>
        /// The SmartLink address of the process, and the SmartService TCP endpoint when the
        /// connection was opened on one (null: the native library is called in process).
        /// </summary>
        private static string smartLinkAddress;
        internal static WCFServiceProxyImpl serviceProxy;

        #region Connection

        /// <summary>
        /// Points the process's SmartLink library at the address, for every later command.
        /// </summary>
        public static void OpenSmartLinkConnection(string SmartLinkAddress)
        {
            smartLinkAddress = SmartLinkAddress;
            serviceProxy = null;
            List<SmartLinkCommandParam> config = new List<SmartLinkCommandParam>();
            config.Add(new SmartLinkCommandParam { Value = SmartLinkAddress, Name = "SMARTLINKADDRESS" });
            string command = CommandBuilder.BuildCommand(config);
            CheckForError(SmartLinkSDKImports.SetConfig(Encoding.Default.GetByteCount(command), command), "", command, "0");
        }

        /// <summary>
        /// Sends every later command to the SmartService TCP endpoint on that address and port
        /// (net.tcp://address:port/SDKService), which opens its own SmartLink connection.
        /// </summary>
        public static void OpenSmartLinkConnection(string SmartLinkAddress, int tcpEndpointPort)
        {
            smartLinkAddress = SmartLinkAddress;
            serviceProxy = new WCFServiceProxyImpl(new InstanceContext(new SmartLinkCallback()), SDKEndpointBinding(),
                new EndpointAddress("net.tcp://" + SmartLinkAddress + ":" + tcpEndpointPort + "/SDKService"));
            CommandResult result = serviceProxy.OpenSmartLinkConnection(SmartLinkAddress, CallTypes.SDK);
            CheckForError(result.ResultCode, result.ResultBuffer == null ? "" : result.ResultBuffer.ToString(), result.CommandSent, "0");
        }

        /// <summary>
        /// The binding of the SmartService TCP endpoint, the same on the host and its callers:
        /// no security, and room for pictures.
        /// </summary>
        public static NetTcpBinding SDKEndpointBinding()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.MaxBufferSize = int.MaxValue;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            return binding;
        }

        /// <summary>
        /// Opens the service process's SmartLink connection before its hosts take requests: on the
        /// address already opened, else on the local machine.
        /// </summary>
        public static void ServiceRegistration()
        {
            OpenSmartLinkConnection(smartLinkAddress ?? "localhost");
        }

        internal static SmartLinkCall GetSmartLinkCallImpl()
        {
            return serviceProxy == null ? new SmartLinkCall() : new SmartLinkCall(serviceProxy);
        }

        #endregion

        #region Commands

        internal static StringBuilder SendCommandAndGetResult(List<SmartLinkCommandParam> commandParams)
        {
            return SendCommandAndGetCommandResult(commandParams).ResultBuffer;
        }

        /// <summary>
        /// Sends the command and throws the SmartLink error its reply reports.
        /// </summary>
        internal static CommandResult SendCommandAndGetCommandResult(List<SmartLinkCommandParam> commandParams)
        {
            CommandResult result = GetSmartLinkCallImpl().SendDataToSmartWebDLL(CommandBuilder.BuildCommand(commandParams), null);
            CheckForError(result.ResultCode, result.ResultBuffer.ToString(), result.CommandSent, "0");
            return result;
        }

        /// <summary>
        /// Throws on a code other than 0, the message led by the error name SmartLink gives for the
        /// code, as JSmartLink forms it: "SMARTLINK_UNKNOWN_WEB_ID. Error Code = 62".
        /// </summary>
        internal static void CheckForError(int resultCode, string resultBuffer, string commandSent, string languageBypassCode)
        {
            if (resultCode == 0)
                return;

            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam { Value = "GETFRIENDLYERRORCODETEXT", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam { Value = resultCode.ToString(), Name = "ERRORSMARTLINKCODE" });
            param.Add(new SmartLinkCommandParam { Value = languageBypassCode, Name = "LANGUAGEBYPASSCODE" });
            CommandResult error = GetSmartLinkCallImpl().SendDataToSmartWebDLL(CommandBuilder.BuildCommand(param), null);

            string name = resultCode.ToString();
            SmartLinkDataRow row = error.ResultCode == 0 ? BuildDictionnary(error.ResultBuffer).FirstOrDefault() : null;
            if (row != null && row.ContainsKey("ERRORSMARTLINKCODE"))
                name = ((SmartLinkDataValue)row["ERRORSMARTLINKCODE"]).Value;
            throw new SmartLinkSDKException(name + ". Error Code = " + resultCode.ToString());
        }

        /// <summary>
        /// Sends a command that answers bytes (a picture, a signature, a graphic background) for the
        /// component whose id goes under idName; the bytes come back in the CommandResult.
        /// </summary>
        public static CommandResult GetBinaryData(string SessionKey, string id, string command, string idName, string pictureVersion, Stream stream)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam { Value = command, Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam { Value = id, Name = idName });
            if (!string.IsNullOrEmpty(pictureVersion))
                param.Add(new SmartLinkCommandParam { Value = pictureVersion, Name = "PICTUREVERSION" });

            CommandResult result = GetSmartLinkCallImpl().SendDataToSmartWebDLL(CommandBuilder.BuildCommand(param), stream);
            CheckForError(result.ResultCode, result.ResultBuffer.ToString(), result.CommandSent, "0");
            return result;
        }

        /// <summary>
        /// Appends the row's fields, and the rows of its child tables inline; fields not set are
        /// left out.
        /// </summary>
        private static void BuildCommandParams(List<SmartLinkCommandParam> commandParams, SmartLinkDataRow row)
        {
            foreach (KeyValuePair<string, ISmartLinkDataValue> field in row)
            {
                SmartLinkDataValue value = field.Value as SmartLinkDataValue;
                if (value != null && value.Value != ValueNotSet)
                    commandParams.Add(new SmartLinkCommandParam { Value = value.Value, Name = field.Key });
                else if (field.Value is SmartLinkDataTable)
                    foreach (SmartLinkDataRow child in (SmartLinkDataTable)field.Value)
                        BuildCommandParams(commandParams, child);
            }
        }

        private static void removeParam(List<SmartLinkCommandParam> commandParams, string name)
        {
            commandParams.RemoveAll(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private static void removeParams(List<SmartLinkCommandParam> commandParams, string[] names)
        {
            foreach (string name in names)
                removeParam(commandParams, name);
        }

        private static void AddAccessLevelsParams(SmartLinkDataRow row, List<SmartLinkCommandParam> commandParams)
        {
            AddTableParams(row, "CARDACCESSLEVELS", "ACCESSLEVELID", commandParams);
        }

        private static void AddCardIntrusionsParams(SmartLinkDataRow row, List<SmartLinkCommandParam> commandParams)
        {
            AddTableParams(row, "CARDUSERS", "PANELID", commandParams);
        }

        private static void AddCardDoorAccessParams(SmartLinkDataRow row, List<SmartLinkCommandParam> commandParams)
        {
            AddTableParams(row, "CARDSCHEDULES", "DOORID", commandParams);
        }

        /// <summary>
        /// Sends each row of a card's child table as repeated fields, the key that opens the row in
        /// BuildDictionnaryForCard first; fields not set are left out.
        /// </summary>
        private static void AddTableParams(SmartLinkDataRow row, string tableName, string rowKey, List<SmartLinkCommandParam> commandParams)
        {
            foreach (SmartLinkDataRow child in (SmartLinkDataTable)row[tableName])
                foreach (KeyValuePair<string, ISmartLinkDataValue> field in child.OrderBy(f => f.Key != rowKey))
                    if (((SmartLinkDataValue)field.Value).Value != ValueNotSet)
                        commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)field.Value).Value, Name = field.Key });
        }

        #endregion

        #region Replies

        /// <summary>
        /// The reply's KEY=VALUE fields, one string each, without STX, ETX and separators.
        /// </summary>
        internal static ArrayList SplitBuf(StringBuilder result)
        {
            return new ArrayList(result.ToString().Trim('\x02', '\x03').Split(new char[] { '\x1C' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Flat rows, each starting where the reply's first key comes again.
        /// </summary>
        internal static SmartLinkDataTable BuildDictionnary(StringBuilder result, string[] extendedFields = null)
        {
            return BuildRows(result, extendedFields);
        }

        private static SmartLinkDataTable BuildDictionnaryForCardList(StringBuilder result, string[] infoFields)
        {
            return BuildRows(result, infoFields, "CARDID");
        }

        private static SmartLinkDataTable BuildDictionnaryForCardNumberInfo(StringBuilder result)
        {
            return BuildRows(result, null, "CARDID");
        }

        /// <summary>
        /// Info and number label rows; number labels come back in the info labels' layout, so a
        /// row's CARDINFOID is its CARDNUMBERID too, the name CardNumberLabels reads.
        /// </summary>
        private static SmartLinkDataTable BuildDictionnaryForInfoLabels(StringBuilder result)
        {
            SmartLinkDataTable table = BuildRows(result, null, "CARDINFOID", "CARDNUMBERID");
            foreach (SmartLinkDataRow row in table)
                if (row.ContainsKey("CARDINFOID") && !row.ContainsKey("CARDNUMBERID"))
                    row["CARDNUMBERID"] = new SmartLinkDataValue(((SmartLinkDataValue)row["CARDINFOID"]).Value);
            return table;
        }

        private static SmartLinkDataTable BuildDictionnaryForItemValueList(StringBuilder result)
        {
            return BuildRows(result, null, "ITEMVALUE");
        }

        private static SmartLinkDataTable BuildDictionnaryForComponentsStates(StringBuilder result)
        {
            return BuildRows(result, null, "COMPONENTID");
        }

        /// <summary>
        /// Card rows with their CARDACCESSLEVELS, CARDUSERS and CARDSCHEDULES tables.
        /// </summary>
        private static SmartLinkDataTable BuildDictionnaryForCard(StringBuilder result)
        {
            return BuildNestedRows(result, "ACCESSLEVELID", "CARDACCESSLEVELS", "PANELID", "CARDUSERS", "DOORID", "CARDSCHEDULES");
        }

        /// <summary>
        /// Card rows with their CARDTRANSACTIONS; a picture that came with the reply goes in
        /// IMAGEBUFFER as base64.
        /// </summary>
        private static SmartLinkDataTable BuildDictionnaryForCardRelatedInfo(CommandResult result)
        {
            SmartLinkDataTable table = BuildNestedRows(result.ResultBuffer, "EVENTCARD", "CARDTRANSACTIONS");
            if (result.ImageBuffer != null)
                foreach (SmartLinkDataRow row in table)
                    row["IMAGEBUFFER"] = new SmartLinkDataValue(Convert.ToBase64String(result.ImageBuffer));
            return table;
        }

        /// <summary>
        /// Access level rows with their ACCESSLEVELITEMS: each ITEM field (door, schedule and floor
        /// group ids, tab-separated, as addAccessLevelCommandParams sends them) is one item row.
        /// </summary>
        private static SmartLinkDataTable BuildDictionnaryForAccessLevel(StringBuilder result)
        {
            SmartLinkDataTable table = new SmartLinkDataTable();
            SmartLinkDataRow row = null;
            string firstKey = null;
            foreach (KeyValuePair<string, string> pair in SmartLinkEncoder.DecodeWithRepeats(result.ToString()))
            {
                string key = pair.Key.ToUpper();
                if (firstKey == null)
                    firstKey = key;
                if (key == firstKey)
                {
                    row = new SmartLinkDataRow();
                    row.Add("ACCESSLEVELITEMS", new SmartLinkDataTable());
                    table.Add(row);
                }
                if (key == "ITEM")
                {
                    string[] ids = (pair.Value + "\t\t").Split('\t');
                    SmartLinkDataRow item = new SmartLinkDataRow();
                    item.Add("DOORID", new SmartLinkDataValue(ids[0]));
                    item.Add("SCHEDULEID", new SmartLinkDataValue(ids[1]));
                    item.Add("FLOORGROUPID", new SmartLinkDataValue(ids[2]));
                    ((SmartLinkDataTable)row["ACCESSLEVELITEMS"]).Add(item);
                }
                else
                    row[key] = new SmartLinkDataValue(pair.Value);
            }
            return table;
        }

        /// <summary>
        /// One access group row with its ACCESSLEVELITEMS: an ACCESSLEVELID followed by GATEWAYSITEID
        /// opens an item, a later one a row of that item's ADDITIONALACCESSLEVELITEMS.
        /// </summary>
        private static SmartLinkDataRow BuildDictionnaryForCardAccessGroup(StringBuilder result)
        {
            List<KeyValuePair<string, string>> pairs = SmartLinkEncoder.DecodeWithRepeats(result.ToString()).ToList();
            SmartLinkDataRow group = null, item = null, current = null;
            for (int i = 0; i < pairs.Count; i++)
            {
                string key = pairs[i].Key.ToUpper();
                if (group == null)
                {
                    current = group = new SmartLinkDataRow();
                    group.Add("ACCESSLEVELITEMS", new SmartLinkDataTable());
                }
                if (key == "ACCESSLEVELID" && (item == null || (i + 1 < pairs.Count && pairs[i + 1].Key.ToUpper() == "GATEWAYSITEID")))
                {
                    current = item = new SmartLinkDataRow();
                    item.Add("ADDITIONALACCESSLEVELITEMS", new SmartLinkDataTable());
                    ((SmartLinkDataTable)group["ACCESSLEVELITEMS"]).Add(item);
                }
                else if (key == "ACCESSLEVELID")
                {
                    current = new SmartLinkDataRow();
                    ((SmartLinkDataTable)item["ADDITIONALACCESSLEVELITEMS"]).Add(current);
                }
                current[key] = new SmartLinkDataValue(pairs[i].Value);
            }
            return group;
        }

        /// <summary>
        /// Reads a reply into rows: a row starts on each of rowKeys (on the reply's first key when
        /// none is given) and fields before the first row are left out. Keys are upper-cased; the
        /// tab-separated values of EXTENDEDFIELD go under the names of extendedFields.
        /// </summary>
        private static SmartLinkDataTable BuildRows(StringBuilder result, string[] extendedFields, params string[] rowKeys)
        {
            SmartLinkDataTable table = new SmartLinkDataTable();
            SmartLinkDataRow row = null;
            foreach (KeyValuePair<string, string> pair in SmartLinkEncoder.DecodeWithRepeats(result.ToString()))
            {
                string key = pair.Key.ToUpper();
                if (rowKeys.Length == 0)
                    rowKeys = new string[] { key };
                if (rowKeys.Contains(key))
                {
                    row = new SmartLinkDataRow();
                    table.Add(row);
                }
                if (row == null)
                    continue;
                if (key == "EXTENDEDFIELD" && extendedFields != null)
                {
                    string[] values = pair.Value.Split('\t');
                    for (int i = 0; i < extendedFields.Length; i++)
                        row[extendedFields[i].ToUpper()] = new SmartLinkDataValue(i < values.Length ? values[i] : "");
                }
                else
                    row[key] = new SmartLinkDataValue(pair.Value);
            }
            return table;
        }

        /// <summary>
        /// Reads rows with child tables: a row starts where the reply's first key comes again; a key
        /// of children (key, table name, key, table name, ...) opens a row of that table, and the
        /// keys after it fill that child row. A table joins its row with its first child row, after
        /// the row's own fields, or empty at the end.
        /// </summary>
        private static SmartLinkDataTable BuildNestedRows(StringBuilder result, params string[] children)
        {
            SmartLinkDataTable table = new SmartLinkDataTable();
            SmartLinkDataRow row = null, child = null;
            string firstKey = null;
            foreach (KeyValuePair<string, string> pair in SmartLinkEncoder.DecodeWithRepeats(result.ToString()))
            {
                string key = pair.Key.ToUpper();
                int index = Array.IndexOf(children, key);
                if (firstKey == null)
                    firstKey = key;
                if (key == firstKey)
                {
                    row = new SmartLinkDataRow();
                    table.Add(row);
                    child = null;
                }
                else if (index >= 0 && index % 2 == 0)
                {
                    if (!row.ContainsKey(children[index + 1]))
                        row.Add(children[index + 1], new SmartLinkDataTable());
                    child = new SmartLinkDataRow();
                    ((SmartLinkDataTable)row[children[index + 1]]).Add(child);
                }
                (child ?? row)[key] = new SmartLinkDataValue(pair.Value);
            }
            foreach (SmartLinkDataRow parent in table)
                for (int i = 1; i < children.Length; i += 2)
                    if (!parent.ContainsKey(children[i]))
                        parent.Add(children[i], new SmartLinkDataTable());
            return table;
        }

        #endregion
    }
}
