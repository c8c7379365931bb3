/*
 * Builds and sends access-level commands. Each public or internal method assembles a list of named
 * parameters that starts with WEBKEY holding the session key and COMMAND naming the operation, and
 * hands it to SendCommandAndGetResult. Where the reply matters, the method turns the returned text
 * into SmartLinkDataTable rows. Add and update share addAccessLevelCommandParams, which copies the
 * optional header fields and one tab-separated ITEM per child row from a SmartLinkDataRow. Door
 * lookups use a dedicated parser that groups key=value reply lines into parent rows sharing one
 * child table; the other reads go through BuildDictionnary or BuildDictionnaryForAccessLevel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Web.Configuration;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK.DAL
{
    public partial class DataService
    {
        /// <summary>
        /// Reads one access level, sent as ACCESSLEVELID, and parses the reply with
        /// BuildDictionnaryForAccessLevel.
        /// </summary>
        internal static SmartLinkDataRow GetAccessLevel(string _SessionKey ,int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "GETACCESSLEVEL", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "ACCESSLEVELID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);

            SmartLinkDataTable accessLevelItems = BuildDictionnaryForAccessLevel(result);
            // SingleOrDefault gives null when the reply yields no rows and throws
            // InvalidOperationException when it yields more than one, so callers must handle a
            // null row.
            SmartLinkDataRow dataRow =  accessLevelItems.SingleOrDefault();
            return dataRow;
        }

        /// <summary>
        /// Creates an access level from a populated row and returns the new ID from the reply;
        /// GATEWAYSITEID is read here and the other fields through addAccessLevelCommandParams.
        /// </summary>
        internal static int AddAccessLevel(string sessionID, SmartLinkDataRow smartLinkDataRow)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "ADDACCESSLEVEL", Name = "COMMAND" });
            // Only creation sends GATEWAYSITEID; the update path identifies the level by
            // ACCESSLEVELID, so this field stays out of the shared helper.
            commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)smartLinkDataRow["GATEWAYSITEID"]).Value.ToString() , Name = "GATEWAYSITEID" });

            addAccessLevelCommandParams(smartLinkDataRow, commandParams);

            StringBuilder result = SendCommandAndGetResult(commandParams);

            // Single throws unless the reply parses to exactly one row, and int.Parse throws if
            // that row's ACCESSLEVELID is not an integer; a reply row with ACCESSLEVELID=42
            // returns 42.
            return int.Parse(((SmartLinkDataValue)BuildDictionnary(result).Single()["ACCESSLEVELID"]).Value.ToString());
        }

        /// <summary>
        /// Modifies access level componentID with the row's fields; the reply is read into result
        /// but not inspected.
        /// </summary>
        internal static void UpdateAccessLevel(string sessionID, SmartLinkDataRow smartLinkDataRow, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "MODIFYACCESSLEVEL", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "ACCESSLEVELID" });

            addAccessLevelCommandParams(smartLinkDataRow, commandParams);

            StringBuilder result = SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Appends the optional header fields and then one ITEM per child row, after whatever
        /// identifying parameters the caller already added.
        /// </summary>
        private static void addAccessLevelCommandParams(SmartLinkDataRow smartLinkDataRow, List<SmartLinkCommandParam> commandParams)
        {
            string scheduleID = ((SmartLinkDataValue)smartLinkDataRow["DEFAULTSCHEDULEID"]).Value;
            string floorGroupsID = ((SmartLinkDataValue)smartLinkDataRow["DEFAULTFLOORSGROUPID"]).Value;

            // Schedule and floor-group defaults are skipped when empty, "0" or the not-set marker,
            // so only real IDs are sent; Value must be non-null because Length is read first.
            if (scheduleID.Length > 0 && scheduleID != "0" && scheduleID != "SMARTLINK_VALUE_NOT_SET") commandParams.Add(new SmartLinkCommandParam { Value = scheduleID, Name = "DEFAULTSCHEDULEID" });
            if (floorGroupsID.Length > 0 && floorGroupsID != "0" && floorGroupsID != "SMARTLINK_VALUE_NOT_SET") commandParams.Add(new SmartLinkCommandParam { Value = floorGroupsID, Name = "DEFAULTFLOORSGROUPID" });
            // Names are checked only against the not-set marker, so an empty name is still sent,
            // unlike the ID fields above.
            if (((SmartLinkDataValue)smartLinkDataRow["PRIMARYNAME"]).Value.ToString() != "SMARTLINK_VALUE_NOT_SET") commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)smartLinkDataRow["PRIMARYNAME"]).Value.ToString(), Name = "PRIMARYNAME" });
            if (((SmartLinkDataValue)smartLinkDataRow["SECONDARYNAME"]).Value.ToString() != "SMARTLINK_VALUE_NOT_SET") commandParams.Add(new SmartLinkCommandParam { Value = ((SmartLinkDataValue)smartLinkDataRow["SECONDARYNAME"]).Value.ToString(), Name = "SECONDARYNAME" });

            // The as cast yields null if ACCESSLEVELITEMS is not a SmartLinkDataTable, and the
            // foreach would then throw NullReferenceException; an empty table adds no ITEM
            // parameters.
            SmartLinkDataTable accessLevelItems = smartLinkDataRow["ACCESSLEVELITEMS"] as SmartLinkDataTable;
            foreach (SmartLinkDataRow item in accessLevelItems)
            {
                // Each ITEM value is DOORID, SCHEDULEID and FLOORGROUPID joined by tabs, with any
                // not-set field written as 0; door 12, an unset schedule and floor group 3 give
                // "12\t0\t3".
                StringBuilder sb = new StringBuilder();
                if (((SmartLinkDataValue)item["DOORID"]).Value != "SMARTLINK_VALUE_NOT_SET") sb.Append(((SmartLinkDataValue)item["DOORID"]).Value.ToString()); else sb.Append("0");
                sb.Append("\t");
                if (((SmartLinkDataValue)item["SCHEDULEID"]).Value != "SMARTLINK_VALUE_NOT_SET") sb.Append(((SmartLinkDataValue)item["SCHEDULEID"]).Value.ToString()); else sb.Append("0");
                sb.Append("\t");
                if (((SmartLinkDataValue)item["FLOORGROUPID"]).Value != "SMARTLINK_VALUE_NOT_SET") sb.Append(((SmartLinkDataValue)item["FLOORGROUPID"]).Value.ToString()); else sb.Append("0");
                // Several parameters share the name ITEM, one per child row, and are told apart
                // only by their order.
                commandParams.Add(new SmartLinkCommandParam { Value = sb.ToString(), Name = "ITEM" });
            }
            
        }

        public static void DeleteAccessLevel(string sessionID, int componentID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = sessionID, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "DELETEACCESSLEVEL", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "ACCESSLEVELID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);
        }

        /// <summary>
        /// Looks up the access levels attached to one door; only the first parent row from the
        /// parser is returned, or null if it produced none.
        /// </summary>
        public static SmartLinkDataRow GetAccessLevelDoor(string _SessionKey, int doorID)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "GETACCESSLEVELDOOR", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = doorID.ToString(), Name = "DOORID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);

            return BuildDictionnaryForAccessLevelDoor(result).FirstOrDefault();
            
        }

        /// <summary>
        /// Parses key=value reply lines into parent rows, each carrying a DOORACCESSLEVELITEMS
        /// table of child rows; an empty reply yields an empty table.
        /// </summary>
        private static SmartLinkDataTable BuildDictionnaryForAccessLevelDoor(StringBuilder result)
        {
            SmartLinkDataTable dataTable = new SmartLinkDataTable();
            ArrayList lines = DataService.SplitBuf(result);

            // The first key seen becomes the reference key; every later line with that key,
            // compared case-insensitively, starts a new parent row.
            string parentKeyReference = string.Empty;

            SmartLinkDataRow parentRow = null;
            // childTable is created once, so every parent row's DOORACCESSLEVELITEMS points to
            // this same table, which gathers the child rows from the whole reply.
            SmartLinkDataTable childTable = new SmartLinkDataTable();
            SmartLinkDataRow childRow = null;
            // isChildRow is never reset: once any ACCESSLEVELID has appeared, all later
            // non-reference fields go to the current child row, even after a new parent row
            // starts.
            bool isChildRow = false;

            foreach (string line in lines)
            {
                ArrayList pair = new ArrayList();
                // Splitting with a limit of 2 keeps any further '=' inside the value; lines with
                // no '=' or a blank key fail the test below and are skipped.
                pair.AddRange(line.Split(new char[] { '=' }, 2));
                
                if (pair.Count == 2 && pair[0].ToString().Trim().Length > 0)
                {
                    if (parentRow == null)
                        parentKeyReference = pair[0].ToString().ToUpper();

                    // If the very first key is ACCESSLEVELID, it becomes the reference key, so
                    // those lines start parent rows instead of child rows.
                    if (parentKeyReference == pair[0].ToString().ToUpper())
                    {
                        parentRow = new SmartLinkDataRow();
                        dataTable.Add(parentRow);
                        parentRow.Add("DOORACCESSLEVELITEMS", childTable);

                        // Keys are stored upper-cased but untrimmed, and values are kept exactly
                        // as received.
                        parentRow.Add(pair[0].ToString().ToUpper(), new SmartLinkDataValue(pair[1].ToString()));
                    }
                    else
                    {
                        // Trace: lines DOORID=5, NAME=Front, ACCESSLEVELID=2, NAME=Staff give one
                        // parent row with DOORID and NAME=Front, and one child row with
                        // ACCESSLEVELID=2 and NAME=Staff.
                        if (pair[0].ToString().ToUpper() == "ACCESSLEVELID")
                        {
                            isChildRow = true;
                            childRow = new SmartLinkDataRow();
                            childTable.Add(childRow);
                            childRow.Add(pair[0].ToString().ToUpper(), new SmartLinkDataValue(pair[1].ToString()));
                        }  
                        else if (isChildRow)
                        {
                            childRow.Add(pair[0].ToString().ToUpper(), new SmartLinkDataValue(pair[1].ToString()));
                        }
                        else
                        {
                            parentRow.Add(pair[0].ToString().ToUpper(), new SmartLinkDataValue(pair[1].ToString()));
                        }
                    }
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Fetches the access-level template for a site; dataroot is sent as GATEWAYSITEID and the
        /// parsed table is returned whole.
        /// </summary>
        public static SmartLinkDataTable GetAccessLevelsTemplate(string _SessionKey, string dataroot)
        {
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam>();
            commandParams.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
            commandParams.Add(new SmartLinkCommandParam { Value = "GETACCESSLEVELTEMPLATE", Name = "COMMAND" });
            commandParams.Add(new SmartLinkCommandParam { Value = dataroot, Name = "GATEWAYSITEID" });

            StringBuilder result = SendCommandAndGetResult(commandParams);

            return BuildDictionnary(result);
        }

        /// <summary>
        /// This method will determine if a list of access levels contains any legacy controllers
        /// </summary>
        public static SmartLinkDataRow ContainsLegacyControllers(string SessionKey, int accessLevel1, int accessLevel2, int accessLevel3, int accessLevel4)
        {
            // Only positive IDs are sent, each under its positional name, so gaps are possible:
            // levels 5, 0, 7, 0 send only ACCESSLEVEL1=5 and ACCESSLEVEL3=7.
            List<SmartLinkCommandParam> commandParams = new List<SmartLinkCommandParam> {
                new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" },
                new SmartLinkCommandParam { Value = "ContainsLegacyControllers", Name = "COMMAND" }
            };

            if (accessLevel1 > 0)
            {
                commandParams.Add(new SmartLinkCommandParam { Value = accessLevel1.ToString(), Name = "ACCESSLEVEL1"});
            }
            if (accessLevel2 > 0)
            {
                commandParams.Add(new SmartLinkCommandParam { Value = accessLevel2.ToString(), Name = "ACCESSLEVEL2" });
            }
            if (accessLevel3 > 0)
            {
                commandParams.Add(new SmartLinkCommandParam { Value = accessLevel3.ToString(), Name = "ACCESSLEVEL3" });
            }
            if (accessLevel4 > 0)
            {
                commandParams.Add(new SmartLinkCommandParam { Value = accessLevel4.ToString(), Name = "ACCESSLEVEL4" });
            }

            StringBuilder result = SendCommandAndGetResult(commandParams);

            // First throws InvalidOperationException when the reply parses to no rows; any rows
            // after the first are ignored.
            SmartLinkDataRow dataRow = BuildDictionnary(result).First();
            return dataRow;

        }
    }
}
