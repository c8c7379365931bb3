/*
 * Turns method arguments into ordered lists of named text parameters for the server's list, search
 * and card commands, and sends each list through SendCommandAndGetResult. The reply is parsed into
 * SmartLinkDataTable rows by BuildDictionnary, or by BuildDictionnaryForCard for a single card.
 * Every request starts with the session key under WEBKEY and the command name under COMMAND, then
 * adds the options that carry a value, with booleans sent as "1" or "0". The plain and extended
 * variants of the owner and list queries differ only in a flag that picks the command name, and
 * each pair feeds one shared builder. The card writers copy the fields of a SmartLinkDataRow into
 * parameters, skip unset values, then drop the fields of empty card-number slots before sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel.Web;
using Pelreria.Enumeration;

namespace Pelreria.SmartLinkSDK.DAL
{
    public partial class DataService
    {

        /// <summary>
        /// Get the doors, cabinets and sites that the user has right to see
        /// </summary>
        /// <param name="SessionKey"></param>
        /// <param name="associateGroup">Must the search include children of the group</param>
        public static SmartLinkDataTable GetListOwner(
            string SessionKey,
            string componentID,
            string subComponentID,
            string listFilter,
            int? OwnerID,
            string extendedFields,
            bool includesUndefined,
            bool associateGroup,
            bool noExtendedSchedule,
            string doorOrCab,
            string GSIMultiInAccount,
            string singleDoor,
            string siteSupported,
            int physicalAddress,
            string FieldID)
        {
            // Forwards every argument unchanged with extendedCommand set to false, so the request
            // goes out as GETLISTOWNERBY. Changes to the parameter set belong in DoGetListOwnerBy
            // so both owner variants stay aligned.
            return DoGetListOwnerBy(SessionKey, componentID, subComponentID, listFilter, OwnerID, extendedFields,
                                    includesUndefined, associateGroup, false, noExtendedSchedule, doorOrCab, GSIMultiInAccount, singleDoor,
                                    siteSupported, physicalAddress, FieldID);
        }

        /// <summary>
        /// Same contract as GetListOwner, but extendedCommand is passed as true, so the request is
        /// sent as GETLISTEXTOWNERBY.
        /// </summary>
        public static SmartLinkDataTable GetListExtOwnerBy(
            string SessionKey,
            string componentID,
            string subComponentID,
            string listFilter,
            int? OwnerID,
            string extendedFields,
            bool includesUndefined,
            bool associateGroup,
            bool noExtendedSchedule,
            string doorOrCab,
            string GSIMultiInAccount,
            string singleDoor,
            string siteSupported,
            int physicalAddress,
            string FieldID)
        {
            return DoGetListOwnerBy(SessionKey, componentID, subComponentID, listFilter, OwnerID, extendedFields,
                                    includesUndefined, associateGroup, true, noExtendedSchedule, doorOrCab, GSIMultiInAccount, singleDoor,
                                    siteSupported, physicalAddress, FieldID);
        }

        /// <summary>
        /// Shared builder for both owner queries: it assembles the parameter list, sends it, and
        /// names the returned columns from extendedFields. Optional text arguments that are null or
        /// empty are left out entirely rather than sent blank, while UNDEFINED, ASSOCIATEGROUP,
        /// NOEXTENDEDSCHEDULE and SITESUPPORTED are always sent.
        /// </summary>
        public static SmartLinkDataTable DoGetListOwnerBy(
            string SessionKey,
            string componentID,
            string subComponentID,
            string listFilter,
            int? OwnerID,
            string extendedFields,
            bool includesUndefined,
            bool associateGroup,
            bool extendedCommand,
            bool noExtendedSchedule,
            string doorOrCab,
            string GSIMultiInAccount,
            string singleDoor,
            string siteSupported,
            int physicalAddress,
            string FieldID)
        {

            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();

            param.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            // The two owner variants diverge only here: extendedCommand selects between the
            // extended and the plain command name.
            param.Add(new SmartLinkCommandParam { Value = extendedCommand ? "GETLISTEXTOWNERBY" : "GETLISTOWNERBY", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam { Value = componentID, Name = "COMPONENTID" });

            if (!string.IsNullOrEmpty(subComponentID))
                param.Add(new SmartLinkCommandParam { Value = subComponentID, Name = "SUBCOMPONENTID" });

            // A null OwnerID leaves LISTOWNER out. Any value, including 0 or a negative number, is
            // sent as its decimal text.
            if (OwnerID.HasValue)
                param.Add(new SmartLinkCommandParam { Value = OwnerID.Value.ToString(), Name = "LISTOWNER" });

            if (!string.IsNullOrEmpty(listFilter))
                param.Add(new SmartLinkCommandParam { Value = listFilter, Name = "LISTFIELDFILTER" });

            param.Add(new SmartLinkCommandParam { Value = includesUndefined ? "1" : "0", Name = "UNDEFINED" });

            // Callers may pass the field list comma separated, and commas become tabs before
            // sending, so "NAME,STATE" goes out as "NAME\tSTATE". The local variable keeps its
            // comma form, which the column split at the end relies on.
            if (extendedFields != null && extendedFields.Length > 0)
                param.Add(new SmartLinkCommandParam { Value = extendedFields.Replace(",", "\t"), Name = "EXTENDEDFIELD" });

            param.Add(new SmartLinkCommandParam { Value = associateGroup ? "1" : "0", Name = "ASSOCIATEGROUP" });

            param.Add(new SmartLinkCommandParam { Value = noExtendedSchedule ? "1" : "0", Name = "NOEXTENDEDSCHEDULE" });

            if (!string.IsNullOrEmpty(doorOrCab))
                param.Add(new SmartLinkCommandParam { Value = doorOrCab, Name = "DOORORCAB" });

            if (!string.IsNullOrEmpty(GSIMultiInAccount))
                param.Add(new SmartLinkCommandParam { Value = GSIMultiInAccount, Name = "GSIMULTIINACCOUNT" });

            if (!string.IsNullOrEmpty(singleDoor))
                param.Add(new SmartLinkCommandParam { Value = singleDoor, Name = "SINGLEDOOR" });

            // An absent siteSupported is defaulted to "0", so SITESUPPORTED is always present in
            // the request.
            if (string.IsNullOrEmpty(siteSupported))
            {
                siteSupported = "0";
            }
            param.Add(new SmartLinkCommandParam { Value = siteSupported, Name = "SITESUPPORTED" });

            // A negative address such as -1 leaves PHYSICALADDRESS out; 0 and above are sent.
            if (physicalAddress >= 0)
            {
                param.Add(new SmartLinkCommandParam { Value = physicalAddress.ToString(), Name = "PHYSICALADDRESS" });
            }

            if (!string.IsNullOrEmpty(FieldID))
            {
                param.Add(new SmartLinkCommandParam { Value = FieldID, Name = "FIELDID" });
            }

            // Blocks on the server round trip; the returned builder holds the raw reply that
            // BuildDictionnary parses.
            StringBuilder containerComponentList = SendCommandAndGetResult(param);

            // Column names come from extendedFields split on both tab and comma, so either
            // separator works: "NAME,STATE" yields NAME and STATE. A null extendedFields passes
            // null, giving BuildDictionnary no extra column names.
            return BuildDictionnary(containerComponentList, extendedFields == null ? null : extendedFields.Split(new char[] { '\t', ',' }));
        }

        /// <summary>
        /// Get the component types list from the server
        /// </summary>
        /// <param name="componentType"></param>
        /// <returns></returns>
        public static SmartLinkDataTable GetList(string SessionKey, ComponentTypes componentType)
        {
            // Minimal listing request: only the session, the command and the component type are
            // sent, with no filters or optional flags.
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();
            param.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam { Value = "GETLIST", Name = "COMMAND" });
            // Enum ToString yields the member name, so the server receives the type's name rather
            // than its number. A value with no named member would be sent as its number.
            param.Add(new SmartLinkCommandParam { Value = componentType.ToString(), Name = "COMPONENTID" });
            StringBuilder containerComponentList = SendCommandAndGetResult(param);
            // No extended fields were requested, so no column names are passed to the parser.
            return BuildDictionnary(containerComponentList, null);
        }

        public static SmartLinkDataTable GetList(
            string SessionKey,
            string componentID,
            string subComponentID,
            string listFilter,
            string listParent,
            string listNTM,
            string listGSI,
            bool includeUndefined,
            bool addRoot,
            string extendedFields,
            bool noExtendedSchedule,
            string doorOrCab,
            string GSIMultiInAccount,
            string singleDoor,
            string siteSupported,
            string excludeFromDA,
            int physicalAddress,
            string FieldID)
        {
            // Forwards with extendedCommand false, so the request is sent as GETLIST. Parameter
            // changes belong in DoGetList so both list variants stay aligned.
            return DoGetList(SessionKey, componentID, subComponentID, listFilter, listParent, listNTM, listGSI, includeUndefined, addRoot, extendedFields, false, noExtendedSchedule, doorOrCab, GSIMultiInAccount, singleDoor, siteSupported, excludeFromDA, physicalAddress, FieldID);
        }

        public static SmartLinkDataTable GetListExt(
            string SessionKey,
            string componentID,
            string subComponentID,
            string listFilter,
            string listParent,
            string listNTM,
            string listGSI,
            bool includeUndefined,
            bool addRoot,
            string extendedFields,
            bool noExtendedSchedule,
            string doorOrCab,
            string GSIMultiInAccount,
            string singleDoor,
            string siteSupported,
            string excludeFromDA,
            int physicalAddress,
            string FieldID)
        {
            // Identical to GetList except that extendedCommand is true, which sends GETLISTEXT.
            return DoGetList(SessionKey, componentID, subComponentID, listFilter, listParent, listNTM, listGSI, includeUndefined, addRoot, extendedFields, true, noExtendedSchedule, doorOrCab, GSIMultiInAccount, singleDoor, siteSupported, excludeFromDA, physicalAddress, FieldID);
        }

        /// <summary>
        /// Shared builder for both list variants. Compared with the owner builder it adds parent,
        /// NTM and GSI filters, which must be positive integers, as well as EXCLUDEFROMDA and
        /// ADDROOT, and it has no owner or group options. It throws ApplicationException before
        /// anything is sent when a parent, NTM or GSI value is present but invalid.
        /// </summary>
        private static SmartLinkDataTable DoGetList(
            string SessionKey,
            string componentID,
            string subComponentID,
            string listFilter,
            string listParent,
            string listNTM,
            string listGSI,
            bool includeUndefined,
            bool addRoot,
            string extendedFields,
            bool extendedCommand,
            bool noExtendedSchedule,
            string doorOrCab,
            string GSIMultiInAccount,
            string singleDoor,
            string siteSupported,
            string excludeFromDA,
            int physicalAddress,
            string FieldID)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();

            param.Add(new SmartLinkCommandParam { Value = SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam { Value = extendedCommand ? "GETLISTEXT" : "GETLIST", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam { Value = componentID, Name = "COMPONENTID" });

            if (!string.IsNullOrEmpty(subComponentID))
                param.Add(new SmartLinkCommandParam { Value = subComponentID, Name = "SUBCOMPONENTID" });

            if (!string.IsNullOrEmpty(listFilter))
                param.Add(new SmartLinkCommandParam { Value = listFilter, Name = "LISTFIELDFILTER" });

            // Null, empty and "0" all mean no parent filter. Anything else must parse as a
            // positive int: "12" is sent as LISTPARENT, while "-3" or "abc" throws before the
            // server is contacted. The caller's original text is sent, not the parsed number.
            if (!string.IsNullOrEmpty(listParent) && listParent != "0")
            {
                int tempListParent = 0;
                if (int.TryParse(listParent, out tempListParent) && tempListParent > 0)
                {
                    param.Add(new SmartLinkCommandParam { Value = listParent.ToString(), Name = "LISTPARENT" });
                }
                else
                {
                    throw new ApplicationException("LISTParent is not an integer");
                }
            }

            // Same rule as the parent filter: empty or "0" leaves LISTNTM out, a positive integer
            // is sent, and anything else throws.
            if (!string.IsNullOrEmpty(listNTM) && listNTM != "0")
            {
                int tempListNTM = 0;
                if (int.TryParse(listNTM, out tempListNTM) && tempListNTM > 0)
                {
                    param.Add(new SmartLinkCommandParam { Value = listNTM.ToString(), Name = "LISTNTM" });
                }
                else
                {
                    throw new ApplicationException("LISTNTM is not an integer");
                }
            }

            // Same rule for LISTGSI: empty or "0" leaves it out, a positive integer is sent, and
            // anything else throws, including "-5".
            if (!string.IsNullOrEmpty(listGSI) && listGSI != "0")
            {
                int tempListGSI = 0;
                if (int.TryParse(listGSI, out tempListGSI) && tempListGSI > 0)
                {
                    param.Add(new SmartLinkCommandParam { Value = listGSI.ToString(), Name = "LISTGSI" });
                }
                else
                {
                    throw new ApplicationException("LISTGSI is not an integer");
                }
            }

            // SITESUPPORTED defaults to "0" when not given, so the server always receives it.
            if (string.IsNullOrEmpty(siteSupported))
                siteSupported = "0";
            
            param.Add(new SmartLinkCommandParam { Value = siteSupported, Name = "SITESUPPORTED" });

            // EXCLUDEFROMDA is always sent: the caller's text when it is present, otherwise "0".
            if (!string.IsNullOrEmpty(excludeFromDA))
            {
                param.Add(new SmartLinkCommandParam { Value = excludeFromDA, Name = "EXCLUDEFROMDA" });
            }
            else
            {
                param.Add(new SmartLinkCommandParam { Value = "0", Name = "EXCLUDEFROMDA" });
            }

            param.Add(new SmartLinkCommandParam { Value = includeUndefined ? "1" : "0", Name = "UNDEFINED" });

            // Unlike the owner builder, this replaces extendedFields with its tab-separated form.
            // The final split accepts tabs as well as commas, so the column names come out the
            // same either way.
            if (!string.IsNullOrEmpty(extendedFields))
            {
                extendedFields = extendedFields.Replace(",", "\t");
                param.Add(new SmartLinkCommandParam { Value = extendedFields, Name = "EXTENDEDFIELD" });
            }

            param.Add(new SmartLinkCommandParam { Value = addRoot ? "1" : "0", Name = "ADDROOT" });

            param.Add(new SmartLinkCommandParam { Value = noExtendedSchedule ? "1" : "0", Name = "NOEXTENDEDSCHEDULE" });

            if (!string.IsNullOrEmpty(doorOrCab))
                param.Add(new SmartLinkCommandParam { Value = doorOrCab, Name = "DOORORCAB" });

            if (!string.IsNullOrEmpty(GSIMultiInAccount))
                param.Add(new SmartLinkCommandParam { Value = GSIMultiInAccount, Name = "GSIMULTIINACCOUNT" });

            if (!string.IsNullOrEmpty(singleDoor))
                param.Add(new SmartLinkCommandParam { Value = singleDoor, Name = "SINGLEDOOR" });

            // Negative values such as -1 leave PHYSICALADDRESS out; zero and above are sent.
            if (physicalAddress >= 0)
            {
                param.Add(new SmartLinkCommandParam { Value = physicalAddress.ToString(), Name = "PHYSICALADDRESS" });
            }

            if (!string.IsNullOrEmpty(FieldID))
            {
                param.Add(new SmartLinkCommandParam { Value = FieldID, Name = "FIELDID" });
            }

            StringBuilder containerComponentList = SendCommandAndGetResult(param);

            // Splits on tab and comma to name the extended columns: "NAME,STATE" became
            // "NAME\tSTATE" above and yields NAME and STATE here. Null passes no column names.
            return BuildDictionnary(containerComponentList, extendedFields == null ? null : extendedFields.Split(new char[] { '\t', ',' }));
        }

        /// <summary>
        /// Builds a GETFIND request. Unlike the list builders, LISTFILTERTYPE, LISTFILTER and
        /// LISTINDEX are sent even when null or empty. LISTNUMBERTOREAD, ALLCARDNUMBER and
        /// LISTSTARTVALUE are always sent, the numbers as their decimal text.
        /// </summary>
        public static SmartLinkDataTable GetFind(string _SessionKey, string componentID, string subComponentID, string filter, string contains, int numberToRead, string listIndex, int listStartValue, string extendedFields, bool allCardNumber, string listFieldFilter)
        {
            //we need to create a strting list of filter from the string filter
            string[] listFilter = null;
            if (!string.IsNullOrEmpty(extendedFields))
            {
                // Only commas separate column names here: "NAME,STATE" gives NAME and STATE. A
                // null or empty extendedFields leaves the names null.
                listFilter = extendedFields.Split(new char[] { ',' });
            }

            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();

            param.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam { Value = "GETFIND", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam { Value = componentID, Name = "COMPONENTID" });

            if (!string.IsNullOrEmpty(subComponentID))
                param.Add(new SmartLinkCommandParam { Value = subComponentID, Name = "SUBCOMPONENTID" });

            param.Add(new SmartLinkCommandParam { Value = numberToRead.ToString(), Name = "LISTNUMBERTOREAD" });

            // The same field list goes to the server with commas turned into tabs, while the
            // column names above were taken from the comma form.
            if (!string.IsNullOrEmpty(extendedFields))
                param.Add(new SmartLinkCommandParam { Value = extendedFields.Replace(",", "\t"), Name = "EXTENDEDFIELD" });

            param.Add(new SmartLinkCommandParam { Value = contains, Name = "LISTFILTERTYPE" });
            param.Add(new SmartLinkCommandParam { Value = filter, Name = "LISTFILTER" });

            param.Add(new SmartLinkCommandParam { Value = listIndex, Name = "LISTINDEX" });
            param.Add(new SmartLinkCommandParam { Value = allCardNumber ? "1" : "0", Name = "ALLCARDNUMBER" });
            param.Add(new SmartLinkCommandParam { Value = listStartValue.ToString(), Name = "LISTSTARTVALUE" });

            // LISTFIELDFILTER is optional here and is left out when empty, unlike LISTFILTER
            // above.
            if (!string.IsNullOrEmpty(listFieldFilter))
                param.Add(new SmartLinkCommandParam { Value = listFieldFilter, Name = "LISTFIELDFILTER" });

            StringBuilder containerComponentList = SendCommandAndGetResult(param);

            return BuildDictionnary(containerComponentList, listFilter);
        }

        /// <summary>
        /// Fetches one card by numeric id with GETCARDINFO. Only the SHORTRETURN and
        /// INCLUDELASTACCESS entries of extraParameters are forwarded and any other key is ignored.
        /// A null dictionary, or a null value for either key, leaves that parameter out.
        /// </summary>
        internal static SmartLinkDataRow GetCard(string _SessionKey, int componentID, Dictionary<string, string> extraParameters)
        {
            List<SmartLinkCommandParam> param = new List<SmartLinkCommandParam>();

            param.Add(new SmartLinkCommandParam { Value = _SessionKey, Name = "WEBKEY" });
            param.Add(new SmartLinkCommandParam { Value = "GETCARDINFO", Name = "COMMAND" });
            param.Add(new SmartLinkCommandParam { Value = componentID.ToString(), Name = "CARDID" });

            if (extraParameters != null)
            {
                if (extraParameters.ContainsKey("SHORTRETURN"))
                {
                    string shortReturn = extraParameters["SHORTRETURN"];
                    if (shortReturn != null)
                        param.Add(new SmartLinkCommandParam { Value = shortReturn, Name = "SHORTRETURN" });
                }

                if (extraParameters.ContainsKey("INCLUDELASTACCESS"))
                {
                    string includeLastAccess = extraParameters["INCLUDELASTACCESS"];
                    if (includeLastAccess != null)
                        param.Add(new SmartLinkCommandParam { Value = includeLastAccess, Name = "INCLUDELASTACCESS" });
                }
            }
            StringBuilder containerComponentList = SendCommandAndGetResult(param);

            // The card reply is parsed by BuildDictionnaryForCard rather than BuildDictionnary.
            // SingleOrDefault returns null when the reply holds no row and throws
            // InvalidOperationException when it holds more than one, so callers must handle a null
            // result.
            SmartLinkDataRow row = BuildDictionnaryForCard(containerComponentList).SingleOrDefault();

            return row;


        }

        /// <summary>
        /// Add a card to the system
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="smartLinkDataRow"></param>
        /// <returns></returns>
        public static int AddCard(String sessionID, SmartLinkDataRow smartLinkDataRow)
        {
            // Parameter order is the session and command first, then the row's fields in
            // enumeration order, then removal of ID and of the fields of empty card slots.
            var param = new List<SmartLinkCommandParam>();

            param.Add(new SmartLinkCommandParam { Name = "WEBKEY", Value = sessionID });
            param.Add(new SmartLinkCommandParam { Name = "COMMAND", Value = "ADDCARD" });

            // Each entry of the row becomes a parameter, except three collection keys that are
            // expanded by helper methods. Those helpers read the row themselves and append to
            // param. The three key comparisons are case sensitive, while the
            // DELETECARDID/SAVEASCARDID test upper-cases the key first.
            foreach (var pair in smartLinkDataRow)
            {
                if (pair.Key == "CARDACCESSLEVELS")
                    AddAccessLevelsParams(smartLinkDataRow, param);
                else if (pair.Key == "CARDUSERS")
                    AddCardIntrusionsParams(smartLinkDataRow, param);
                else if (pair.Key == "CARDSCHEDULES")
                    AddCardDoorAccessParams(smartLinkDataRow, param);
                else
                    if (pair.Key.ToUpper() == "DELETECARDID" || pair.Key.ToUpper() == "SAVEASCARDID")
                    {
                        // For DELETECARDID and SAVEASCARDID, "0" counts as no value and is not
                        // sent, so only a nonzero card id reaches the server.
                        if ((pair.Value as SmartLinkDataValue).Value.ToString() != "0")  //Do not send "0"
                        {
                            if ((pair.Value as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                            {
                                param.Add(new SmartLinkCommandParam { Name = pair.Key.ToString(), Value = (pair.Value as SmartLinkDataValue).Value });
                            }
                        }
                    }
                    else
                    {
                        // Fields that still hold the SMARTLINK_VALUE_NOT_SET marker were never
                        // assigned and are left out, so the marker is not sent as data.
                        if ((pair.Value as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                        {
                            param.Add(new SmartLinkCommandParam { Name = pair.Key.ToString(), Value = (pair.Value as SmartLinkDataValue).Value });
                        }
                    }
            }

            // Removes any ID entry copied from the row; the card id this method returns is read
            // from the server's reply instead.
            removeParam(param, "ID");

            // Each of the five card-number slots is checked the same way: when CARDNUMBERn is
            // empty, its USINGENDDATEn, TRACEn, CARDSTATEn and DISPLAYCARDNUMBERn fields are
            // dropped. For example, a row with only CARDNUMBER1 filled keeps slot 1's fields and
            // sends none of those for slots 2 to 5.
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER1"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE1", "TRACE1", "CARDSTATE1", "DISPLAYCARDNUMBER1" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER2"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE2", "TRACE2", "CARDSTATE2", "DISPLAYCARDNUMBER2" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER3"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE3", "TRACE3", "CARDSTATE3", "DISPLAYCARDNUMBER3" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER4"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE4", "TRACE4", "CARDSTATE4", "DISPLAYCARDNUMBER4" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER5"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE5", "TRACE5", "CARDSTATE5", "DISPLAYCARDNUMBER5" });


            // Sends ADDCARD and blocks until the reply arrives.
            StringBuilder containerComponentList = SendCommandAndGetResult(param);

            // SingleOrDefault throws InvalidOperationException if the reply holds more than one
            // row.
            SmartLinkDataRow addedCard = BuildDictionnary(containerComponentList, null).SingleOrDefault();

            // The reply's CARDID is returned as the card's id; int.Parse throws FormatException if
            // that text is not a whole number.
            return int.Parse((addedCard["CARDID"] as SmartLinkDataValue).Value);

        }
        /// <summary>
        /// Add or Update a Card
        /// </summary>
        /// <param name="sessionID">session key of the user</param>
        /// <param name="smartLinkDataRow">fields of the card to send to the command</param>
        /// <param name="componentID">ID of the card</param>
        /// <returns>ID of the card returned by the ADDMODIFYCARD command</returns>
        public static int AddUpdateCard(String sessionID, SmartLinkDataRow smartLinkDataRow, int componentID)
        {
            // Builds the same parameter list as AddCard, but sends it under ADDMODIFYCARD and
            // places CARDID, taken from componentID, right after the command.
            var param = new List<SmartLinkCommandParam>();

            param.Add(new SmartLinkCommandParam { Name = "WEBKEY", Value = sessionID });
            param.Add(new SmartLinkCommandParam { Name = "COMMAND", Value = "ADDMODIFYCARD" });
            // componentID identifies the card. The row's ID entry is removed below, so ID from the
            // row does not reach the server alongside this CARDID.
            param.Add(new SmartLinkCommandParam { Name = "CARDID", Value = componentID.ToString() });

            // Fields are copied under the same rules as AddCard: collection keys go to the
            // helpers, and "0" ids and unset marker values are skipped.
            foreach (var pair in smartLinkDataRow)
            {
                if (pair.Key == "CARDACCESSLEVELS")
                    AddAccessLevelsParams(smartLinkDataRow, param);
                else if (pair.Key == "CARDUSERS")
                    AddCardIntrusionsParams(smartLinkDataRow, param);
                else if (pair.Key == "CARDSCHEDULES")
                    AddCardDoorAccessParams(smartLinkDataRow, param);
                else
                    if (pair.Key.ToUpper() == "DELETECARDID" || pair.Key.ToUpper() == "SAVEASCARDID")
                    {
                        if ((pair.Value as SmartLinkDataValue).Value.ToString() != "0")  //Do not send "0"
                        {
                            if ((pair.Value as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                            {
                                param.Add(new SmartLinkCommandParam { Name = pair.Key.ToString(), Value = (pair.Value as SmartLinkDataValue).Value });
                            }
                        }
                    }
                    else
                    {
                        if ((pair.Value as SmartLinkDataValue).Value != "SMARTLINK_VALUE_NOT_SET")
                        {
                            param.Add(new SmartLinkCommandParam { Name = pair.Key.ToString(), Value = (pair.Value as SmartLinkDataValue).Value });
                        }
                    }
            }

            // Drops the row's ID before sending.
            removeParam(param, "ID");

            // Same slot rule as AddCard: an empty CARDNUMBERn removes that slot's USINGENDDATEn,
            // TRACEn, CARDSTATEn and DISPLAYCARDNUMBERn.
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER1"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE1", "TRACE1", "CARDSTATE1", "DISPLAYCARDNUMBER1" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER2"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE2", "TRACE2", "CARDSTATE2", "DISPLAYCARDNUMBER2" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER3"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE3", "TRACE3", "CARDSTATE3", "DISPLAYCARDNUMBER3" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER4"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE4", "TRACE4", "CARDSTATE4", "DISPLAYCARDNUMBER4" });

            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER5"] as SmartLinkDataValue).Value))
                removeParams(param, new string[] { "USINGENDDATE5", "TRACE5", "CARDSTATE5", "DISPLAYCARDNUMBER5" });



            // Sends ADDMODIFYCARD and blocks until the reply arrives.
            StringBuilder containerComponentList = SendCommandAndGetResult(param);

            // SingleOrDefault throws InvalidOperationException if more than one row comes back.
            SmartLinkDataRow addedCard = BuildDictionnary(containerComponentList, null).SingleOrDefault();

            // The reply's CARDID is parsed and returned; int.Parse throws FormatException on
            // non-numeric text.
            return int.Parse((addedCard["CARDID"] as SmartLinkDataValue).Value);

        }
    }
}
