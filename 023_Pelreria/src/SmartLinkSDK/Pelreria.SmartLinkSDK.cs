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
    public class SmartLinkDataTable : List<SmartLinkDataRow>, ISmartLinkDataValue
    {
    }
}

namespace Pelreria.SmartLinkSDK
{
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
                if (pair.Key == currentTag || pair.Key == startOfRow)
                    table.Add(new Dictionary<string, string>());

                ICollection<string> fields;
                if (extendedFields.TryGetValue(pair.Key, out fields))
                {
                    IEnumerable<string> values = pair.Value.Split('\t');
                    
                    // Handle case where we have more values than fields.
                    if (values.Count() > fields.Count())
                    {
                        Log.Warn("Too many extended fields received. Likely a value contains a tab character. "
                            + "Fields can not be safely processed and will be ignored.");
                        Log.Debug("Extra tab detected in '" + smartLinkString + "'");
                        values = Enumerable.Empty<string>();
                    }

                    // Zip works perfectly when all the fields are present, otherwise confusion may result.
                    values = values.Concat(Enumerable.Repeat("", fields.Count() - values.Count()));
                    foreach (var p in fields.Zip(values, (k, v) => new KeyValuePair<string, string>(k, v)))
                    {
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
            return DecodeWithRepeats(smartLinkString).ToDictionary(x => x.Key, x => x.Value);
        }
        
        /// <summary>
        /// Enumerates over key/value pairs contain in a SmartLink command.
        /// </summary>
        /// <param name="smartLinkString"></param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<string, string>> DecodeWithRepeats(string smartLinkString)
        {
            smartLinkString = smartLinkString ?? "";

            smartLinkString = smartLinkString.Trim();
            smartLinkString = smartLinkString.Trim('\x02', '\x03');

            if (string.IsNullOrEmpty(smartLinkString) || smartLinkString.Length < 2)
                yield break;

            var fieldSet = smartLinkString.Split(new[] { '\x1C' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var field in fieldSet)
            {
                int indexOfEq = field.IndexOf('=');
                if (indexOfEq < 0)
                    throw new ArgumentException("All SmartLink fields must contain = char.", "smartLinkString");

                var key = field.Substring(0, indexOfEq);
                var value = field.Substring(indexOfEq + 1, field.Length - (indexOfEq + 1));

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
            if (!command.All(x => ValidKey.IsMatch(x.Key)))
                throw new ArgumentException("SmartLink keys must match " + ValidKey);
            if (command.Any(x => InvalidValue.IsMatch(x.Value ?? "")))
                throw new ArgumentException("SmartLink keys must not match " + InvalidValue);

            var builder = new StringBuilder("\x02", command.Count() * 30);
            foreach (var x in command)
            {
                builder.Append(x.Key.ToUpper());
                builder.Append('=');
                builder.Append(x.Value);
                builder.Append('\x1C');
            }
            builder.Append('\x03');
            var str = builder.ToString();
            return str;
        }
    }
}
