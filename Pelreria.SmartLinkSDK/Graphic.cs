/*
 * Describes a graphic as a DataComponent tagged GRAPHIC. It holds the graphic's names, placement
 * and size, display options, colours, picture versions and the objects placed on it. Scalar values
 * map to SmartLinkDataField entries, and the nullable booleans go through
 * SmartLinkBooleanOneZeroConverter. GraphicObjects is filled as a nested table of GraphicObject
 * rows through SmartLinkDataTable.
 */
using System;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
	/// <summary>
	/// Description résumée de Graphic
	/// </summary>
	[Serializable]
	[SmartLinkComponentType(ComponentTypes.GRAPHIC)]
    [XmlRoot(Namespace = "")]
    public class Graphic : DataComponent
	{
		#region Properties
		/// <summary>
		/// GraphicID and BackgroundPictureDefined are the two fields limited to the Get operation;
		/// every other field uses the attribute with no argument.
		/// </summary>
		[SmartLinkDataField(SmartLinkDataOperation.Get)]
		public int GraphicID { get; set; }

        [SmartLinkDataField]
        public string PrimaryName { get; set; }

        [SmartLinkDataField]
        public string SecondaryName { get; set; }

        /// <summary>
        /// Position and size are nullable, so a value that is never set stays null rather than
        /// becoming zero.
        /// </summary>
        [SmartLinkDataField]
        public int? Left { get; set; }

        [SmartLinkDataField]
        public int? Top { get; set; }
        
        [SmartLinkDataField]
        public int? Height { get; set; }
        
        [SmartLinkDataField]
        public int? Width { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? StretchRatio { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? FitRatio { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UseFrame { get; set; }

        /// <summary>
        /// Colours are held as plain integers, and no conversion attribute is applied to them.
        /// </summary>
        [SmartLinkDataField]
        public int? FrameColor { get; set; }

        [SmartLinkDataField]
        public int? ZoomFactor { get; set; }

        [SmartLinkDataField]
        public int? BackgroundColor { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? BackgroundPictureDefined { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DrawIconsTransparently { get; set; }

        [SmartLinkDataField]
        public int? FkLiveView { get; set; } //If graphic is connected to a live view - Saving in a integer (0 = Disabled, 1 = Enabled)

        [SmartLinkDataField]
        public string PictureVersion { get; set; }

        [SmartLinkDataField]
        public string LivePictureVersion { get; set; }

        /// <summary>
        /// Each element is a GraphicObject, which carries its own position, size and orientation.
        /// </summary>
        [SmartLinkDataTable(typeof(GraphicObject))]
        public List<GraphicObject> GraphicObjects { get; set; }
        #endregion
    }
}
