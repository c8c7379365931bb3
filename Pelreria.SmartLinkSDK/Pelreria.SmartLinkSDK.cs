/*
 * Converts between JSON or objects and SmartLink commands, which are strings framed by \x02 and
 * \x03 holding KEY=value fields separated by \x1C. It also shapes service replies. JSmartLink
 * sends a JObject as a command through SmartLinkCall. On a nonzero result code it sends a second
 * GETFRIENDLYERRORCODETEXT command to fill in the error texts, and on success it turns the reply
 * buffer into a JSON string. Other JSmartLink methods turn objects into XML streams, build fault
 * XML or HTML pages, and throw WCF web faults. SmartLinkEncoder is a separate encoder and decoder
 * that validates its input and can split replies with repeating keys into rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.ServiceModel.Web;
using System.Net;
using System.Web;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Configuration;
using log4net;
using System.Text.RegularExpressions;


namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// J Smart link class that perfoms convertions
    /// </summary>
    public class JSmartLink
    {

        /// <summary>
        /// Send command to smart link
        /// </summary>
        /// <param name="JOToSend"></param>
        /// <param name="isBLEKeyFiltering"></param>
        /// <returns></returns>
        public CommandResult SendCommandToSmartLink(JObject JOToSend, bool isBLEKeyFiltering = false)
        {
            // Stays null only when the send returns null, and that null is returned to the caller.
            CommandResult CRResult = null;
            try
            {
                string STRSmartLinkCommand = this.JObjectToSmartLinkCommand(JOToSend);
                CRResult = new SmartLinkCall().SendDataToSmartWebDLL(STRSmartLinkCommand, null);
                if (CRResult != null)
                {
                    // A nonzero ResultCode triggers a second round trip that asks for readable
                    // text for that code; the original CRResult is kept and only its error fields
                    // are filled.
                    if ((CRResult.ResultCode != 0))
                    {
                        JObject JOError = new JObject();
                        JOError.Add(new JProperty("COMMAND", "GETFRIENDLYERRORCODETEXT"));
                        JOError.Add(new JProperty("ERRORSMARTLINKCODE", CRResult.ResultCode.ToString()));
                        JOError.Add(new JProperty("LANGUAGEBYPASSCODE", "0"));

                        string STRError = this.JObjectToSmartLinkCommand(JOError);
                        CommandResult CRError = new SmartLinkCall().SendDataToSmartWebDLL(STRError, null);

                        if (CRError != null && CRError.ResultCode == 0)
                        {
                            // The friendly-error reply is converted without BLE filtering, so
                            // every '=' in it becomes a JSON name/value separator.
                            string STRResult = this.SmartLinkCommandToJSONString(CRError.ResultBuffer.ToString(), false);

                            JObject JOResult = JObject.Parse(STRResult);
                            foreach (JProperty jobj in JOResult.Properties())
                            {
                                if (jobj.Name == "ERRORSMARTLINKCODE")
                                {
                                    if (jobj.Value.Type != JTokenType.Null)
                                    {
                                        // ErrorMessage gets the returned text plus the original
                                        // code, e.g. "Door offline. Error Code = 12".
                                        CRResult.ErrorMessage = Convert.ToString(jobj.Value) + ". Error Code = " + CRResult.ResultCode.ToString();
                                    }
                                }
                                else if (jobj.Name == "FIRSTLANGUAGEERRORDESCRIPTION")
                                {
                                    if (jobj.Value.Type != JTokenType.Null)
                                    {
                                        CRResult.PrimaryErrorText = Convert.ToString(jobj.Value);
                                    }
                                }
                                else if (jobj.Name == "SECONDLANGUAGEERRORDESCRIPTION")
                                {
                                    if (jobj.Value.Type != JTokenType.Null)
                                    {
                                        CRResult.SecondaryErrorText = Convert.ToString(jobj.Value);
                                    }
                                }
                                else if (jobj.Name == "ERRORVISIBLE")
                                {
                                    if (jobj.Value.Type != JTokenType.Null)
                                    {
                                        string STRValue = Convert.ToString(jobj.Value);
                                        // Only the exact string "0" hides the error; any other
                                        // non-null value, including "", makes ErrorVisible "true".
                                        if (STRValue != null && STRValue == "0")
                                        {
                                            CRResult.ErrorVisible = "false";
                                        }
                                        else
                                        {
                                            CRResult.ErrorVisible = "true";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the lookup fails or returns null, the numeric code itself
                            // becomes the primary text, e.g. "12".
                            CRResult.PrimaryErrorText = CRResult.ResultCode.ToString();
                        }
                    }
                    else
                    {
                        if (CRResult.ResultBuffer != null && !CRResult.ResultBuffer.Equals(""))
                        {
                            // isBLEKeyFiltering applies only here, to a successful reply; an empty
                            // buffer leaves JSONString untouched.
                            CRResult.JSONString = this.SmartLinkCommandToJSONString(CRResult.ResultBuffer.ToString(), isBLEKeyFiltering);
                        }
                    }
                }
            }
            catch (Exception EXPError)
            {
                throw EXPError;
            }
            return CRResult;
        }


        /// <summary>
        /// Convert JObject To Smart Link Command
        /// </summary>
        /// <param name="JAToSent"></param>
        /// <returns></returns>
        private string JObjectToSmartLinkCommand(JObject JAToSent)
        {
            JObject JOValues = new JObject();

            foreach (KeyValuePair<string, JToken> entries in JAToSent)
            {
                // Keys are uppercased. Each value has its commas turned into "&#44;" and is then
                // HTML-attribute-encoded, which makes quotes &quot; and the entity's '&' &amp;.
                // Neither a raw quote nor a raw comma is then left for the structural replacements
                // below to mangle.
                JProperty JPNameValue = new JProperty(entries.Key.ToString().ToUpper(), HttpUtility.HtmlAttributeEncode(System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(entries.Value.ToString().Replace(",", "&#44;")))));
                JOValues.Add(JPNameValue);
            }

            string STRSmartLinkCommand = "";
            try
            {
                // The command starts with the STX character (\x02).
                STRSmartLinkCommand = "\x02";

                STRSmartLinkCommand += JsonConvert.SerializeObject(JOValues);

                // These steps turn serialized JSON {"A":"1","B":"2"} into A=1\x1CB=2: drop the
                // opening brace and quote, turn ":" into '=', commas into the \x1C separator, then
                // strip remaining quotes and braces. ":" must become '=' before the quotes are
                // stripped.
                STRSmartLinkCommand = STRSmartLinkCommand.Replace(@"{""", "");

                STRSmartLinkCommand = STRSmartLinkCommand.Replace("{", "");

                STRSmartLinkCommand = STRSmartLinkCommand.Replace(@""":""", "=");

                STRSmartLinkCommand = STRSmartLinkCommand.Replace(",", "\x1C");

                STRSmartLinkCommand = STRSmartLinkCommand.Replace(@"""", "");

                STRSmartLinkCommand = STRSmartLinkCommand.Replace("}", "");

                // A trailing separator and ETX end the command, giving e.g.
                // "\x02CMD=x\x1CID=7\x1C\x03".
                STRSmartLinkCommand += "\x1C\x03";

                // Decoding undoes the encoding from the loop: "&amp;#44;" becomes "&#44;" and then
                // a real comma, and &quot; becomes a quote again, so a value "1,2" arrives as
                // A=1,2.
                STRSmartLinkCommand = WebUtility.HtmlDecode(STRSmartLinkCommand).Replace("&#44;", ",");

            }
            catch (Exception EXPError)
            { 
                throw EXPError; 
            }

            return STRSmartLinkCommand;
        }

        /// <summary>
        /// Smart Link Command To JSONString
        /// </summary>
        /// <param name="ResultBuffer"></param>
        /// <param name="isBLEKeyFiltering"></param>
        /// <returns></returns>
        private string SmartLinkCommandToJSONString(string ResultBuffer, bool isBLEKeyFiltering)
        {
            string STRJSON = null;
            try
            {
                // Null or empty input returns null rather than "{}".
                if (ResultBuffer != null && ResultBuffer != "")
                {
                    // Commas become "&#44;", and backslashes are doubled so that inside JSON
                    // quotes each parses back as one backslash. Attribute encoding then makes
                    // quotes &quot; so they cannot close a JSON string. The comma entity is not
                    // decoded afterwards, so values keep it (as "&amp;#44;") in the JSON.
                    ResultBuffer = HttpUtility.HtmlAttributeEncode(System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(ResultBuffer)).Replace(",", "&#44;").Replace("\\", "\\\\"));
                    if (isBLEKeyFiltering)
                    {
                        ResultBuffer = SimplifyDirectBleKeys(ResultBuffer);
                    }
                    else
                    {
                        // Without filtering, every separator and every '=' becomes JSON
                        // punctuation: "A=1\x1CB=2" becomes A":"1","B":"2, wrapped below into
                        // {"A":"1","B":"2"}.
                        ResultBuffer = ResultBuffer.Replace("\x1C", @""",""").Replace("=", @""":""");
                    }
                    STRJSON = "{\"" + ResultBuffer + "\"}";
                }
            }
            catch (Exception EXPError)
            {
                throw EXPError;
            }
            return STRJSON;
        }

        /// <summary>
        /// Turns every field separator into JSON "," but turns '=' into ":" only where it ends one
        /// of the listed keys, so '=' elsewhere in the buffer stays literal text.
        /// </summary>
        private static string SimplifyDirectBleKeys(string ResultBuffer)
        {
            List<int> iList;
            var bleList = new List<string>()
                {
                    "ENABLEDPANICBUTTON=",
                    "BLEMODE=",
                    "REFERENCECOUNT=",
                    "BLEENABLE=",
                    "BLECARDNUMBER=",
                    "REFERENCE=",
                    "DESCRIPTION=",
                    "SERIALNUMBER=",
                    "BLECONNECTKEY=",
                    "TWOFA="
                };
            ResultBuffer = ResultBuffer.Replace("\x1C", @""",""");
            for (int i = 0; i < bleList.Count; i++)
            {
                string str = ResultBuffer;
                iList = new List<int>();
                // Indexes come from the buffer as it stood before this key's replacements. Matches
                // are substrings, so a longer key that ends in a listed one (e.g. "XREFERENCE=")
                // matches too.
                iList.AddRange(AllIndexesOf(ResultBuffer, bleList[i]));
                for (int j = 0; j < iList.Count; j++)
                {
                    // Each earlier replacement of one '=' by three characters shifts later matches
                    // right by 2, hence j * 2. In REFERENCE=1","REFERENCE=2 the second match
                    // starts at 14; after the first replacement its '=' sits at 14+10-1+2 = 25.
                    int STRReferenceIndex = iList[j] + bleList[i].Length - 1 + j * 2;
                    if (str[STRReferenceIndex] == '=')
                    {
                        str = str.Remove(STRReferenceIndex, 1);
                        str = str.Insert(STRReferenceIndex, @""":""");
                    }
                }
                // A converted key no longer contains its '=', so later searches for other keys
                // cannot convert it again.
                ResultBuffer = str;
            }

            return ResultBuffer;
        }

        /// <summary>
        /// Returns the start positions of non-overlapping matches, resuming just past each hit, so
        /// "aaaa" with "aa" yields 0 and 2. A null or empty value yields an empty list; a null str
        /// throws.
        /// </summary>
        public static List<int> AllIndexesOf(string str, string value)
        {
            List<int> indexes = new List<int>();
            if (string.IsNullOrEmpty(value))
                return indexes;
            for (int index = 0;; index += value.Length)
            {
                index = str.IndexOf(value, index);
                if (index == -1)
                    return indexes;
                indexes.Add(index);
            }
        }

        /// <summary>
        /// Object To XML Stream
        /// </summary>
        /// <param name="Obj"></param>
        /// <param name="STRRootName"></param>
        /// <param name="SBSmartLinkCommand"></param>
        /// <returns></returns>
        public System.IO.Stream ObjectToXMLStream(object Obj, string STRRootName, System.Text.StringBuilder SBSmartLinkCommand)
        {

            System.IO.Stream STRReturn = null;
            try
            {
                // Lowercased and prefixed with \x1C so that "\x1Cname=" matches a key only as a
                // whole field name ("name" does not match inside "\x1Cfirstname="), and a key at
                // the very start of the builder's text still matches.
                string STRCheckAgainst = "\x1C" + SBSmartLinkCommand.ToString().ToLower();

                string STRJSONCommand = JsonConvert.SerializeObject(Obj);

                // The root name wraps the JSON properties in one XML root element, which an object
                // with several top-level properties would otherwise lack.
                XmlDocument XDoc = JsonConvert.DeserializeXmlNode(STRJSONCommand, STRRootName);

                // Any exception from here to the stream creation is swallowed, and the method
                // returns null.
                XDocument XMLDoc = XDocument.Parse(WebUtility.HtmlDecode(XDoc.OuterXml).Replace(",", "&#44;"));

                // ToList takes a snapshot so elements can be removed while iterating.
                foreach (XElement element in XMLDoc.Root.Descendants().ToList())
                {
                        // Only leaf elements with empty text are candidates. An empty leaf
                        // survives when the command explicitly sent that key, so a field
                        // deliberately set to "" stays in the XML.
                        if (!element.HasElements && (element.Value == null || element.Value == ""))
                        {
                            if (!STRCheckAgainst.Contains("\x1C" + element.Name.ToString().ToLower() + "="))
                            {
                                element.Remove();
                            }
                        }
                }

                STRReturn = new MemoryStream(Encoding.UTF8.GetBytes(XMLDoc.ToString()));
            }
            catch (Exception)
            {
                
            }
            return STRReturn;
        }

        /// <summary>
        /// Object To XML Stream Remove Empty Nodes
        /// </summary>
        /// <param name="Obj"></param>
        /// <param name="STRRootName"></param>
        /// <returns></returns>
        public System.IO.Stream ObjectToXMLStreamRemoveEmptyNodes(object Obj, string STRRootName)
        {

            System.IO.Stream STRReturn = null;
            try
            {
                string STRJSONCommand = JsonConvert.SerializeObject(Obj);

                XmlDocument XDoc = JsonConvert.DeserializeXmlNode(STRJSONCommand, STRRootName);

                XDocument XMLDoc = XDocument.Parse(WebUtility.HtmlDecode(XDoc.OuterXml).Replace(",", "&#44;"));

                // Every element whose concatenated text is empty is removed, including parents
                // whose descendants are all empty, and no command is consulted.
                foreach (XElement element in XMLDoc.Root.Descendants().ToList())
                {
                    if ((element.Value == null || element.Value == ""))
                    {
                        element.Remove(); 
                    }
                }

                STRReturn = new MemoryStream(Encoding.UTF8.GetBytes(XMLDoc.ToString()));

            }
            catch (Exception)
            {

            }
            return STRReturn;
        }

        /// <summary>
        /// Command Result Friendly Error To XMLStream
        /// </summary>
        /// <param name="CR"></param>
        /// <returns></returns>
        public System.IO.Stream CommandResultFriendlyErrorToXMLStream(CommandResult CR)
        {
            System.IO.Stream STRReturn = null;
            try
            {
                string STRReturned = "";
                // Each field is appended only when non-empty, in this fixed order, with its text
                // inserted as is. A null CR throws NullReferenceException, which propagates.
                STRReturned += "<StandardFault>";
                if (CR.PrimaryErrorText != null && CR.PrimaryErrorText != "")
                {
                    STRReturned += "<FirstLanguageErrorDescription>" + CR.PrimaryErrorText + "</FirstLanguageErrorDescription>";
                }
                if (CR.SecondaryErrorText != null && CR.SecondaryErrorText != "")
                {
                    STRReturned += "<SecondLanguageErrorDescription>" + CR.SecondaryErrorText + "</SecondLanguageErrorDescription>";
                }
                if (CR.ErrorMessage != null && CR.ErrorMessage != "")
                {
                    STRReturned += "<Message>" + CR.ErrorMessage + "</Message>";
                }
                if (CR.ErrorVisible != null && CR.ErrorVisible != "")
                {
                    STRReturned += "<VisibleMessage>" + CR.ErrorVisible + "</VisibleMessage>";
                }
                STRReturned += "</StandardFault>";
                STRReturn = new MemoryStream(Encoding.UTF8.GetBytes(STRReturned));
            }
            catch (Exception EXPFriendlyError) { throw EXPFriendlyError; }
            return STRReturn;
        }

        /// <summary>
        /// Error (a String) To HTMLStream
        /// </summary>
        /// <param name="Error"></param>
        /// <returns></returns>
        public System.IO.Stream StringToHTMLStream(string Error)
        {
            System.IO.Stream STRReturn = null;
            try
            {
                // Needs an active WCF web operation; outside one, WebOperationContext.Current is
                // null and this line throws.
                WebOperationContext.Current.OutgoingResponse.ContentType = "text/html;charset=utf-8";
                string STRReturned = "";
                STRReturned += "<html>";
                STRReturned += "<body>";
                STRReturned += "<div style=\"width:100%;height:100%;display:table;position:absolute;background-color:#202122;\">";
                STRReturned += "<div style=\"display:table-cell;vertical-align:middle;\">";
                STRReturned += "<div style=\"width:400px;margin-left:auto;margin-right:auto;border:1px solid #424242\">";
                STRReturned += "<div style=\"height:140px;background-color:#292929;padding:10px\">";
                STRReturned += "<p style=\"font-size:20px;font-weight:bold;font-family:Verdana,Geneva,sans-serif;color:#cccccc;margin-top:-5px\">";
                // The message is HTML-encoded, so any markup in it shows as text inside the
                // centered panel.
                STRReturned += HttpUtility.HtmlEncode(Error);
                STRReturned += "</p>";
                STRReturned += "</div>";
                STRReturned += "</div>";
                STRReturned += "</div>";
                STRReturned += "</div>";
                STRReturned += "</body>";
                STRReturned += "</html>";
                STRReturn = new MemoryStream(Encoding.UTF8.GetBytes(STRReturned));
            }
            catch (Exception EXPHTMLError) { throw EXPHTMLError; }
            return STRReturn;
        }


        /// <summary>
        /// Command Result JO Result To Object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="STRJObject"></param>
        /// <returns></returns>
        public T CommandResultJOResultToObject<T>(string STRJObject)
        {
            // A fresh instance is created first so a failed parse still returns a non-null
            // default. T needs a public parameterless constructor, or this throws before the try.
            T T1 = (T)Activator.CreateInstance(typeof(T));
            try
            {
                JsonSerializerSettings JSerializerSettings = new JsonSerializerSettings();
                JSerializerSettings.NullValueHandling = NullValueHandling.Ignore;
                JSerializerSettings.MissingMemberHandling = MissingMemberHandling.Ignore;
                // Ignoring nulls and missing members lets JSON with extra or null properties bind
                // without errors. A parse failure is swallowed and the default instance above is
                // returned.
                T1 = JsonConvert.DeserializeObject<T>(STRJObject, JSerializerSettings);

            }
            catch (Exception EXP){ string STREXP = EXP.Message; }
            return T1;
        }

        /// <summary>
        /// Throw Web Fault Exception As XML Standard Fault
        /// </summary>
        /// <param name="FunctionName"></param>
        /// <param name="Exp"></param>
        /// <param name="Log4Net"></param>
        public void ThrowWebFaultExceptionAsXMLStandardFault(string FunctionName, Exception Exp, ILog Log4Net)
        {
            // Built first so the same text goes to the log, the trace and the fault's Message; a
            // null Exp throws here instead of producing a fault.
            string APP_PARAMETER_ERROR_TEXT = "Error in " + FunctionName + ": " + Exp.Message;
            try
            {
                Log4Net.Error(APP_PARAMETER_ERROR_TEXT);
                // Trace output is written only when AppSettings "IsConsole" is exactly "1".
                // Logging failures are swallowed so the fault below is still thrown.
                if (ConfigurationManager.AppSettings["IsConsole"] == "1")
                {
                    System.Diagnostics.Trace.WriteLine(APP_PARAMETER_ERROR_TEXT);
                    System.Diagnostics.Trace.WriteLine("");
                }
            }
            catch (Exception)
            {
            }
            StandardFault SFault = new StandardFault();
            SFault.FirstLanguageErrorDescription = "SmartService Error";
            SFault.Message = APP_PARAMETER_ERROR_TEXT;
            SFault.SecondLanguageErrorDescription = string.Empty;
            SFault.Type = string.Empty;
            SFault.VisibleMessage = "false";

            // Always throws and never returns. Status 200 (OK) means the StandardFault reaches the
            // client as the body of a successful HTTP response.
            throw new WebFaultException<StandardFault>(SFault, HttpStatusCode.OK);
        }

        /// <summary>
        /// Replace First String
        /// </summary>
        /// <param name="STRText"></param>
        /// <param name="STRSearch"></param>
        /// <param name="STRReplace"></param>
        /// <returns></returns>
        public string ReplaceFirstString(string STRText, string STRSearch, string STRReplace)
        {
            string STRNew = STRText;
            // Replaces only the first match: ("a-b-c", "-", "+") gives "a+b-c". No match returns
            // the text unchanged; an empty search string matches at 0 and prepends the
            // replacement.
            int STRPos = STRText.IndexOf(STRSearch);
            if (STRPos >= 0)
            {
                STRNew = STRText.Substring(0, STRPos) + STRReplace +
                    STRText.Substring(STRPos + STRSearch.Length);
            }
            return STRNew;
        }
    }
}

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// A list of rows that can also be used wherever an ISmartLinkDataValue is expected, so a table
    /// can be stored as a value.
    /// </summary>
    public class SmartLinkDataTable : List<SmartLinkDataRow>, ISmartLinkDataValue
    {
    }
}

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Holds a single string; the parameterless constructor leaves Value null.
    /// </summary>
    public class SmartLinkDataValue : ISmartLinkDataValue
    {
        /// <summary>
        /// Initializes a new instance of the SmartLinkDataValue class.
        /// </summary>
        /// <param name="value">Current value</param>
        public SmartLinkDataValue(string value)
        {
            _Value = value;
        }

        /// <summary>Current value.</summary>
        private string _Value;

        /// <summary>
        /// Initializes a new instance of the SmartLinkDataValue class.
        /// </summary>
        public SmartLinkDataValue()
        {
            
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Encodes and decodes .NET strings with the expected SmartLink format.
    /// <para>Additionally exports methods to parse commands which contain repeating keys.</para>
    /// </summary>
    public static class SmartLinkEncoder
    {
        /// <summary>
        /// Log4Net Logger.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(SmartLinkEncoder));
        /// <summary>
        /// SmartLink keys may only contain letters and digits.
        /// </summary>
        private static readonly Regex ValidKey = new Regex("^[a-zA-Z0-9]+$", RegexOptions.Compiled);
        /// <summary>
        /// SmartLink values may not contain control characters.
        /// </summary>
        private static readonly Regex InvalidValue = new Regex("[\\\0-\\\u0008\\\r-\\\u001F]", RegexOptions.Compiled);
    
        /// <summary>
        /// Attemtps to decode a SmartLink command, such as ROW/FIELD sets.
        /// </summary>
        /// <param name="smartLinkString">The raw response from SmartService-Mercury.</param>
        /// <param name="extendedFields">
        /// Pass in a dictionary where the key is expected tag name and the value is a collection of additional 
        /// field names that can be expected.
        /// </param>
        /// <param name="startOfRow">If possible, the field that starts each row.</param>
        /// <param name="ignoreFields">Fields from SmartLink that should be ignored and filtered out.</param>
        /// <returns>The list of rows that were returned. May include nested lists as values. (Not checked.)</returns>
        public static IList<IDictionary<string, string>> DecodeTable(string smartLinkString, IDictionary<string, ICollection<string>> extendedFields = null, string startOfRow = null, string[] ignoreFields = null)
        {
            // The first key that is not ignored becomes the row tag. Each later appearance of it,
            // or of startOfRow, opens a new row. Because the first pair always opens a row,
            // table.Last() never runs on an empty list.
            var table = new List<IDictionary<string, string>>();
            string currentTag = null;
            ignoreFields = ignoreFields ?? new string[] { };
            extendedFields = extendedFields ?? new Dictionary<string, ICollection<string>>();

            foreach (var pair in DecodeWithRepeats(smartLinkString))
            {
                if (ignoreFields.Contains(pair.Key))
                    continue;

                if (currentTag == null)
                    currentTag = pair.Key;
                // Example: "COUNT=2\x1CNAME=a\x1CNAME=b" with startOfRow "NAME" gives rows
                // {COUNT:2}, {NAME:a}, {NAME:b}.
                if (pair.Key == currentTag || pair.Key == startOfRow)
                    table.Add(new Dictionary<string, string>());

                ICollection<string> fields;
                if (extendedFields.TryGetValue(pair.Key, out fields))
                {
                    // Extended values are tab-separated, which InvalidValue allows. Only the names
                    // in fields are stored, not the tag key itself: fields ID, NAME, AGE with
                    // "7\tBob" give ID=7, NAME=Bob, AGE="".
                    IEnumerable<string> values = pair.Value.Split('\t');
                    
                    // Handle case where we have more values than fields.
                    if (values.Count() > fields.Count())
                    {
                        Log.Warn("Too many extended fields received. Likely a value contains a tab character. "
                            + "Fields can not be safely processed and will be ignored.");
                        Log.Debug("Extra tab detected in '" + smartLinkString + "'");
                        // With more parts than names, all parts are dropped and the padding below
                        // makes every field "": "1\t2\t3\t4" for three names gives three empty
                        // values.
                        values = Enumerable.Empty<string>();
                    }

                    // Zip works perfectly when all the fields are present, otherwise confusion may result.
                    values = values.Concat(Enumerable.Repeat("", fields.Count() - values.Count()));
                    foreach (var p in fields.Zip(values, (k, v) => new KeyValuePair<string, string>(k, v)))
                    {
                        // A key repeated within one row signals Debugger.Break, and then
                        // Dictionary.Add throws ArgumentException.
                        if (table.Last().ContainsKey(p.Key))
                            Debugger.Break();
                        table.Last().Add(p.Key, p.Value);
                    }
                }
                else
                {
                    if (table.Last().ContainsKey(pair.Key))
                        Debugger.Break();
                    table.Last().Add(pair.Key, pair.Value);
                }

            }

            return table;
        }

        /// <summary>
        /// This decodes the SmartLink message into a dictionary. However, if the expected response
        /// contains repeating keys, such as in ROW/FIELD, data may be overwritten.
        /// </summary>
        /// <param name="smartLinkString"></param>
        /// <returns></returns>
        public static IDictionary<string, string> Decode(string smartLinkString)
        {
            // ToDictionary throws ArgumentException when a key repeats, so replies with repeating
            // keys need DecodeWithRepeats or DecodeTable.
            return DecodeWithRepeats(smartLinkString).ToDictionary(x => x.Key, x => x.Value);
        }
        
        /// <summary>
        /// Enumerates over key/value pairs contain in a SmartLink command.
        /// </summary>
        /// <param name="smartLinkString"></param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<string, string>> DecodeWithRepeats(string smartLinkString)
        {
            // This is an iterator: nothing runs, and no ArgumentException is thrown, until the
            // caller enumerates. Null input yields nothing.
            smartLinkString = smartLinkString ?? "";

            smartLinkString = smartLinkString.Trim();
            // Whitespace is trimmed first, then all leading and trailing STX/ETX characters. A
            // remainder shorter than two characters yields no pairs.
            smartLinkString = smartLinkString.Trim('\x02', '\x03');

            if (string.IsNullOrEmpty(smartLinkString) || smartLinkString.Length < 2)
                yield break;

            // Empty entries are dropped, so the trailing separator before ETX adds no field.
            var fieldSet = smartLinkString.Split(new[] { '\x1C' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var field in fieldSet)
            {
                int indexOfEq = field.IndexOf('=');
                if (indexOfEq < 0)
                    throw new ArgumentException("All SmartLink fields must contain = char.", "smartLinkString");

                // Only the first '=' splits the field, so "B=x=y" gives key B and value "x=y".
                var key = field.Substring(0, indexOfEq);
                var value = field.Substring(indexOfEq + 1, field.Length - (indexOfEq + 1));

                // A key must be one or more ASCII letters or digits. InvalidValue matches
                // U+0000–U+0008 and U+000D–U+001F, so tab, line feed, vertical tab and form feed
                // pass, while \x1C and the STX/ETX characters are rejected.
                if (!ValidKey.IsMatch(key))
                    throw new ArgumentException("'" + key + "' is an invalid key.", "smartLinkString");
                if (InvalidValue.IsMatch(value))
                    throw new ArgumentException("'" + value + "' is an invalid value.", "smartLinkString");

                yield return new KeyValuePair<string, string>(key, value);
            }
        }
        
        /// <summary>
        /// Encodes a collection of key value pairs as SmartLink command.
        /// </summary>
        /// <param name="command">A collection of key/value pairs.</param>
        /// <returns>A SmartLink command.</returns>
        public static string Encode(IEnumerable<KeyValuePair<string, string>> command)
        {
            // All pairs are checked before any output is built; a null value is checked as "" and
            // appends nothing. The sequence is enumerated several times (All, Any, Count,
            // foreach), so a lazy source runs repeatedly.
            if (!command.All(x => ValidKey.IsMatch(x.Key)))
                throw new ArgumentException("SmartLink keys must match " + ValidKey);
            if (command.Any(x => InvalidValue.IsMatch(x.Value ?? "")))
                throw new ArgumentException("SmartLink keys must not match " + InvalidValue);

            // The capacity allows about 30 characters per pair; the builder grows past it as
            // needed.
            var builder = new StringBuilder("\x02", command.Count() * 30);
            foreach (var x in command)
            {
                // Keys are uppercased after validation, and every pair is followed by \x1C. So
                // ("cmd","ping"),("id","7") encodes as "\x02CMD=ping\x1CID=7\x1C\x03", and an
                // empty sequence as "\x02\x03".
                builder.Append(x.Key.ToUpper());
                builder.Append('=');
                builder.Append(x.Value);
                builder.Append('\x1C');
            }
            builder.Append('\x03');
            return builder.ToString();
        }
    }
}
