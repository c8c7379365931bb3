using System;
using System.IO;
using System.ServiceModel.Web;
using log4net;

namespace Pelreria.WCF.REST
{
	/// <summary>
	/// The logger and the cross-domain policy files of the REST service.
	/// </summary>
	public partial class SmartService
	{
		private static readonly ILog Log = log4net.LogManager.GetLogger(typeof(SmartService));

		/// <summary>
		/// clientaccesspolicy.xml, shipped beside the host's executable.
		/// </summary>
		public Stream GetSilverlightPolicy()
		{
			return PolicyFile("clientaccesspolicy.xml");
		}

		/// <summary>
		/// crossdomain.xml, shipped beside the host's executable.
		/// </summary>
		public Stream GetFlashPolicy()
		{
			return PolicyFile("crossdomain.xml");
		}

		private static Stream PolicyFile(string name)
		{
			WebOperationContext.Current.OutgoingResponse.ContentType = "application/xml";
			return File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name));
		}
	}
}
