/*
 * Holds a badge's layout values and front and back image data. The second constructor copies these
 * values from a CommandResult, taking its width, height, ratio, orientations, sizes, picture
 * details and image buffers.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [XmlRoot( Namespace = "" )]
    public class CardBadge
    {
        public string BadgeWidth { get; set; }

        public string BadgeHeight { get; set; }

        public string BadgeImageRatio { get; set; }

        public string BadgeFrontOrientation { get; set; }

        public int BadgeFrontSize { get; set; }

        public string BadgeBackOrientation { get; set; }

        public int BadgeBackSize { get; set; }

        public string PictureType { get; set; }

        public int PictureLength { get; set; }

        public string PictureVersion { get; set; }

        public byte[] BadgeFrontImageBuffer { get; set; }

        public byte[] BadgeBackImageBuffer { get; set; }

        public CardBadge()
        {
        }

        public CardBadge(CommandResult CR)
        {
            // Any exception is swallowed. A null CR, for example, throws on the first assignment,
            // so every property keeps its default and the badge is still returned.
            try
            {
                BadgeWidth = CR.Width;
                BadgeHeight = CR.Height;
                BadgeImageRatio = CR.ImageRatio;
                BadgeFrontOrientation = CR.FrontOrientation;
                BadgeFrontSize = CR.FrontSize;
                BadgeBackOrientation = CR.BackOrientation;
                BadgeBackSize = CR.BackSize;
                PictureType = CR.PictureType;
                // The picture length comes from the result's ImageLength property, not from a
                // property of the same name.
                PictureLength = CR.ImageLength;
                PictureVersion = CR.PictureVersion;
                // Assigning an array copies only the reference, so the badge and the CommandResult
                // share the same byte arrays.
                BadgeFrontImageBuffer = CR.FrontImageBuffer;
                BadgeBackImageBuffer = CR.BackImageBuffer;
            }
            catch (Exception) { }

        }

    }
}
