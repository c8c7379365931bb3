/*
 * A serializable holder for what a command returns: error texts and visibility, a result code, an
 * HID value, a result buffer, and image data with its size, type, orientation and front and back
 * buffers. CardBadge copies its badge fields from this class.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [XmlRoot(Namespace = "")]
    public class CommandResult
    {
        /// <summary>
        /// XmlIgnore keeps the sent command text, and the JSONString property below, out of XML
        /// serialization, while every other public property is written.
        /// </summary>
        [XmlIgnore]
        public string CommandSent { get; set; }

        public string PrimaryErrorText { get; set; }

        public string SecondaryErrorText { get; set; }

        public byte[] ImageBuffer { get; set; }

        public int ImageLength { get; set; }

        public string PictureType { get; set; }

        public string PictureVersion { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string ImageRatio { get; set; }

        public string FrontOrientation { get; set; }

        public int FrontSize { get; set; }

        public string BackOrientation { get; set; }

        public int BackSize { get; set; }

        public byte[] FrontImageBuffer { get; set; }

        public byte[] BackImageBuffer { get; set; }

        public string ErrorMessage { get; set; }

        public string ErrorVisible { get; set; }

        public int ResultCode { get; set; }

        public string HID { get; set; }

        public StringBuilder ResultBuffer { get; set; }

        [XmlIgnore]
        public string JSONString { get; set; }
    }
}
