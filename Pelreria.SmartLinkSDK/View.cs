/*
 * Describes one entry within a video view: its position and type, integer references to a camera,
 * preset, sequence and graphic, and horizontal and vertical scroll values. All eight are nullable
 * Int32 properties marked SmartLinkDataField, so each one starts unset; VideoView holds a list of
 * these in its Views property.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Represent a Video view.
    /// </summary>
    [Serializable()]
    [SmartLinkComponentType(ComponentTypes.VIEW)]
    [XmlRootAttribute(Namespace = "")]
    public class View : DataComponent
    {
        #region Properties

        [SmartLinkDataField()]
        public Int32? Position
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? ViewType
        {
            get;
            set;
        }

        /// <summary>
        /// PkCamera and PkGraphic hold plain integers; nothing in this class checks that they refer
        /// to existing records.
        /// </summary>
        [SmartLinkDataField()]
        public Int32? PkCamera
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? Preset
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? Sequence
        {
            get;
            set;
        }
        [SmartLinkDataField()]
        public Int32? PkGraphic
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? HScroll
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? VScroll
        {
            get;
            set;
        }
        #endregion
    }
}
