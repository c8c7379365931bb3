/*
 * Forwards every ISDKService operation to a remote service through a duplex WCF channel built from
 * the binding and endpoint address given to the constructor. The InstanceContext passed in is what
 * the duplex base class uses for calls the service makes back to the client. Each method is a
 * one-line pass-through to base.Channel.
 */
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Pelreria.SmartLinkSDK.WCF
{
    /// <summary>
    /// Command execution endpoint implementation.
    /// </summary>
    public class WCFServiceProxyImpl : DuplexClientBase<ISDKService>, ISDKService
    {
        /// <summary>
        /// Returns a new WCFServiceProxyImpl.
        /// </summary>
        public WCFServiceProxyImpl(InstanceContext context, System.ServiceModel.Channels.Binding binding, EndpointAddress address)
            : base(context, binding, address)
        {
        }

        /// <summary>
        /// SmartLink.SendCommand() method call.
        /// </summary>
        public CommandResult SendCommand(string command, CallTypes callType)
        {
            // The callType argument is not forwarded; the remote side always receives
            // CallTypes.WCF, whatever the caller passed.
            return base.Channel.SendCommand(command, CallTypes.WCF);
        }
        /// <summary>
        /// SmartLink.OpenSmartLinkConnection() method call.
        /// </summary>
        public CommandResult OpenSmartLinkConnection(string SmartLinkAddress, CallTypes callType)
        {
            // As with SendCommand, the call reaches the service tagged CallTypes.WCF regardless of
            // callType.
            return base.Channel.OpenSmartLinkConnection(SmartLinkAddress, CallTypes.WCF);
        }
        /// <summary>
        /// SmartLink.GetErrorText() method call.
        /// </summary>
        public CommandResult GetErrorText(int errorCode, CallTypes callType)
        {
            // The integer error code is passed through unchanged.
            return base.Channel.GetErrorText(errorCode, CallTypes.WCF);
        }
        /// <summary>
        /// SmartLink.SendDataArrayStatic() method call.
        /// </summary>
        public CommandResult SendDataArrayStatic(string command, CallTypes callType)
        {
            return base.Channel.SendDataArrayStatic(command, CallTypes.WCF);
        }
        /// <summary>
        /// SmartLink.SetCardPicture() method call.
        /// </summary>
        public void SetCardPicture(string _SessionKey, int id, byte[] buffer, CallTypes callType)
        {
            // The buffer array reference is passed as is and serialized by the channel; the call
            // type is replaced with CallTypes.WCF.
            base.Channel.SetCardPicture(_SessionKey, id, buffer, CallTypes.WCF);
        }
        /// <summary>
        /// SmartLink.SetCardSignature() method call.
        /// </summary>
        public void SetCardSignature(string _SessionKey, int id, byte[] buffer, CallTypes callType)
        {
            // Same forwarding as SetCardPicture.
            base.Channel.SetCardSignature(_SessionKey, id, buffer, CallTypes.WCF);
        }
        /// <summary>
        /// SmartLink.RegisterToSmartLinkCallBack() method call.
        /// </summary>
        public void RegisterToSmartLinkCallBack(string command , CallTypes callType)
        {
            // The service can use the duplex callback channel tied to the constructor's
            // InstanceContext to reach this client.
            base.Channel.RegisterToSmartLinkCallBack(command, CallTypes.WCF);
        }
    }
}
