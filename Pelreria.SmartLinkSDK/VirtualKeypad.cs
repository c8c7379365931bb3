/*
 * Models virtual keypads. VirtualKeypad carries an integer key, a description and a list of
 * VirtualKeypadFunctionItem rows, each giving a function name and an optional value.
 * VirtualKeypads is a ListComponent of keypads, built either empty or from a SmartLinkDataTable.
 * The data fields are tagged with SmartLinkDataOperation.Get, and both component classes redeclare
 * ID, Session and State as protected members.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable()]
    [SmartLinkComponentType(ComponentTypes.VIRTUALKEYPAD)]
    [XmlRootAttribute(Namespace = "")]
    public class VirtualKeypad : DataComponent
    {
        #region Properties

        /// <summary>
        /// These protected new members hide any inherited ID, Session and State when the object is
        /// used through its own type; code holding it as a DataComponent still reaches the base
        /// members.
        /// </summary>
        protected new Int32? ID
        {
            get;
            set;
        }

        protected new OperatorSession Session
        {
            get;
            set;
        }

        protected new DataComponentState State
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public Int32 PkData
        {
            get;
            set;
        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public String Description
        {
            get;
            set;
        }
        [SmartLinkDataTable(typeof(VirtualKeypadFunctionItem))]
        public List<VirtualKeypadFunctionItem> VirtualKeypadFunctions
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The session is passed straight to the DataComponent constructor; the parameterless
        /// constructor below lets XmlSerializer, which requires one, create instances.
        /// </summary>
        public VirtualKeypad(OperatorSession session) : base(session)
        {

        }

        public VirtualKeypad()
        {

        }
        #endregion
    }

    public class VirtualKeypadFunctionItem: DataComponent
    {
        protected new Int32? ID
        {
            get;
            set;
        }

        protected new OperatorSession Session
        {
            get;
            set;
        }

        protected new DataComponentState State
        {
            get;
            set;
        }
        #region Properties
        [SmartLinkDataField("VirtualKeypadName", SmartLinkDataOperation.Get)]
        public String FunctionName
        {
            get;
            set;
        }

        [SmartLinkDataField("VirtualKeypadFunction", SmartLinkDataOperation.Get)]
        public Int32? FunctionValue
        {
            get;
            set;
        }
        #endregion

    }

    public class VirtualKeypads : ListComponent<VirtualKeypad>
    {
        #region Constructors

        public VirtualKeypads() : base() { }

        public VirtualKeypads(SmartLinkDataTable table) : base(table, true) { }

        #endregion
    }
}
