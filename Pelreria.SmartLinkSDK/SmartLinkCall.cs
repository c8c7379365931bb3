using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Pelreria.SmartLinkSDK.DAL.UnSafe;
using Pelreria.SmartLinkSDK.SQLite;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Sends one SmartLink frame to the native SmartLink library (or to the SmartService TCP endpoint
    /// when the connection was opened on one) and returns its reply as a CommandResult. Text replies
    /// come through SendData, binary ones (badges, pictures, graphics) through SendDataArrayStatic as
    /// header pairs, ETX, then the bytes.
    /// </summary>
    public class SmartLinkCall
    {
        /// <summary>
        /// Room given to a binary reply, besides the bytes sent with the command.
        /// </summary>
        private const int BinaryReplySize = 8 * 1024 * 1024;

        /// <summary>
        /// The native library (or, over TCP, SmartLinkCallback) calls these after EnableCallback
        /// returns; they stay referenced here until DisableCallback.
        /// </summary>
        internal static SmartLinkSDKImports.theEventCallback eventCallback;
        internal static SmartLinkSDKImports.theStateCallback stateCallback;

        private readonly ISDKService proxy;

        public SmartLinkCall()
        {
        }

        /// <summary>
        /// Sends every command to the SmartService TCP endpoint instead of the native library.
        /// </summary>
        internal SmartLinkCall(ISDKService proxy)
        {
            this.proxy = proxy;
        }

        /// <summary>
        /// Sends a frame. With binary, SETCARDPICTURE and SETCARDSIGNATURE go through
        /// SetCardPicture/SetCardSignature and any other command carries the bytes ahead of its reply
        /// buffer. Every call is logged through SQLiteDatabase.LogCommand.
        /// </summary>
        public CommandResult SendDataToSmartWebDLL(string frame, Stream binary)
        {
            DateTime start = DateTime.Now;
            string command = Field(frame, "COMMAND").ToUpper();
            byte[] upload = null;
            if (binary != null)
            {
                MemoryStream memory = new MemoryStream();
                binary.CopyTo(memory);
                upload = memory.ToArray();
            }
            bool binaryReply = command.StartsWith("GET") && (command.EndsWith("PICTURE") || command.EndsWith("SIGNATURE")
                || command.EndsWith("BACKGROUND") || command.EndsWith("BADGE") || command == "GETCARDRELATEDINFO");

            CommandResult result;
            if (upload != null && (command == "SETCARDPICTURE" || command == "SETCARDSIGNATURE"))
            {
                result = new CommandResult() { ResultBuffer = new StringBuilder() };
                string key = Field(frame, "WEBKEY");
                int card = int.Parse(Field(frame, "CARDID"));
                if (proxy != null && command == "SETCARDPICTURE")
                    proxy.SetCardPicture(key, card, upload, CallTypes.SDK);
                else if (proxy != null)
                    proxy.SetCardSignature(key, card, upload, CallTypes.SDK);
                else if (command == "SETCARDPICTURE")
                    result.ResultCode = SmartLinkSDKImports.SetCardPicture(key, card, Field(frame, "PICTURETYPE"), upload.Length, upload);
                else
                    result.ResultCode = SmartLinkSDKImports.SetCardSignature(key, card, Field(frame, "PICTURETYPE"), upload.Length, upload);
            }
            else if (proxy != null)
                result = binaryReply ? proxy.SendDataArrayStatic(frame, CallTypes.SDK) : proxy.SendCommand(frame, CallTypes.SDK);
            else if (upload != null || binaryReply)
                result = SendBinary(frame, upload);
            else
                result = SendText(frame);

            result.CommandSent = frame;
            SQLiteDatabase.LogCommand(result, start, DateTime.Now, result.ResultCode == 0 ? "Success" : "Failed");
            return result;
        }

        /// <summary>
        /// Registers the callbacks that get the library's event and state records; over TCP the
        /// service pushes them through SmartLinkCallback.
        /// </summary>
        public static void EnableCallback(string input, SmartLinkSDKImports.theEventCallback onEvent, SmartLinkSDKImports.theStateCallback onState)
        {
            eventCallback = onEvent;
            stateCallback = onState;
            if (DAL.DataService.serviceProxy != null)
                DAL.DataService.serviceProxy.RegisterToSmartLinkCallBack(input, CallTypes.SDK);
            else
                SmartLinkSDKImports.EnableCallback(Encoding.Default.GetByteCount(input), input, eventCallback, stateCallback);
        }

        public static void DisableCallback()
        {
            SmartLinkSDKImports.DisableCallback();
            eventCallback = null;
            stateCallback = null;
        }

        private static unsafe CommandResult SendText(string frame)
        {
            CommandResult result = new CommandResult() { ResultBuffer = new StringBuilder() };
            IntPtr reply = IntPtr.Zero;
            int length = 0;
            result.ResultCode = SmartLinkSDKImports.SendData(Encoding.Default.GetByteCount(frame), frame, ref length, &reply);
            if (reply != IntPtr.Zero)
            {
                result.ResultBuffer.Append(Marshal.PtrToStringAnsi(reply, length));
                SmartLinkSDKImports.FreeMemoryData(reply);
            }
            return result;
        }

        private static CommandResult SendBinary(string frame, byte[] upload)
        {
            CommandResult result = new CommandResult() { ResultBuffer = new StringBuilder() };
            byte[] buffer = new byte[BinaryReplySize + (upload == null ? 0 : upload.Length)];
            if (upload != null)
                Buffer.BlockCopy(upload, 0, buffer, 0, upload.Length);
            int length = buffer.Length;
            result.ResultCode = SmartLinkSDKImports.SendDataArrayStatic(Encoding.Default.GetByteCount(frame), frame, ref length, buffer);
            length = Math.Min(length, buffer.Length);

            int header = Array.IndexOf(buffer, (byte)0x03, 0, length);
            if (header < 0)
                header = length;
            result.ResultBuffer.Append(Encoding.Default.GetString(buffer, 0, header));
            if (header + 1 < length)
            {
                result.ImageBuffer = buffer.Skip(header + 1).Take(length - header - 1).ToArray();
                result.ImageLength = result.ImageBuffer.Length;
            }

            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> pair in SmartLinkEncoder.DecodeWithRepeats(result.ResultBuffer.ToString()))
                fields[pair.Key.ToUpper()] = pair.Value;
            result.PictureType = Value(fields, "PICTURETYPE");
            result.PictureVersion = Value(fields, "PICTUREVERSION");
            result.Width = Value(fields, "WIDTH");
            result.Height = Value(fields, "HEIGHT");
            result.ImageRatio = Value(fields, "IMAGERATIO");
            result.FrontOrientation = Value(fields, "FRONTORIENTATION");
            result.BackOrientation = Value(fields, "BACKORIENTATION");
            // A badge holds its front image, then its back image.
            if (fields.ContainsKey("FRONTSIZE") && result.ImageBuffer != null)
            {
                result.FrontSize = int.Parse(fields["FRONTSIZE"]);
                result.BackSize = int.Parse(Value(fields, "BACKSIZE") ?? "0");
                result.FrontImageBuffer = result.ImageBuffer.Take(result.FrontSize).ToArray();
                result.BackImageBuffer = result.ImageBuffer.Skip(result.FrontSize).Take(result.BackSize).ToArray();
            }
            return result;
        }

        private static string Value(Dictionary<string, string> fields, string key)
        {
            string value;
            return fields.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// The first value of a frame's field, the name matched without regard to case; "" when absent.
        /// </summary>
        private static string Field(string frame, string name)
        {
            foreach (string field in frame.Trim('\x02', '\x03').Split('\x1C'))
            {
                string[] pair = field.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && string.Equals(pair[0], name, StringComparison.OrdinalIgnoreCase))
                    return pair[1];
            }
            return "";
        }
    }
}
