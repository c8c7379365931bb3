/*
 * Holds the address of a SmartLink endpoint and opens the connection through DataService when
 * constructed.
 */
using System;
using Pelreria.SmartLinkSDK.DAL;

namespace Pelreria.SmartLinkSDK
{
	[Serializable]
	public class SmartLinkConnection
	{
		internal string SmartLinkAddress { get; set; }

		/// <summary>
		/// Unlike the public constructors, this one opens nothing and leaves the address unset.
		/// </summary>
		internal SmartLinkConnection()
		{ }
		
		public SmartLinkConnection(string SmartLinkAddress)
		{
			this.SmartLinkAddress = SmartLinkAddress;
			DataService.OpenSmartLinkConnection(SmartLinkAddress);
		}

		public SmartLinkConnection(string SmartLinkAddress, int tcpEndpointPort)
		{
			this.SmartLinkAddress = SmartLinkAddress;
			DataService.OpenSmartLinkConnection(SmartLinkAddress, tcpEndpointPort);
		}


	}
}
