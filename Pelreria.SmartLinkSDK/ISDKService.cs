/*
 * WCF service contract whose operations return CommandResult replies, while events reach clients
 * through the ISmartLinkCallback duplex channel.
 */
using System.ServiceModel;

namespace Pelreria.SmartLinkSDK
{
	// We are using a CallbackContract to push events to the client.
	[ServiceContract(CallbackContract = typeof(ISmartLinkCallback))]
	public interface ISDKService
	{
		#region Server Side Contracts

		[OperationContract]
		CommandResult SendCommand(string command, CallTypes callType);

		[OperationContract]
		CommandResult OpenSmartLinkConnection(string SmartLinkAddress, CallTypes callType);

		[OperationContract]
		CommandResult GetErrorText(int errorCode, CallTypes callType);

		[OperationContract]
		CommandResult SendDataArrayStatic(string command, CallTypes callType);

		/// <summary>
		/// Without IsOneWay, this void call still blocks the caller until the service finishes.
		/// </summary>
		[OperationContract]
		void SetCardPicture(string _SessionKey, int id, byte[] buffer, CallTypes callType);

		[OperationContract]
		void SetCardSignature(string _SessionKey, int id, byte[] buffer, CallTypes callType);

		/// <summary>
		/// Clients need a duplex binding and an ISmartLinkCallback implementation to receive pushed
		/// events.
		/// </summary>
		[OperationContract]
		void RegisterToSmartLinkCallBack(string command, CallTypes callType);

		#endregion
	}
}
