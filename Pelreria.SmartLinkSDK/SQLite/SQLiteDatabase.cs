/*
 * Records command executions for diagnostics. Each LogCommand call starts its own thread, which
 * takes a shared static lock and writes trace lines for the command, its timing and its result. It
 * then pulls the web key, source id and command name out of the sent text, and on a login also
 * reads the operator name and web key from the result, and passes an SQLogs entry to InsertLog.
 * InsertLog keeps entries in a static in-memory list and empties it once more than ten seconds
 * have passed since the last clearing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Pelreria.SmartLinkSDK;

namespace Pelreria.SmartLinkSDK.SQLite
{
    /// <summary>
    /// Holds one logged command; every value is text except the start time.
    /// </summary>
    public class SQLogs
    {
        /// <summary>
        /// Success or Failed
        /// </summary>
        public string Status { get; set; }    
        /// <summary>
        /// App id
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Web key
        /// </summary>
        public string SDKey { get; set; }

        /// <summary>
        /// Operator Name
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// Command name
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Command sent
        /// </summary>
        public string Sent { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        ///  Execution Time  
        /// </summary>
        public string ExecutedTime { get; set; }

        /// <summary>
        /// Result Buffer
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// Result Code 
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// Used here only through static members, so all logging state is shared process-wide.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    sealed class SQLiteDatabase : Attribute
    {
        /// <summary>
        /// Serializes the logging threads so parsing and InsertLog run one at a time. InsertLog
        /// itself takes no lock, and LogCommand calls it while holding this one.
        /// </summary>
        private static readonly object _lock = new object();
        static List<SQLogs> OperatorList = new List<SQLogs>();
        static List<SQLogs> CommandList = new List<SQLogs>();
        private static AutoResetEvent sync = new AutoResetEvent(false);
        /// <summary>
        /// Starts at DateTime.MinValue, so the first InsertLog call finds it more than ten seconds
        /// old and clears the list straight after adding the entry.
        /// </summary>
        static DateTime LastWrittenInFile;

        /// <summary>
        /// Returns at once; the work runs on a new thread per call. Entries may be inserted out of
        /// call order, since the threads compete for the lock. Failures inside the thread are
        /// traced; a failure to start the thread is swallowed.
        /// </summary>
        public static void LogCommand(CommandResult CommandResult, DateTime DTStart, DateTime DTEnd, string Status)
        {
            try
            {
                Thread thread = new Thread(delegate ()
                {
                    lock (_lock)
                    {
                        try
                        {
                            TimeSpan interval = (DTEnd - DTStart);

                            // For a DateTime, "hh" is the 12-hour clock, so a 14:05 start prints
                            // as "02:05:…". For the TimeSpan, it is the hours component, so 1.5
                            // seconds prints "00:00:01.5000".
                            string strStartTime = DTStart.ToString("hh':'mm':'ss'.'ffff");
                            string strInterval = interval.ToString("hh':'mm':'ss'.'ffff");

                            string CommandResults = "";
                            string CommandResultCode = "";

                            string WebKey = "";
                            string SourceId = "";
                            string OperatorName = "";
                            string Command = "";

                            if (CommandResult != null)
                            {
                                CommandResults = CommandResult.ResultBuffer.ToString();
                                CommandResultCode = CommandResult.ResultCode.ToString();
                            }

                            string debugcom;
                            // A case-insensitive match on "=login" traces only "LOGIN" instead of
                            // the full command text.
                            if (CommandResult.CommandSent.ToLower().Contains("=login"))
                            {
                                debugcom = "LOGIN";
                            }
                            else
                            {
                                debugcom = CommandResult.CommandSent;
                            }       

                            System.Diagnostics.Trace.WriteLine("Sent:       " + debugcom);

                            System.Diagnostics.Trace.WriteLine("Start Time: " + strStartTime + " | Executed Time: " + strInterval);
                            System.Diagnostics.Trace.WriteLine("Result:     " + CommandResults + " | Code: " + CommandResultCode + "\n");

                            string RawString = CommandResult.CommandSent.Replace("\u0002", "").Replace("\u0003", "").ToUpper();
                            string[] Fields = RawString.Split(new char[] { (char)28 });

                            foreach (string Field in Fields)
                            {
                                string[] FieldItems = Field.Split(new char[] { '=' }, 2);
                                if (FieldItems.Length == 2)
                                {
                                    if (FieldItems[0] == "WEBKEY")
                                    {
                                        WebKey = FieldItems[1];
                                    }
                                    else if (FieldItems[0] == "SOURCEID")
                                    {
                                        SourceId = FieldItems[1];
                                    }
                                    else if (FieldItems[0] == "COMMAND")
                                    {
                                        Command = FieldItems[1];

                                        // For a login, the sent text stored in the entry becomes
                                        // "LOGIN". The result is then parsed the same way, and a
                                        // web key found there overrides the one from the sent
                                        // command.
                                        if (FieldItems[1].Contains("LOGIN"))
                                        {
                                            CommandResult.CommandSent = "LOGIN";
                                            string RawStringResults = CommandResults.Replace("\u0002", "").Replace("\u0003", "").ToUpper();
                                            string[] FieldsResults = RawStringResults.Split(new char[] { (char)28 });

                                            bool OperatorNameFound = false;
                                            bool WebKeyFound = false;

                                            foreach (string FieldResult in FieldsResults)
                                            {
                                                string[] FieldResultItems = FieldResult.Split(new char[] { '=' }, 2);
                                                if (FieldResultItems.Length == 2)
                                                {
                                                    if (FieldResultItems[0] == "OPERATORNAME")
                                                    {
                                                        OperatorName = FieldResultItems[1];
                                                        OperatorNameFound = true;
                                                    }
                                                    else if (FieldResultItems[0] == "WEBKEY")
                                                    {
                                                        WebKey = FieldResultItems[1];
                                                        WebKeyFound = true;
                                                    }

                                                    // Stops scanning the result once both values are
                                                    // seen; the break leaves only the result loop.
                                                    if (OperatorNameFound && WebKeyFound)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if (WebKey != "")
                                        {
                                            // For other commands, scanning stops at the COMMAND
                                            // field if a web key was already seen. With
                                            // "WEBKEY=1", then "COMMAND=X", then "SOURCEID=2",
                                            // Source stays empty.
                                            break;
                                        }
                                    }
                                }
                            }
                            // Operator is filled only for login commands, and Sent holds "LOGIN"
                            // in that case.
                            SQLogs CommandLogEntry = new SQLogs
                            {
                                Status = Status,
                                Source = SourceId,
                                SDKey = WebKey,
                                Operator = OperatorName,
                                Command = Command,
                                Sent = CommandResult.CommandSent,
                                Time = DTStart,
                                ExecutedTime = strInterval,
                                Result = CommandResults,
                                Code = CommandResultCode
                            };
                            InsertLog(CommandLogEntry);
                        }
                        catch (Exception ex)
                        { Trace.WriteLine(ex); }
                    }
                });
                thread.Start();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends the entry. When the last clearing is more than ten seconds old, the whole list
        /// is emptied, including the entry just added, and the timestamp is reset. Entries
        /// therefore only accumulate between clearings.
        /// </summary>
        public static void InsertLog(SQLogs commandLog)
        {
            try
            {
                CommandList.Add(commandLog);

                if (LastWrittenInFile.AddSeconds(10) < DateTime.Now)
                {
                    CommandList.Clear();

                    LastWrittenInFile = DateTime.Now;
                }
            }
            catch (Exception e)
            {
                // Only the message is traced, without the stack trace.
                Trace.WriteLine(e.Message);
            };
        }
    } 
}
