using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using log4net;
using Pelreria.Enumeration;
using Newtonsoft.Json;


namespace Pelreria.SmartLinkSDK.DAL
{
    public partial class DataService
    {
        /// <summary>
        /// Parses a reply of "KEY=VALUE" lines into records with one nested table of graphic
        /// objects. The first key seen becomes the record separator, so every later line with that
        /// same key starts a new record. Lines without an "=" or with a blank key are skipped.
        /// </summary>
        private static SmartLinkDataTable BuildDictionnaryForGraphic(StringBuilder result)
        {
            SmartLinkDataTable ret = new SmartLinkDataTable();

            // SplitBuf is expected to yield one string per reply line. Each element is cast to
            // string by the foreach, so any other element type would throw.
            ArrayList lines = SplitBuf(result);
            string recordKey = string.Empty;
            SmartLinkDataRow rec = null;
            // Each record gets its own graphic table, created when its separator line is read, so
            // a graphic row shows up only under the record it follows.
            SmartLinkDataTable graphicTable = null;
            SmartLinkDataRow graphicRow = null;
            // Once a COMPONENTID line has been seen, this stays true until the next separator line.
            // Until then every later non-separator key is stored on the current graphic row and
            // never on the record.
            bool GraphicFound = false;

            foreach (string line in lines)
            {
               
                ArrayList subParams = new ArrayList();
                // The split limit of 2 keeps any "=" inside the value. For example "NAME=a=b"
                // gives the key "NAME" and the value "a=b".
                subParams.AddRange(line.Split(new char[] { '=' }, 2));

                if (subParams.Count == 2 && subParams[0].ToString().Trim().Length>0 )
                {
                    // This only runs for the first valid line, because rec is never reset to null
                    // afterwards. Separator matching ignores case, since both sides are
                    // upper-cased.
                    if (rec == null)
                        recordKey = subParams[0].ToString().ToUpper();
                    if (recordKey == subParams[0].ToString().ToUpper())
                    {
                        rec = new SmartLinkDataRow();
                        rec.Add(subParams[0].ToString().ToUpper(), new SmartLinkDataValue(subParams[1].ToString()));

                        // The row is added to the result before its other fields are filled. Later
                        // lines keep writing into this same row object until the next separator
                        // line appears.
                        ret.Add(rec);

                        graphicTable = new SmartLinkDataTable();
                        GraphicFound = false;
                        rec.Add("GRAPHICOBJECTS", graphicTable);

                    }
                    else
                    {
                        // A COMPONENTID line opens a new graphic row in the record's table. Only
                        // this key starts a graphic row, and all keys after it fill that row.
                        if (subParams[0].ToString().ToUpper() == "COMPONENTID")
                        {
                            GraphicFound = true;
                            graphicRow = new SmartLinkDataRow();
                            graphicTable.Add(graphicRow);
                            graphicRow.Add(subParams[0].ToString().ToUpper(), new SmartLinkDataValue(subParams[1].ToString()));
                        }
                        else if (GraphicFound)
                        {
                            graphicRow.Add(subParams[0].ToString().ToUpper(), new SmartLinkDataValue(subParams[1].ToString()));
                        }
                        else
                        {
                            // This is reached only before the current record's first COMPONENTID
                            // line, so these are the record's own fields. Keys are stored in upper
                            // case, so lookups must use upper-case names.
                            rec.Add(subParams[0].ToString().ToUpper(), new SmartLinkDataValue(subParams[1].ToString()));
                        }
                    }

                }

            }
            
            // If the reply has no usable line, an empty table is returned.
            return ret;
        }

        #region Door
        /// <summary>
        /// Send command to get door information via ID ( no data
        /// </summary>
        /// <param name="_SessionKey"></param>
        /// <param name="componentID"></param>
        /// <returns></returns>
        internal static SmartLinkDataRow GetDoor(string _SessionKey, int componentID)
        {
            // Every command starts with the session key as WEBKEY and the command name as COMMAND.
            // The door ID is then added as a named parameter.
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });


            StringBuilder SBresult = SendCommandAndGetResult(param);

            // SingleOrDefault gives null on an empty reply and throws if the server returns more
            // than one record.
            SmartLinkDataRow ret = BuildDictionnary(SBresult).SingleOrDefault();


            return ret;

        }

        /// <summary>
        /// Update informations about a door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="smartLinkDataRow"></param>
        /// <param name="componentID"></param>
        internal static void UpdateDoor(string SessionKey, SmartLinkDataRow smartLinkDataRow, int componentID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "MODIFYDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });

            // The row's fields are appended after the fixed parameters. The ID field is then
            // removed, so only DOORID, taken from componentID, identifies the door.
            BuildCommandParams(param, smartLinkDataRow);
            // This follows BuildCommandParams so that an ID field copied from the row cannot
            // travel with the command.
            removeParam(param, "ID");

            SendCommandAndGetResult(param);


        }
        /// <summary>
        /// Delete an existing door.
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        public static void DeleteDoor(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DeleteDoor", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Get last door access from database depending of doorID and accessType
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="doorID"></param>
        /// <param name="accessType">0 = entry or 1 = exit </param>
        /// <returns></returns>
        public static SmartLinkDataTable GetLastDoorAccess(string SessionKey, int doorID, string accessType)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETLASTACCESS", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = doorID.ToString(), Name = "DOORID" });

            // When accessType is null or empty, no ISEXITDOOR parameter is sent at all.
            if (!string.IsNullOrEmpty(accessType))
            {
                accessType = accessType.ToUpper();
                // This comparison ignores case against the DoorTypes names. Exit maps to "1" and
                // Entry to "0". Any other text, such as "1" itself, is passed on upper-cased as it
                // was given.
                if (accessType == DoorTypes.Exit.ToString().ToUpper())
                {
                    accessType = "1";
                }
                else if (accessType == DoorTypes.Entry.ToString().ToUpper())
                {
                    accessType = "0";
                }

                param.Add(new SmartLinkCommandParam() { Value = accessType, Name = "ISEXITDOOR" });
            }

            /** ISEXITDOOR needs to be 1 or 0, NULL is not accepted **/


            StringBuilder sbresult = SendCommandAndGetResult(param);

            return BuildDictionnary(sbresult);
        }


        /// <summary>
        /// Manage door lock (consider as a physical lock sent to panel)
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        public static void LockDoor(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "LOCKDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Allow unlocking a door that has been locked via LockDoor method or by schedule
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        public static void UnlockDoor(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "UNLOCKDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Unlock a door for a temporary time then relock
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="doorDelay"></param>
        public static void UnlockTemporaryDoor(string SessionKey, int componentID, int doorDelay)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "UNLOCKTEMPODOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });
            // DOORDELAY is sent as the plain integer with no check, so zero or negative values
            // also reach the server.
            param.Add(new SmartLinkCommandParam() { Value = doorDelay.ToString(), Name = "DOORDELAY" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Modify the unlock schedule of a single door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="FkUnlockSchedule"></param>
        public static void ModifyDoorUnlockSchedule(string SessionKey, int componentID, int FkUnlockSchedule)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "ModifyDoorUnlockSchedule", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });
            param.Add(new SmartLinkCommandParam() { Value = FkUnlockSchedule.ToString(), Name = "FkUnlockSchedule" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Send Arm command to panel for this door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void ArmDoor(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "ARMDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });
            // FORCESEND is always sent as "1" or "0", never left out.
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Send Disarm command to panel for this door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void DisarmDoor(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DISARMDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Send Arm2 command to panel for this door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void ArmDoor2(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "ARMDOOR2", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Send Disarm 2 command to panel for this door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void DisarmDoor2(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DISARMDOOR2", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Send Arm command to panel for dor group doors
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void ArmDoorGroup(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "ARMDOORGROUP", Name = "COMMAND" });
            // The group is identified by DOORGROUPID, not DOORID, although the argument has the
            // same name as in the single-door commands.
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORGROUPID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Sned DisArm Command to panel for door group
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void DisarmDoorGroup(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DISARMDOORGROUP", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORGROUPID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Disabling door sensor
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        public static void DisableDoorContact(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DISABLEDOORCONTACT", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DOORID" });

            SendCommandAndGetResult(param);
        }
        /// <summary>
        /// Enable Door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void EnableDoor(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "ENABLEDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Disable Door
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void DisableDoor(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DisableDoor", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Enable Door 2
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void EnableDoor2(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "ENABLEDOOR2", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Disbale Door 2
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <param name="forceSend"></param>
        public static void DisableDoor2(string SessionKey, int componentID, bool forceSend)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DisableDoor2", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });
            param.Add(new SmartLinkCommandParam() { Value = forceSend ? "1" : "0", Name = "FORCESEND" });

            SendCommandAndGetResult(param);
        }
 

        /// <summary>
        /// Return doors attached to provided controllerID
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="controllerID"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetDoorsExitReaderInfos(string SessionKey, int controllerID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GetDoorsExitReaderInfo", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = controllerID.ToString(), Name = "ControllerId" });

            StringBuilder sbresult = SendCommandAndGetResult(param);

            return BuildDictionnary(sbresult);
        }

        /// <summary>
        /// Return door status
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentID"></param>
        /// <returns></returns>
        public static SmartLinkDataRow GetDoorStatus(string SessionKey, int componentID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "DOORSTATUS", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "DoorID" });

            StringBuilder sbresult = SendCommandAndGetResult(param);
            // This returns null when the reply holds no record and throws when it holds more than
            // one.
            return  BuildDictionnary(sbresult).SingleOrDefault();

        }

        /// <summary>
        /// Return doors associated to an access level provided
        /// </summary>
        /// <param name="SessionKey">Necessary for command ( as all commands)</param>
        /// <param name="cardTypeIDs">the card type identification list</param>
        /// <param name="shortReturn">Will generate an attribute of the root tag to indicate the version of the return { YES| NO}</param>
        /// <returns></returns>
        public static SmartLinkDataTable GetDoorByCardType(string SessionKey, string[] cardTypeIDs, string shortReturn)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GetDoorByCardType", Name = "COMMAND" });

            // Each ID becomes its own repeated "cardTypeId" parameter, one per array element. A
            // null array throws here. An empty array sends the command with no card type at all.
            foreach (string ctype in cardTypeIDs)
            {
                param.Add(new SmartLinkCommandParam() { Value = ctype, Name = "cardTypeId" });
            }
            // ShortReturn is sent only when a value is given, and that value is passed through
            // unchecked.
            if (!string.IsNullOrEmpty(shortReturn))
            {
                param.Add(new SmartLinkCommandParam() { Value = shortReturn, Name = "ShortReturn" });
            }


            StringBuilder sbresult = SendCommandAndGetResult(param);
            return BuildDictionnary(sbresult);
        }

        /// <summary>
        ///  Return doors associated to an access level provided
        /// </summary>
        /// <param name="SessionKey">Necessary for command ( as all commands)</param>
        /// <param name="cardAccessGroupIDs">array of all cardAccessgroupd where we want to know associated doors</param>
        /// <param name="shortReturn">Will generate an attribute of the root tag to indicate the version of the return { YES| NO}</param>
        /// <returns></returns>
        public static SmartLinkDataTable GetDoorByCardAccessGroup(string SessionKey, string[] cardAccessGroupIDs, string shortReturn)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GetDoorByCardAccessGroup", Name = "COMMAND" });

            // Each group ID is sent as its own repeated "cardAccessGroupId" parameter. A null
            // array throws here.
            foreach (string cardAccessGroup in cardAccessGroupIDs)
            {
                param.Add(new SmartLinkCommandParam() { Value = cardAccessGroup, Name = "cardAccessGroupId" });
            }
            if (!string.IsNullOrEmpty(shortReturn))
            {
                param.Add(new SmartLinkCommandParam() { Value = shortReturn, Name = "ShortReturn" });

            }

            StringBuilder sbresult = SendCommandAndGetResult(param);
            return BuildDictionnary(sbresult);
        }

        /// <summary>
        ///  Return doors associated to an access level provided
        /// </summary>
        /// <param name="SessionKey">Necessary for command ( as all commands)</param>
        /// <param name="accessLevelIDs">cardTypeID to retreive all doors </param>
        /// <param name="shortReturn">Will generate an attribute of the root tag to indicate the version of the return { YES| NO}</param>
        /// <returns></returns>
        public static SmartLinkDataTable GetDoorByAccessLevel(string SessionKey, string[] accessLevelIDs, string shortReturn)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GetDoorByAccessLevel", Name = "COMMAND" });

            // Each access level ID is sent as its own repeated "accessLevelId" parameter. A null
            // array throws here.
            foreach (string accessLevelId in accessLevelIDs)
            {
                param.Add(new SmartLinkCommandParam() { Value = accessLevelId, Name = "accessLevelId" });
            }
            if (!string.IsNullOrEmpty(shortReturn))
            {
                param.Add(new SmartLinkCommandParam() { Value = shortReturn, Name = "ShortReturn" });

            }

            StringBuilder sbresult = SendCommandAndGetResult(param);
            return BuildDictionnary(sbresult);
        }

        /// <summary>
        /// Get list of doors id with inraw
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="listFilter"></param>
        /// <param name="listParent"></param>
        /// <param name="listNTM"></param>
        /// <param name="listGSI"></param>
        /// <param name="includeUndefined"></param>
        /// <param name="addRoot"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetListDoorException(string SessionKey, string listFilter, string listParent, string listNTM, string listGSI, bool includeUndefined,
            bool addRoot, string extendedFields, int physicalAddress)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETLISTDOOREXCEPTION", Name = "COMMAND" });


            // Each optional list parameter is added only when a value is supplied.
            if (!string.IsNullOrEmpty(listFilter))
                param.Add(new SmartLinkCommandParam() { Value = listFilter, Name = "LISTFIELDFILTER" });

            if (!string.IsNullOrEmpty(listParent))
            {
                int val = 0;
                // A value that does not parse as an integer, or parses to zero or less, is dropped
                // and not sent. For example, "0", "-3" and "abc" are all left out, while "12" is
                // sent as given.
                int.TryParse(listParent, out val);
                if (val > 0)
                    param.Add(new SmartLinkCommandParam() { Value = listParent.ToString(), Name = "LISTPARENT" });
            }

            if (!string.IsNullOrEmpty(listNTM))
            {
                int val = 0;
                int.TryParse(listNTM, out val);
                if (val > 0)
                    param.Add(new SmartLinkCommandParam() { Value = listNTM.ToString(), Name = "LISTNTM" });
            }

            if (!string.IsNullOrEmpty(listGSI))
            {
                int val = 0;
                int.TryParse(listGSI, out val);
                if (val > 0)
                    param.Add(new SmartLinkCommandParam() { Value = listGSI.ToString(), Name = "LISTGSI" });
            }

            param.Add(new SmartLinkCommandParam() { Value = includeUndefined ? "1" : "0", Name = "UNDEFINED" });

            if (!string.IsNullOrEmpty(extendedFields))
            {
                // The server takes extended field names separated by tabs. For example,
                // "NAME,TYPE" is sent as "NAME\tTYPE".
                extendedFields = extendedFields.Replace(",", "\t");
                param.Add(new SmartLinkCommandParam() { Value = extendedFields, Name = "EXTENDEDFIELD" });
            }

            // Zero is a valid address here. Any negative value, such as -1, leaves PhysicalAddress
            // out of the command.
            if (physicalAddress >=0)
                param.Add(new SmartLinkCommandParam() { Value = physicalAddress.ToString(), Name = "PhysicalAddress" });

            param.Add(new SmartLinkCommandParam() { Value = addRoot ? "1" : "0", Name = "ADDROOT" });

            StringBuilder sbresult = SendCommandAndGetResult(param);
            // The field list given to BuildDictionnary is split on both tab and comma, so it
            // matches whether or not the replacement above ran. A null extendedFields passes null.
            // An empty string yields one empty name.
            return BuildDictionnary(sbresult, extendedFields != null ? extendedFields.Split(new char[] { '\t', ',' }) : null);
        }

        #endregion

        #region GlobalInterlock

        /// <summary>
        /// Return all global interlock without doors associated
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetGlobalInterlock(string SessionKey)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETGLOBALINTERLOCK", Name = "COMMAND" });


            StringBuilder sbresult = SendCommandAndGetResult(param);
            return BuildDictionnary(sbresult);
        }

        #endregion

        #region RollCall

        /// <summary>
        /// Return all rollCall without doors associated
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetRollCall(string SessionKey)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETROLLCALL", Name = "COMMAND" });


            StringBuilder sbresult = SendCommandAndGetResult(param);
            return BuildDictionnary(sbresult);
        }

        /// <summary>
        /// Grab all doors to give the roll call information
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="RollCallIndex"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetRollCallInformation(string SessionKey, string RollCallIndex)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETROLLCALLINFORMATION", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = RollCallIndex, Name = "ROLLCALLINDEX" });

            StringBuilder sbresult = SendCommandAndGetResult(param);
            return BuildDictionnary(sbresult);
        }

        #endregion

        public static void SetAccessLevelDoor(string _SessionKey, int doorID ,SmartLinkDataRow row)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "SETACCESSLEVELDOOR", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam() { Value = doorID.ToString(), Name = "DOORID" });

            // If the row has no DOORACCESSLEVELITEMS table, only the door ID is sent.
            SmartLinkDataTable _dt = row["DOORACCESSLEVELITEMS"] as SmartLinkDataTable;
            if (_dt != null)
            {
                foreach (SmartLinkDataRow r in _dt)
                {
                    // Every item row must contain ACCESSLEVELID, SCHEDULEID and FLOORGROUPID. A
                    // missing key or a non-SmartLinkDataValue entry throws here.
                    if ((r["ACCESSLEVELID"] as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                    {
                        // Items are flattened into repeated parameters in row order. The server
                        // sees ACCESSLEVELID, SCHEDULEID and FLOORGROUPID triples, each field left
                        // out when it holds the "not set" marker.
                        param.Add(new SmartLinkCommandParam() { Value = (r["ACCESSLEVELID"] as SmartLinkDataValue).Value, Name = "ACCESSLEVELID" });
                    }
                    if ((r["SCHEDULEID"] as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                    {
                        param.Add(new SmartLinkCommandParam() { Value = (r["SCHEDULEID"] as SmartLinkDataValue).Value, Name = "SCHEDULEID" });
                    }
                    if ((r["FLOORGROUPID"] as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                    {
                        param.Add(new SmartLinkCommandParam() { Value = (r["FLOORGROUPID"] as SmartLinkDataValue).Value, Name = "FLOORGROUPID" });
                    }
                }
            }

            SendCommandAndGetResult(param);
        }

        /// <summary>
        /// Get list of owner by type
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentType"></param>
        /// <param name="extraFields"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetListOwner(string SessionKey, ComponentTypes componentType, string[] extraFields)
        {
            // This overload sends no owner filter and no group, and it excludes undefined entries.
            return GetListOwner(SessionKey, componentType, null, extraFields, false, null);
        }

        /// <summary>
        /// Get list of owner by type and/or OwnerID
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="componentType"></param>
        /// <param name="OwnerID"></param>
        /// <param name="extendedFields"></param>
        /// <param name="includesUndefined"></param>
        /// <param name="associateGroup"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetListOwner(string SessionKey, ComponentTypes componentType, int? OwnerID, string[] extendedFields, bool includesUndefined, string associateGroup)
        {

            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam() { Value = "GETLISTOWNERBY", Name = "COMMAND" });
            // The component type's enum name is sent under COMPONENTID, not a numeric ID.
            param.Add(new SmartLinkCommandParam() { Value = componentType.ToString(), Name = "COMPONENTID" });
            param.Add(new SmartLinkCommandParam() { Value = includesUndefined ? "1" : "0", Name = "UNDEFINED" });
            if (extendedFields != null && extendedFields.Length > 0)
            {
                // The field names are joined with tabs and no trailing separator. For example,
                // {"A","B"} becomes "A\tB".
                string ext = "";
                foreach (string s in extendedFields)
                {
                    if (ext != "")
                        ext += "\t";
                    ext += s;
                }
                param.Add(new SmartLinkCommandParam() { Value = ext, Name = "EXTENDEDFIELD" });
            }
            // A null OwnerID or a negative one leaves LISTOWNER out. Zero is sent.
            if (OwnerID.HasValue && OwnerID.Value >=0)
            {
                param.Add(new SmartLinkCommandParam() { Value = OwnerID.Value.ToString(), Name = "LISTOWNER" });
            }
            if (!string.IsNullOrEmpty(associateGroup))
            {
                param.Add(new SmartLinkCommandParam() { Value = associateGroup, Name = "ASSOCIATEGROUP" });
            }

            StringBuilder result = SendCommandAndGetResult(param);

            // The same extendedFields array is passed so the parser knows which extra columns to
            // expect.
            return BuildDictionnary(result, extendedFields);
        }
    }
}
