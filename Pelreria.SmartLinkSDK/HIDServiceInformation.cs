/*
 * Carries HID card service data: card identity and number settings, state, credential type, end
 * date, an error message and an XML block of user information. CreateFromSmartLinkDataRow turns a
 * row into an instance by handing a new object to ObjectBuilder. The user information arrives as a
 * string field plus a length field. The UserInformations setter cuts the string to that length and
 * parses it into the public UserInformation XElement. For that parse to happen, XMLDataLength must
 * be assigned before UserInformations.
 */
using System;

using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.HIDSERVICEINFORMATION)]
    [XmlRoot(Namespace = "")]
    public class HIDServiceInformation : DataComponent
    {
		#region Properties

        [SmartLinkDataField]
        public string CardID { get; set; }
        
        [SmartLinkDataField]
        public string CardNumberAction { get; set; }

        [SmartLinkDataField]
        public int? CardNumberPosition { get; set; }

        [SmartLinkDataField]
        public string CardNumber { get; set; }
        
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? DisplayCardNumber { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? UsingEndDate { get; set; }

        [SmartLinkDataField]
        public string EndDate { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? Trace { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CardNumberStates>))]
        public CardNumberStates? CardState { get; set; }

        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CredentialTypes>))]
        public CredentialTypes? CredentialType { get; set; }
        #region Serialized User Informations
        /// <summary>
        /// Length of UserInformation XML Data
        /// </summary>
        [SmartLinkDataField]
        protected int? XMLDataLength { get; set; }

        private string userInformationsAsString;
        [SmartLinkDataField]
        protected string UserInformations
        {
            get
            {
                return this.userInformationsAsString;
            }
            set
            {
                // Set the value the first time only since the setter is called twice
                if (userInformationsAsString == null)
                {
                    // Only the first assignment is stored. Any later call finds the field non-null
                    // and is ignored, even when the first value came in before XMLDataLength and
                    // so was never parsed.
                    userInformationsAsString = value;
                    // Parsing is skipped when UserInformation is already set, when XMLDataLength
                    // is null, or when XMLDataLength is zero or negative.
                    if (UserInformation == null)
                    {
                        if (XMLDataLength.HasValue)
                        {
                            if (XMLDataLength.Value > 0)
                            {
                                // XMLDataLength counts characters, not bytes, because it feeds
                                // Substring, and any text past it is dropped. Example: a length of
                                // 10 on "<a>x</a>  tail" parses "<a>x</a>  ". A length greater
                                // than the string's length throws ArgumentOutOfRangeException, and
                                // a null value throws NullReferenceException here.
                                MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(userInformationsAsString.Substring(0, XMLDataLength.Value)));
                                XmlReader stringReader = XmlReader.Create(ms);
                                UserInformation = XElement.Load(stringReader);
                            }
                        }
                    }
                }
            }
        }

        private XElement userInformation;
        [SmartLinkDataField]
        public XElement UserInformation
        {
            get
            {
                return this.userInformation;
            }

            set
            {
                this.userInformation = value;
            }
        }
        #endregion
        /// <summary>
        /// Error Message for the badge invalid
        /// </summary>
        [SmartLinkDataField]
        public string ErrorMessage { get; set; }
        #endregion

        /// <summary>
        /// Creates a new instance, lets ObjectBuilder.BuildObjectFromSmartLink fill it from the row
        /// with null passed as its last two arguments, and returns it.
        /// </summary>
        public static HIDServiceInformation CreateFromSmartLinkDataRow(SmartLinkDataRow row)
        {
            HIDServiceInformation message = new HIDServiceInformation();

            ObjectBuilder.BuildObjectFromSmartLink(row, message, null, null);

            return message;
        }
    }
}
