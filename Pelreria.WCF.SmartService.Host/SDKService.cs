/*
 * Serves the SmartLink library to TCP clients: each command runs in-process through SmartLinkCall
 * or the library imports, and its result returns in a CommandResult. One instance serves each
 * client session and calls may overlap, so the list of callback clients is static and locked. A
 * client that registers for callbacks joins that list. Each event or state record the library
 * raises is pushed to every listed client, and any client whose channel throws is dropped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.DAL;
using Pelreria.SmartLinkSDK.DAL.UnSafe;

namespace Pelreria.WCF.SmartService.Host
{
    /// <summary>
    /// ISDKService over the SmartLink library: each call runs the library here through SmartLinkCall,
    /// and the library's event and state callbacks go to every client that registered for them.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SDKService : ISDKService
    {
        /// <summary>
        /// Shared by all sessions; every read or change locks the list itself.
        /// </summary>
        private static readonly List<ISmartLinkCallback> clients = new List<ISmartLinkCallback>();

        public CommandResult SendCommand(string command, CallTypes callType)
        {
            return new SmartLinkCall().SendDataToSmartWebDLL(command, null);
        }

        /// <summary>
        /// ResultCode keeps its default; only the connection is opened here.
        /// </summary>
        public CommandResult OpenSmartLinkConnection(string SmartLinkAddress, CallTypes callType)
        {
            DataService.OpenSmartLinkConnection(SmartLinkAddress);
            return new CommandResult() { ResultBuffer = new StringBuilder() };
        }

        /// <summary>
        /// The library writes a text pointer through &amp;text. The ANSI string is copied into the
        /// buffer before FreeMemoryData releases the library's memory. When no text comes back, the
        /// buffer stays empty and only the code is returned.
        /// </summary>
        public unsafe CommandResult GetErrorText(int errorCode, CallTypes callType)
        {
            CommandResult result = new CommandResult() { ResultBuffer = new StringBuilder() };
            IntPtr text = IntPtr.Zero;
            result.ResultCode = SmartLinkSDKImports.GetErrorCodeText(errorCode, 0, &text);
            if (text != IntPtr.Zero)
            {
                result.ResultBuffer.Append(Marshal.PtrToStringAnsi(text));
                SmartLinkSDKImports.FreeMemoryData(text);
            }
            return result;
        }

        public CommandResult SendDataArrayStatic(string command, CallTypes callType)
        {
            return new SmartLinkCall().SendDataToSmartWebDLL(command, null);
        }

        public void SetCardPicture(string _SessionKey, int id, byte[] buffer, CallTypes callType)
        {
            SmartLinkSDKImports.SetCardPicture(_SessionKey, id, "", buffer.Length, buffer);
        }

        public void SetCardSignature(string _SessionKey, int id, byte[] buffer, CallTypes callType)
        {
            SmartLinkSDKImports.SetCardSignature(_SessionKey, id, "", buffer.Length, buffer);
        }

        /// <summary>
        /// Contains keeps a client that registers twice from getting each record twice;
        /// EnableCallback is still called on every registration.
        /// </summary>
        public void RegisterToSmartLinkCallBack(string command, CallTypes callType)
        {
            ISmartLinkCallback client = OperationContext.Current.GetCallbackChannel<ISmartLinkCallback>();
            lock (clients)
            {
                if (!clients.Contains(client))
                {
                    clients.Add(client);
                }
            }
            SmartLinkCall.EnableCallback(command, (length, input) => Notify(c => c.EventCallback(length, input)),
                (length, input) => Notify(c => c.StateCallback(length, input)));
        }

        /// <summary>
        /// A client whose channel fails is dropped from the list.
        /// </summary>
        private static void Notify(Action<ISmartLinkCallback> call)
        {
            ISmartLinkCallback[] targets;
            lock (clients)
            {
                // Callbacks run on a snapshot outside the lock, so a slow client does not block
                // registration, and removals during the loop do not disturb it.
                targets = clients.ToArray();
            }
            foreach (ISmartLinkCallback client in targets)
            {
                try
                {
                    call(client);
                }
                catch (Exception)
                {
                    // Any exception drops the client; it gets no more records until it registers
                    // again.
                    lock (clients)
                    {
                        clients.Remove(client);
                    }
                }
            }
        }
    }
}
