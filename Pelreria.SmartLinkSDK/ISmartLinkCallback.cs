using System.ServiceModel;

namespace Pelreria.SmartLinkSDK
{
	/// <summary>
	/// The callback contract through which ISDKService pushes events to the client.
	/// </summary>
	[ServiceContract]
	public interface ISmartLinkCallback
	{
		/// <summary>
		/// Passes on the record that the native library's event callback received.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void EventCallback(int theInputLength, string theInput);

		/// <summary>
		/// Passes on the record that the native library's state callback received.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void StateCallback(int theInputLength, string theInput);
	}
}
