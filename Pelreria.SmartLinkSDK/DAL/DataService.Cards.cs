/*
 * Builds and sends the card commands of the smart_web.dll link. These commands create or modify
 * cards, delete them, list and search them, and read card details, badges, transactions and door
 * access; others read or set the card info and card number labels. Most methods follow the same
 * path: they fill a new list of SmartLinkCommandParam name/value pairs that starts with the
 * session key as WEBKEY and the command name as COMMAND, then pass it to the shared
 * SendCommandAndGetResult sender of DataService. The reading methods then turn the returned buffer
 * into a SmartLinkDataTable or a single SmartLinkDataRow with one of the BuildDictionnary parsers.
 * All methods here are static and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK.DAL
{
    /// <summary>
    /// This class is used to communicate with the smart_web.dll
    /// </summary>
    public partial class DataService
    {
        /// <summary>Implementation of the UpdateCard command.
        /// <param name="sessionID">Current session ID.</param>
        /// <param name="smartLinkDataRow">Card's properties to add/modify</param>
        /// <param name="componentID">Card ID for modify, 0 Card for Add operation</param>                
        /// </summary>
        public static int UpdateCard(string sessionID, SmartLinkDataRow smartLinkDataRow, int componentID)
        {

            // Both the add path and the modify path send MODIFYCARD; only the CARDID value placed
            // below differs between them.
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = sessionID, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "MODIFYCARD", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "CARDID" });

            // Walks every key/value entry of the row and turns it into parameters. The list-valued
            // keys are routed to their helpers before the generic branches, because those branches
            // cast each value to SmartLinkDataValue. The three list keys and the generic branch
            // compare keys case-sensitively; only DELETECARDID and SAVEASCARDID are matched after
            // ToUpper.
            foreach (var item in smartLinkDataRow)
            {
                //Handle AccessLevels Lists and JaggedLists
                if (item.Key == "CARDACCESSLEVELS")
                {
                    // The helper gets the whole row and the parameter list that is sent below, not
                    // item.Value, so anything it adds travels with this command.
                    AddAccessLevelsParams(smartLinkDataRow, parameters);
                }
                //Handle CardIntrusion List
                else if (item.Key == "CARDUSERS")
                {
                    // CARDUSERS is handed to AddCardIntrusionsParams with the whole row and the
                    // shared list, the same way as the access levels above.
                    AddCardIntrusionsParams(smartLinkDataRow, parameters);
                }
                //Handle Door Access Lists
                else if (item.Key == "CARDSCHEDULES")
                {
                    // CARDSCHEDULES goes to AddCardDoorAccessParams, again with the whole row and
                    // the shared list.
                    AddCardDoorAccessParams(smartLinkDataRow, parameters);
                }
                else if (item.Key.ToUpper() == "DELETECARDID" || item.Key.ToUpper() == "SAVEASCARDID")
                {
                    // DELETECARDID and SAVEASCARDID are sent only when their value is neither "0"
                    // nor the not-set marker. For example, a SAVEASCARDID of "0" adds nothing,
                    // while "17" adds SAVEASCARDID=17 under the key's original casing.
                    if (((SmartLinkDataValue)item.Value).Value.ToString() != "0")
                    {
                        if (((SmartLinkDataValue)item.Value).Value != "SMARTLINK_VALUE_NOT_SET")
                        {
                            parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)item.Value).Value, Name = item.Key.ToString() });
                        }
                    }
                }
                else
                {
                    // Any other scalar entry is forwarded under its own key unless it still holds
                    // the SMARTLINK_VALUE_NOT_SET marker, so fields the caller never set stay out
                    // of the command.
                    if (((SmartLinkDataValue)item.Value).Value != "SMARTLINK_VALUE_NOT_SET")
                    {
                        parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)item.Value).Value, Name = item.Key.ToString() });
                    }
                }
            }
            // removeParam is applied to the ID name after the loop, since the loop copies every
            // row key, an ID key included, into the list.
            removeParam(parameters, "ID");

            // For each of the five card number slots, an empty or null CARDNUMBERn makes
            // removeParams run over that slot's USINGENDDATEn, TRACEn, CARDSTATEn and
            // DISPLAYCARDNUMBERn names. For example, if CARDNUMBER2 is "" the four slot-2 names
            // are removed, while slot 1 holding "12345" keeps its fields. Each CARDNUMBERn entry
            // must be a SmartLinkDataValue; otherwise the as-cast gives null and reading .Value
            // throws NullReferenceException.
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER1"] as SmartLinkDataValue).Value))
                removeParams(parameters, new string[] { "USINGENDDATE1", "TRACE1", "CARDSTATE1", "DISPLAYCARDNUMBER1" });
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER2"] as SmartLinkDataValue).Value))
                removeParams(parameters, new string[] { "USINGENDDATE2", "TRACE2", "CARDSTATE2", "DISPLAYCARDNUMBER2" });
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER3"] as SmartLinkDataValue).Value))
                removeParams(parameters, new string[] { "USINGENDDATE3", "TRACE3", "CARDSTATE3", "DISPLAYCARDNUMBER3" });
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER4"] as SmartLinkDataValue).Value))
                removeParams(parameters, new string[] { "USINGENDDATE4", "TRACE4", "CARDSTATE4", "DISPLAYCARDNUMBER4" });
            if (string.IsNullOrEmpty((smartLinkDataRow["CARDNUMBER5"] as SmartLinkDataValue).Value))
                removeParams(parameters, new string[] { "USINGENDDATE5", "TRACE5", "CARDSTATE5", "DISPLAYCARDNUMBER5" });

            // Sends the assembled list and receives the reply text as a StringBuilder.
            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            // The reply is parsed with no field list and is expected to hold one row.
            // SingleOrDefault throws InvalidOperationException if several rows come back and
            // yields the default when none do, in which case the CARDID lookup below fails.
            var row = BuildDictionnary(stringBufferReceived, null).SingleOrDefault();

            // The method returns the CARDID reported in the reply, parsed as an integer: a reply
            // CARDID of "42" returns 42, and int.Parse throws FormatException on non-numeric text.
            return int.Parse((row["CARDID"] as SmartLinkDataValue).Value);
        }

        /// <summary>Implementation of the DeleteCard command.
        /// <param name="sessionID">Current session ID.</param>
        /// <param name="componentID">Card ID</param>    
        /// <param name="activeDirectoryID">ActiveDirectoryID</param>
        /// <param name="LDAPUniqueID">LDAPUniqueID</param>            
        /// </summary>
        public static void DeleteCard(string sessionID, int componentID, int activeDirectoryID, string LDAPUniqueID)
        {
            // Builds the DeleteCard request; the reply buffer from SendCommandAndGetResult is
            // never read, so the method has no result to return.
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = sessionID, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "DeleteCard", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "CARDID" });
            // ACTIVEDIRECTORYID is sent only for positive IDs, so 0 or a negative value leaves it
            // out of the request.
            if (activeDirectoryID > 0)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = activeDirectoryID.ToString(), Name = "ACTIVEDIRECTORYID" });
            }
            // LDAPUniqueID is sent only when it is neither null nor empty, under a parameter name
            // that keeps its mixed case.
            if (!string.IsNullOrEmpty(LDAPUniqueID))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = LDAPUniqueID, Name = "LDAPUniqueID" });
            }

            SendCommandAndGetResult(parameters);
        }

        /// <summary>
        /// Shorthand for the full overload with every list option at its default. A numberOfCards
        /// of 0 becomes a read limit of 100000, the empty listIndex becomes USERNAME and the empty
        /// extendedFields becomes FkCardType. No LISTFIELDFILTER is sent, and the list starts at 0.
        /// </summary>
        public static SmartLinkDataTable GetCardList(string _SessionKey, string filter, string contains)
        {
            return GetCardList(_SessionKey, filter, contains, 0, "", 0, "", "");
        }

        public static SmartLinkDataTable GetCardList(string _SessionKey, string filter, string contains, int numberOfCards,
                                             string listIndex, int listStartValue, string extendedFields,
                                             string listFieldFilter)
        {
            // infoFields mirrors the EXTENDEDFIELD value sent below, so the parser is given the
            // same field names that were requested.
            string[] infoFields = null;
            if (string.IsNullOrEmpty(extendedFields))
            {
                infoFields = new string[] { "FkCardType" };
            }
            else
            {
                // Commas are turned into tabs so that either separator works. For
                // "Name,Phone\tEmail", infoFields becomes Name, Phone and Email, and the
                // tab-joined text is what EXTENDEDFIELD carries.
                extendedFields = extendedFields.Replace(",", "\t");
                infoFields = extendedFields.Split('\t');
            }

            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "GETFIND", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = "CARD", Name = "COMPONENTID" });

            // A numberOfCards of 0 means no caller limit and is sent as 100000; any other value,
            // negative ones included, is sent unchanged.
            if (numberOfCards == 0)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = "100000", Name = "LISTNUMBERTOREAD" });
            }
            else
            {
                parameters.Add(new SmartLinkCommandParam() { Value = numberOfCards.ToString(), Name = "LISTNUMBERTOREAD" });
            }

            // After the Replace above, extendedFields is empty only when the caller passed null or
            // empty, so this test agrees with the earlier one and EXTENDEDFIELD matches
            // infoFields.
            if (string.IsNullOrEmpty(extendedFields))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = "FkCardType", Name = "EXTENDEDFIELD" });
            }
            else
            {
                parameters.Add(new SmartLinkCommandParam() { Value = extendedFields, Name = "EXTENDEDFIELD" });
            }
            // LISTFILTERTYPE and LISTFILTER are added even when contains or filter is null or
            // empty; the short overload passes them through unchanged.
            parameters.Add(new SmartLinkCommandParam() { Value = contains, Name = "LISTFILTERTYPE" });
            parameters.Add(new SmartLinkCommandParam() { Value = filter, Name = "LISTFILTER" });

            // LISTFIELDFILTER is left out entirely when no value is given.
            if (!string.IsNullOrEmpty(listFieldFilter))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = listFieldFilter, Name = "LISTFIELDFILTER" });
            }
            // Without a listIndex, USERNAME is sent as LISTINDEX.
            if (string.IsNullOrEmpty(listIndex))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = "USERNAME", Name = "LISTINDEX" });
            }
            else
            {
                parameters.Add(new SmartLinkCommandParam() { Value = listIndex, Name = "LISTINDEX" });
            }


            // ALLCARDNUMBER is always 1, whatever the caller passes.
            parameters.Add(new SmartLinkCommandParam() { Value = "1", Name = "ALLCARDNUMBER" });

            // LISTSTARTVALUE is always sent, 0 included, as the integer's text.
            parameters.Add(new SmartLinkCommandParam() { Value = listStartValue.ToString(), Name = "LISTSTARTVALUE" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            // infoFields is handed to BuildDictionnaryForCardList together with the reply, which
            // is the only place that array is used.
            var cardList = BuildDictionnaryForCardList(stringBufferReceived, infoFields);

            return cardList;
        }

        /// <summary>Implementation of the GetCardNumberInfo command.
        /// <param name="_SessionKey">Current session ID.</param>
        /// <param name="componentID">Card ID</param>                
        /// </summary>
        public static SmartLinkDataRow GetCardNumberInfo(string _SessionKey, int componentID)
        {

            /**
             * [GETCARDNUMBERINFO] [CARDID](see COMPONENTID AND SEE [GETFIND]). WEBKEY
             */

            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // GETCARDNUMBERINFO takes only the session key and the card ID.
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GETCARDNUMBERINFO", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "CARDID" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            // A single-row reply is expected: an empty reply gives the default row, and more than
            // one row makes SingleOrDefault throw InvalidOperationException.
            SmartLinkDataRow cardNumberInfo = BuildDictionnaryForCardNumberInfo(stringBufferReceived).SingleOrDefault<SmartLinkDataRow>();

            return cardNumberInfo;
        }

        /// <summary>Implementation of the GetCardBadge command.
        /// <param name="STRSessionKey">Current session key.</param>
        /// <param name="STRCardID">Card ID</param>         
        /// <param name="STRBadging">Badging format name. It must be declared in the Smart-Web.config file.</param>       
        /// </summary>
        public static CommandResult GetCardBadge(string STRSessionKey, string STRCardID, string STRBadging)
        {
            // GetCardBadge bypasses SendCommandAndGetResult: it builds the command text itself and
            // calls SendDataToSmartWebDLL. The caller therefore receives the whole CommandResult,
            // with result code, buffer and sent command, rather than a parsed table.
            CommandResult result = null;
            // Exceptions from building or sending are rethrown unchanged, so CheckForError below
            // runs only when the call returned a result.
            try
            {
                List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
                parameters.Add(new SmartLinkCommandParam() { Value = STRSessionKey, Name = "WEBKEY" });
                parameters.Add(new SmartLinkCommandParam() { Value = "GETCARDBADGE", Name = "COMMAND" });
                parameters.Add(new SmartLinkCommandParam() { Value = STRCardID, Name = "CARDID" });
                // STRCardID and STRBadging are passed through as strings, with no check here.
                parameters.Add(new SmartLinkCommandParam() { Value = STRBadging, Name = "BADGING" });
                string stringData = CommandBuilder.BuildCommand(parameters);
                result = GetSmartLinkCallImpl().SendDataToSmartWebDLL(stringData, null);
            }
            catch (Exception)
            { throw; }

            // The result code, the reply text and the command that was sent all go to
            // CheckForError before the result reaches the caller.
            CheckForError(result.ResultCode, result.ResultBuffer.ToString(), result.CommandSent, "0");

            return result;
        }

        /// <summary>Implementation of the GetCardRelatedInfo command.
        /// <param name="_SessionKey">Current session key.</param>        
        /// <param name="componentID">Card ID</param>              
        /// </summary>
        public static SmartLinkDataRow GetCardRelatedInfo(string _SessionKey, int componentID, Dictionary<string, string> extraParameters)
        {
            // Sends GETCARDRELATEDINFO with up to three optional parameters taken from
            // extraParameters: COUNT, CATEGORIES and PHYSICALADDRESS. A null dictionary sends only
            // the session key, the command and the card ID.
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "GETCARDRELATEDINFO", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "CARDID" });
            int count = 0;
            if (extraParameters != null)
            {
                if (extraParameters.ContainsKey("COUNT"))
                {
                    string countStr = extraParameters["COUNT"];
                    // int.TryParse leaves count at 0 when the text is not a number. So "abc" or
                    // "0" sends no COUNT, "25" sends COUNT=25, and negative values are dropped as
                    // well.
                    if (countStr != null) int.TryParse(countStr, out count);
                    if (count > 0)
                    {
                        parameters.Add(new SmartLinkCommandParam() { Value = count.ToString(), Name = "COUNT" });
                    }
                }
                if (extraParameters.ContainsKey("CATEGORIES"))
                {
                    string categoriesStr = extraParameters["CATEGORIES"];
                    // The category text is parsed case-insensitively as a TransactionCategories
                    // name or number; an unknown name makes Enum.Parse throw ArgumentException,
                    // which is not caught here.
                    if (!string.IsNullOrEmpty(categoriesStr))
                    {
                        // Get the enum from the string.
                        Pelreria.Enumeration.TransactionCategories categories =
                            (Pelreria.Enumeration.TransactionCategories)Enum.Parse(typeof(Pelreria.Enumeration.TransactionCategories), categoriesStr, true);
                        // Undefined counts as no filter and is left out. Any other value is sent
                        // in numeric form through ToString("D"), so the enum name is never sent.
                        if (categories != TransactionCategories.Undefined)
                        {
                            parameters.Add(new SmartLinkCommandParam() { Value = categories.ToString("D"), Name = "CATEGORIES" });
                        }
                    }
                }
                if (extraParameters.ContainsKey("PHYSICALADDRESS"))
                {
                    string physicalAddressStr = extraParameters["PHYSICALADDRESS"];
                    if (!string.IsNullOrEmpty(physicalAddressStr))
                    {
                        int physicalAddress = 0X00000003;
                        Pelreria.Enumeration.PhysicalAddressPositions toggle = Pelreria.Enumeration.PhysicalAddressPositions.None;
                        // The converter turns the text into a PhysicalAddressPositions value, and
                        // its integer is sent. If the conversion throws for any reason,
                        // physicalAddress becomes -1 and the parameter is skipped, so a bad
                        // position drops the filter instead of failing the call.
                        try
                        {
                            SmartLinkEnumIntConverter<PhysicalAddressPositions> converter =
                                new SmartLinkEnumIntConverter<PhysicalAddressPositions>();
                            toggle = (PhysicalAddressPositions)converter.ConvertFrom(physicalAddressStr);
                            physicalAddress = (int)toggle;
                        }
                        catch
                        {
                            physicalAddress = -1;
                        }
                        // Only non-negative values are sent, which also leaves out any enum member
                        // whose value is negative.
                        if (physicalAddress >= 0)
                        {
                            parameters.Add(new SmartLinkCommandParam() { Value = physicalAddress.ToString(), Name = "PHYSICALADDRESS" });
                        }
                    }

                }

            }

            // This command uses SendCommandAndGetCommandResult and gives the whole CommandResult
            // to its parser, unlike the other parsers in this file, which take just the reply
            // buffer.
            CommandResult commandResult = SendCommandAndGetCommandResult(parameters);

            // The reply is reduced to one row with SingleOrDefault: no row gives the default, and
            // more than one throws InvalidOperationException.
            SmartLinkDataRow lastTransaction = BuildDictionnaryForCardRelatedInfo(commandResult).SingleOrDefault<SmartLinkDataRow>();

            return lastTransaction;
        }


        /// <summary>Implementation of the GetCardLastTransactions command.
        /// <param name="_SessionKey">Current session ID.</param>
        /// <param name="componentID">Card ID</param>  
        /// <param name="categories"></param>  
        /// <param name="count"></param>  
        /// <param name="physicalAddress"></param>  
        /// </summary>
        public static SmartLinkDataTable GetCardLastTransactions(string _SessionKey, int componentID, Pelreria.Enumeration.TransactionCategories categories, int count, string physicalAddress)
        {
            // Builds GETLASTTRANSACTIONCARD from typed arguments, using the same rules as the
            // extraParameters path of GetCardRelatedInfo. COUNT is sent only when positive,
            // CATEGORIES is sent as a number unless it is Undefined, and PHYSICALADDRESS only when
            // the text converts to a non-negative position.
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GETLASTTRANSACTIONCARD", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = componentID.ToString(), Name = "CARDID" });
            if (count > 0)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = count.ToString(), Name = "COUNT" });
            }
            if (categories != TransactionCategories.Undefined)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = categories.ToString("D"), Name = "CATEGORIES" });
            }
            // A null or empty physicalAddress sends no PHYSICALADDRESS parameter.
            if (!string.IsNullOrEmpty(physicalAddress))
            {
                int physicalAddressValue = 0X00000003; // Normally this value shall be retrieved from the smart-web.dll. Sadly we have to hard code it.
                if (!string.IsNullOrEmpty(physicalAddress))
                {
                    Pelreria.Enumeration.PhysicalAddressPositions toggle = Pelreria.Enumeration.PhysicalAddressPositions.None;
                    // Any exception from the converter is caught and turned into -1, which keeps
                    // the parameter out of the request without failing the call.
                    try
                    {
                        SmartLinkEnumIntConverter<PhysicalAddressPositions> converter =
                            new SmartLinkEnumIntConverter<PhysicalAddressPositions>();
                        toggle = (PhysicalAddressPositions)converter.ConvertFrom(physicalAddress);
                        physicalAddressValue = (int)toggle;
                    }
                    catch
                    {
                        physicalAddressValue = -1;
                    }
                    if (physicalAddressValue >= 0)
                    {
                        parameters.Add(new SmartLinkCommandParam() { Value = physicalAddressValue.ToString(), Name = "PHYSICALADDRESS" });
                    }
                }
            }
            // The reply is parsed without a field list and returned as the whole table, not
            // narrowed to one row.
            var resultBuffer = SendCommandAndGetResult(parameters);
            return BuildDictionnary(resultBuffer, null);
        }


        /// <summary>
        /// Implementation of the GetCardBarcodeList Command
        /// <param name="SessionKey">Current session's key</param>
        /// </summary>
        /// <returns>The list of read barcodes</returns>
        public static SmartLinkDataTable GetCardBarcodeList(string SessionKey)
        {
            // CardBarcodeList needs only the session key; its reply goes to the item/value list
            // parser rather than the general BuildDictionnary.
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY"});
            parameters.Add(new SmartLinkCommandParam() { Value = "CardBarcodeList", Name = "COMMAND" });
            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);
            return BuildDictionnaryForItemValueList(stringBufferReceived);
        }

        /// <summary>
        /// Implementation of the GetCardInfoList Command
        /// </summary>
        /// <param name="_SessionKey">SessionKey read from LogincredentialResult.SessionKey</param>
        /// <returns>SmartLinkDataTable detailing the card's custom information</returns>
        public static SmartLinkDataTable GetCardInfoList(string _SessionKey, int cardInfoListNumber)
        {
            /**
             * [GETCARDINFOLIST] WEBKEY CARDINFOLISTNUMBER
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "GETCARDINFOLIST", Name = "COMMAND" });
            // The list number is sent as the integer's text under CARDINFOLISTNUMBER.
            parameters.Add(new SmartLinkCommandParam() { Value = cardInfoListNumber.ToString(), Name = "CARDINFOLISTNUMBER" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnary(stringBufferReceived, null);
        }

        /// <summary>
        /// Implementation of the GetAllCardInfoList Command
        /// </summary>
        /// <param name="_SessionKey">SessionKey read from LogincredentialResult.SessionKey</param>
        /// <returns>SmartLinkDataTable detailing the card's custom information</returns>
        public static SmartLinkDataTable GetAllCardInfoList(string _SessionKey)
        {
            /**
             * [GETALLCARDINFOLIST] WEBKEY
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // GETALLCARDINFOLIST sends no list number, only the session key, and parses its reply
            // with the same BuildDictionnary call as GetCardInfoList.
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "GETALLCARDINFOLIST", Name = "COMMAND" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnary(stringBufferReceived, null);
        }

        /// <summary>
        /// Implementation of the GetCardInfoLabels Command
        /// </summary>
        /// <param name="_SessionKey">SessionKey read from LogincredentialResult.SessionKey</param>
        /// <returns>SmartLinkDataTable detailing the card's custom information</returns>
        public static SmartLinkDataTable GetCardInfoLabels(string _SessionKey)
        {
            /**
             * [GETCARDINFOLABEL]
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // The reply goes through BuildDictionnaryForInfoLabels, the same parser used for the
            // card number labels below.
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "GETCARDINFOLABEL", Name = "COMMAND" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnaryForInfoLabels(stringBufferReceived);
        }

        /// <summary>
        /// Implementation of the GetCardNumberLabels Command
        /// </summary>
        /// <param name="_SessionKey">Current session key.</param>
        /// <returns>A table with card number labels.</returns>
        public static SmartLinkDataTable GetCardNumberLabels(string _SessionKey)
        {
            /**
             * [GETCARDNUMBERLABEL]
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // Card number labels are parsed by the same BuildDictionnaryForInfoLabels routine as
            // the card info labels.
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GETCARDNUMBERLABEL", Name = "COMMAND" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);
            return BuildDictionnaryForInfoLabels(stringBufferReceived);
        }

        /// <summary>Implementation of the GetDoorAccess Command
        /// <param name="SessionKey">Current session ID.</param>
        /// <param name="cardID">Card ID</param>  
        /// <param name="includeAllDoors"></param>  
        /// </summary>
        public static SmartLinkDataTable GetDoorAccess(string SessionKey, int cardID, string includeAllDoors)
        {
            //
            //  Create and fill out a command to send to the SmartLink
            //  
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // Sends GETDOORACCESS for one card. includeAllDoors is forwarded as given under
            // INCLUDEALLDOORS, with no null or empty check, unlike the optional strings of the
            // search methods below.
            parameters.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "GETDOORACCESS", Name = "COMMAND" });

            parameters.Add(new SmartLinkCommandParam() { Value = cardID.ToString(), Name = "CARDID" });
            parameters.Add(new SmartLinkCommandParam() { Value = (includeAllDoors), Name = "INCLUDEALLDOORS" });


            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnary(stringBufferReceived, null);
        }

        /// <summary>
        /// Set the custom card information names.
        /// </summary>
        /// <param name="_SessionKey">Current session key.</param>
        /// <param name="table">Table with custom card information rows.</param>
        public static void SetCardInfoLabels(string _SessionKey, SmartLinkDataTable table)
        {
            /**
             * [SETCARDINFOLABEL]
             * CARDINFOID
             * CARDINFOTYPE
             * MANDATORY
             * FIRSTLANGUAGEDESCRIPTION
             * SECONDLANGUAGEDESCRIPTION
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // Starts the SETCARDINFOLABEL request; the reply buffer is never read.
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "SETCARDINFOLABEL", Name = "COMMAND" });

            // Each row adds the same five names in a fixed order, so the request holds repeated
            // names grouped row by row: two rows give 2 + 10 = 12 parameters. Each row must hold
            // all five keys with SmartLinkDataValue values, since the direct cast throws
            // InvalidCastException for any other type. An empty table sends only the session key
            // and the command.
            foreach (SmartLinkDataRow row in table)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["CARDINFOID"]).Value, Name = "CARDINFOID" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["CARDINFOTYPE"]).Value, Name = "CARDINFOTYPE" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["MANDATORY"]).Value, Name = "MANDATORY" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["FIRSTLANGUAGEDESCRIPTION"]).Value, Name = "FIRSTLANGUAGEDESCRIPTION" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["SECONDLANGUAGEDESCRIPTION"]).Value, Name = "SECONDLANGUAGEDESCRIPTION" });
            }

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);
        }

        /// <summary>
        /// Set the card number labels.
        /// </summary>
        /// <param name="_SessionKey">Current session key.</param>
        /// <param name="table">Table with card number label rows.</param>
        public static void SetCardNumberLabels(string _SessionKey, SmartLinkDataTable table)
        {
            /**
             * [SETCARDNUMBERLABEL]
             * CARDINFOID
             * MANDATORY
             * FIRSTLANGUAGEDESCRIPTION
             * SECONDLANGUAGEDESCRIPTION
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = _SessionKey, Name = "WEBKEY" });

            parameters.Add(new SmartLinkCommandParam() { Value = "SETCARDNUMBERLABEL", Name = "COMMAND" });

            // Rows carry CARDNUMBERID, but it is sent under the CARDINFOID name. Each row adds
            // four parameters in a fixed order, so three rows give 2 + 12 = 14.
            foreach (SmartLinkDataRow row in table)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["CARDNUMBERID"]).Value, Name = "CARDINFOID" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["MANDATORY"]).Value, Name = "MANDATORY" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["FIRSTLANGUAGEDESCRIPTION"]).Value, Name = "FIRSTLANGUAGEDESCRIPTION" });
                parameters.Add(new SmartLinkCommandParam() { Value = ((SmartLinkDataValue)row["SECONDLANGUAGEDESCRIPTION"]).Value, Name = "SECONDLANGUAGEDESCRIPTION" });
            }

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);
        }

        /// <summary>Implementation of the GetCardByDoorAccess Command
        /// <param name="SessionKey">Current session ID.</param>
        /// <param name="doorIDs">Door IDs</param>  
        /// <param name="shortReturn">Short return</param>  
        /// </summary>
        public static SmartLinkDataTable GetCardByDoorAccess(string SessionKey, string[] doorIDs, string shortReturn)
        {
            //
            //  Create and fill out a command to send to the SmartLink
            //  
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GetCardByDoorAccess", Name = "COMMAND" });
            // Each door ID becomes its own DoorId parameter, so the name repeats once per ID. An
            // empty array adds none, and a null array makes the foreach throw
            // NullReferenceException.
            foreach (string id in doorIDs)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = id, Name = "DoorId" });
            }
            // ShortReturn is included only when it is non-empty; otherwise the request omits it.
            if (!string.IsNullOrEmpty(shortReturn))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = (shortReturn), Name = "ShortReturn" });
            }
            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnary(stringBufferReceived, null);
        }

        /// <summary>Implementation of the GetCardByCardType Command
        /// <param name="SessionKey">Current session ID.</param>
        /// <param name="cardTypeIDs">Card Types IDs</param>  
        /// <param name="shortReturn">Short return</param>  
        /// </summary>
        public static SmartLinkDataTable GetCardByCardType(string SessionKey, string[] cardTypeIDs, string shortReturn)
        {
            //
            //  Create and fill out a command to send to the SmartLink
            //  
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GetCardByCardType", Name = "COMMAND" });
            // Same pattern as the door search: one cardTypeId parameter per ID, in array order.
            foreach (string id in cardTypeIDs)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = id, Name = "cardTypeId" });
            }
            if (!string.IsNullOrEmpty(shortReturn))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = (shortReturn), Name = "ShortReturn" });
            }

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnary(stringBufferReceived, null);
        }

        /// <summary>Implementation of the GetCardByAccessLevel Command
        /// <param name="SessionKey">Current session ID.</param>
        /// <param name="accessLevelIDs">Access Level IDs</param>  
        /// <param name="shortReturn">Short return</param>  
        /// </summary>
        public static SmartLinkDataTable GetCardByAccessLevel(string SessionKey, string[] accessLevelIDs, string shortReturn)
        {
            //
            //  Create and fill out a command to send to the SmartLink
            //  
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            parameters.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GetCardByAccessLevel", Name = "COMMAND" });
            // One AccessLevelID parameter per ID, in array order, followed by the optional
            // ShortReturn.
            foreach (string id in accessLevelIDs)
            {
                parameters.Add(new SmartLinkCommandParam() { Value = id, Name = "AccessLevelID" });
            }
            if (!string.IsNullOrEmpty(shortReturn))
            {
                parameters.Add(new SmartLinkCommandParam() { Value = (shortReturn), Name = "ShortReturn" });
            }
            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnary(stringBufferReceived, null);
        }


        /// <summary>Implementation of the GetCardAccessGroup Command
        /// <param name="SessionKey">Current session ID.</param>
        /// <param name="cardAccessGroupID">Card access group ID.</param>         
        /// </summary>
        public static SmartLinkDataRow GetCardAccessGroup(string SessionKey, int cardAccessGroupID)
        {
            /**
             * [GETCARDACCESSGROUP] WEBKEY CARDACCESSGROUPID 
             */
            List<SmartLinkCommandParam> parameters = new List<SmartLinkCommandParam>();
            // Returns one row built by BuildDictionnaryForCardAccessGroup, the only method in this
            // file that uses that parser.
            parameters.Add(new SmartLinkCommandParam() { Value = SessionKey, Name = "WEBKEY" });
            parameters.Add(new SmartLinkCommandParam() { Value = "GetCardAccessGroup", Name = "COMMAND" });
            parameters.Add(new SmartLinkCommandParam() { Value = cardAccessGroupID.ToString(), Name = "CardAccessGroupID" });

            StringBuilder stringBufferReceived = SendCommandAndGetResult(parameters);

            return BuildDictionnaryForCardAccessGroup(stringBufferReceived);
        }
    }
}
