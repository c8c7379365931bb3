/*
 * Bundles what a caller needs to reach a video source for playback. It has a primary and an
 * alternate set of online, address, port and secure-connection fields, plus login details, the
 * model, a local-to-UTC offset, a start and end date, and the cameras.
 */
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    public class VideoPlayback
    {
        public string Vendor { get; set; }
        public string Online { get; set; }
        public string IpAddress { get; set; }
        public string DomainAddress { get; set; }
        public string DomainName { get; set; }
        public string IpPort { get; set; }
        public string WebServicePort { get; set; }
        public string Commport { get; set; }
        public string SecureConnection { get; set; }
        /// <summary>
        /// The alternate fields mirror the primary ones but have no DomainName or IpPort
        /// counterpart.
        /// </summary>
        public string AlternateOnline { get; set; }
        public string AlternateIpAddress { get; set; }
        public string AlternateDomainAddress { get; set; }
        public string AlternateWebServicePort { get; set; }
        public string AlternateCommPort { get; set; }
        public string AlternateSecureConnection { get; set; }
        public string WanMode { get; set; }
        public string MustLoginApi { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string Model { get; set; }
        public string DVRLocalTimeToUTCDelta { get; set; }
        public string DescriptionMatrix { get; set; }
        public string PKMatrix { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        /// <summary>
        /// This count is stored separately and is not derived from Cameras, so the two can
        /// disagree.
        /// </summary>
        public string CameraCount { get; set; }
        /// <summary>
        /// The only member that is not a string.
        /// </summary>
        public CamerasList Cameras { get; set; }
    }
} 
