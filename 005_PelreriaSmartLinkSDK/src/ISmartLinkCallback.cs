using System.ServiceModel;

namespace Pelreria.SmartLinkSDK
{
	/// <summary>
	/// The callback contract through which ISDKService pushes events to the client.
	/// </summary>
	[ServiceContract]
	public interface ISmartLinkCallback
	{
	}
}
