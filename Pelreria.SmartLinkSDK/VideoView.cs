/*
 * Describes a video view component as a set of settable properties: a view ID and names, graphic
 * and live-video sizes, on/off display options, refresh and start delays, web-service connection
 * details, and a nested list of View entries. Every property except Views is marked
 * SmartLinkDataField, while Views is marked SmartLinkDataTable with View as its row type. Most
 * options are nullable, so each can be left unset instead of being forced to false or zero. Where
 * a property also names a TypeConverter, that converter class governs how its value is converted.
 */
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using Pelreria.Enumeration;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Represents a Video View component.
    /// </summary>
    [Serializable()]
    [SmartLinkComponentType(ComponentTypes.VIDEOVIEW)]
    [XmlRootAttribute(Namespace = "")]
    public class VideoView : DataComponent
    {
        #region Properties

        /// <summary>
        /// VideoViewID is nullable, so a newly created instance starts with no ID.
        /// </summary>
        [SmartLinkDataField()]
        public Int32? VideoViewID
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public string PrimaryName
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public string SecondaryName
        {
            get;
            set;
        }

        /// <summary>
        /// The System.ComponentModel TypeConverter attribute makes converter-aware code convert
        /// this enum through SmartLinkEnumIntConverter&lt;GraphicSizes&gt; instead of the default
        /// enum converter; OnLiveVideoSize below uses the same converter.
        /// </summary>
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<GraphicSizes>))]
        public GraphicSizes? OnGraphicSize
        {
            get;
            set;
        }
        
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<GraphicSizes>))]
        public GraphicSizes? OnLiveVideoSize
        {
            get;
            set;
        }
        
        /// <summary>
        /// This and the other bool? options that name SmartLinkBooleanOneZeroConverter leave the
        /// conversion of their values to that class; the property itself only stores the nullable
        /// flag.
        /// </summary>
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnBorderStyle
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnAutoHideText
        {
            get;
            set;
        }
        
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnBorderVisible
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnCameraZoomState
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnChromaDefault
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnDirectDraw
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnLumaDefault
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnMode
        {
            get;
            set;
        }

        /// <summary>
        /// OnQualityDefault has no TypeConverter attribute, unlike the boolean options around it,
        /// so converter-aware code falls back to the default converter for Int32?.
        /// </summary>
        [SmartLinkDataField()]
        public Int32? OnQualityDefault
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnShowCameraControl
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnShowMetrics
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? OnShowOverlay
        {
            get;
            set;
        }

        /// <summary>
        /// Each Enable flag and its delay value, such as EnableAutoRefreshDelay with
        /// AutoRefreshDelay or EnableDelayBeforeStart with DelayBeforeStart, are independent
        /// properties; setting one leaves the other unchanged.
        /// </summary>
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? EnableAutoRefreshDelay
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? AutoRefreshDelay
        {
            get;
            set;
        }
        
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? EnableVideoSequence
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? EnableDelayBeforeStart
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? DelayBeforeStart
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? LiveDisplayDelay
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? LiveDisplayPresetDelay
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? LiveDisplaySequenceDelay
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? GraphicDisplayDelay
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? Vendor
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public Int32? ViewArray
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the other options, WebServiceProtocol is not nullable: it cannot hold null and
        /// keeps the enum's zero value until it is assigned.
        /// </summary>
        [TypeConverter(typeof(SmartLinkEnumIntConverter<WebProtocols>))]
        [SmartLinkDataField()]
        public WebProtocols WebServiceProtocol
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public string WebServiceAddress
        {
            get;
            set;
        }

        [SmartLinkDataField()]
        public string ServerSerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Views is not initialised here, so it stays null until assigned; each entry is a View
        /// component, the same type passed to SmartLinkDataTable.
        /// </summary>
        [SmartLinkDataTable(typeof(View))]
        public List<View> Views
        {
            get;
            set;
        }
        #endregion
    }
}
