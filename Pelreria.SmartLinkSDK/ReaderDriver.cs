/*
 * Holds a reader driver's name and two optional flags as a DataComponent tagged with the
 * reader-driver component type.
 */
using System;
using Pelreria.SmartLinkSDK.Attributes;
using System.Xml.Serialization;
using Pelreria.Enumeration;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.READERDRIVER)]
    [XmlRoot(Namespace = "")]
    public class ReaderDriver : DataComponent
    {
        public string ReaderDriverName { get; set; }

        /// <summary>
        /// Nullable, so null stays distinct from false; the same holds for ExitDoorSupported.
        /// </summary>
        public bool? Default { get; set; }

        public bool? ExitDoorSupported { get; set; }

        #region Private

        /// <summary>
        /// These three properties are private, so only code in this class can read or set them.
        /// </summary>
        private int? ID { get;  set; }
        private OperatorSession Session { get;  set; }
        private DataComponent.DataComponentState State { get;  set; }

        #endregion

        #region Constructors

        public ReaderDriver() { }

        #endregion
    }
}
