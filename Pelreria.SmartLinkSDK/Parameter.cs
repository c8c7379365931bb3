using System;
using System.Runtime.CompilerServices;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This class describes a Parameter object used by the SmartLinkSDK
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.PARAMETER)]
    public class Parameter : DataComponent
    {
        #region Fields

        /// <summary>
        /// Both fields start null and are stored as given, with no trimming or validation, so a
        /// Parameter may carry a null or empty key.
        /// </summary>
        private string _key;
        private string _value;

        #endregion


        #region Properties
        /// <summary>
        /// This property represents the key or description for the parameter
        /// </summary>
        [SmartLinkDataField]
        public string Key
        {
            get
            {
                return this._key;
            }
            set
            {
                _key = value;
            }
        }
        /// <summary>
        /// This property represents the value for the parameter
        /// </summary>
        [SmartLinkDataField]
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                // Value is independent of Key; setting one never changes the other.
                _value = value;
            }
        }
        #endregion


        /// <summary>
        /// default constructor
        /// </summary>
        public Parameter()
        {
        }
        
    }
}
