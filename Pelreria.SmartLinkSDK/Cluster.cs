/*
 * Models a cluster record whose properties carry SmartLinkDataField marks, plus a list of SiteInfo
 * entries marked as a data table of that type. Most setters store the value and then call
 * OnPropertyChanged with the property name, so listeners see every assignment. The twenty Info
 * properties differ: they call it only when the new string is unequal to the stored one. SIACode,
 * SiteInfos and all SiteInfo members are plain auto-properties without notifications. SiteInfo
 * pairs a key, bound to the field name "Site", with a description.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.Converters;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;


namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// XmlRoot with an empty namespace makes XmlSerializer write the root element without a
    /// namespace.
    /// </summary>
    [Serializable, XmlRoot(Namespace = ""), SmartLinkComponentType(ComponentTypes.CLUSTER)]
    // ReSharper disable InconsistentNaming
    public class Cluster : DataComponent
    {
        [SmartLinkDataField]
        public string Comment
        {
            get { return _Comment; }
            // Notifies on every assignment, even when the same value is set again, because no
            // equality check guards the setter.
            set { _Comment = value; this.OnPropertyChanged("Comment"); }
        }
        private string _Comment;

        /// <summary>
        /// Nullable, so null is a state distinct from 0; the setter notifies on each assignment,
        /// like Comment.
        /// </summary>
        [SmartLinkDataField]
        public int? Graphic
        {
            get { return _Graphic; }
            set { _Graphic = value; this.OnPropertyChanged("Graphic"); }
        }
        private int? _Graphic;

        [SmartLinkDataField]
        public string Info1
        {
            get { return _Info1; }
            // Raises the notification only when the value changes. String != compares contents
            // ordinally, so assigning an equal string, or null over null, stays silent. Info2 to
            // Info20 repeat this exact pattern.
            set { if (_Info1 != value) { _Info1 = value; this.OnPropertyChanged("Info1"); } }
        }
        private string _Info1;

        [SmartLinkDataField]
        public string Info2
        {
            get { return _Info2; }
            set { if (_Info2 != value) { _Info2 = value; this.OnPropertyChanged("Info2"); } }
        }
        private string _Info2;

        [SmartLinkDataField]
        public string Info3
        {
            get { return _Info3; }
            set { if (_Info3 != value) { _Info3 = value; this.OnPropertyChanged("Info3"); } }
        }
        private string _Info3;

        [SmartLinkDataField]
        public string Info4
        {
            get { return _Info4; }
            set { if (_Info4 != value) { _Info4 = value; this.OnPropertyChanged("Info4"); } }
        }
        private string _Info4;

        [SmartLinkDataField]
        public string Info5
        {
            get { return _Info5; }
            set { if (_Info5 != value) { _Info5 = value; this.OnPropertyChanged("Info5"); } }
        }
        private string _Info5;

        [SmartLinkDataField]
        public string Info6
        {
            get { return _Info6; }
            set { if (_Info6 != value) { _Info6 = value; this.OnPropertyChanged("Info6"); } }
        }
        private string _Info6;

        [SmartLinkDataField]
        public string Info7
        {
            get { return _Info7; }
            set { if (_Info7 != value) { _Info7 = value; this.OnPropertyChanged("Info7"); } }
        }
        private string _Info7;

        [SmartLinkDataField]
        public string Info8
        {
            get { return _Info8; }
            set { if (_Info8 != value) { _Info8 = value; this.OnPropertyChanged("Info8"); } }
        }
        private string _Info8;

        [SmartLinkDataField]
        public string Info9
        {
            get { return _Info9; }
            set { if (_Info9 != value) { _Info9 = value; this.OnPropertyChanged("Info9"); } }
        }
        private string _Info9;

        [SmartLinkDataField]
        public string Info10
        {
            get { return _Info10; }
            set { if (_Info10 != value) { _Info10 = value; this.OnPropertyChanged("Info10"); } }
        }
        private string _Info10;

        [SmartLinkDataField]
        public string Info11
        {
            get { return _Info11; }
            set { if (_Info11 != value) { _Info11 = value; this.OnPropertyChanged("Info11"); } }
        }
        private string _Info11;

        [SmartLinkDataField]
        public string Info12
        {
            get { return _Info12; }
            set { if (_Info12 != value) { _Info12 = value; this.OnPropertyChanged("Info12"); } }
        }
        private string _Info12;

        [SmartLinkDataField]
        public string Info13
        {
            get { return _Info13; }
            set { if (_Info13 != value) { _Info13 = value; this.OnPropertyChanged("Info13"); } }
        }
        private string _Info13;

        [SmartLinkDataField]
        public string Info14
        {
            get { return _Info14; }
            set { if (_Info14 != value) { _Info14 = value; this.OnPropertyChanged("Info14"); } }
        }
        private string _Info14;

        [SmartLinkDataField]
        public string Info15
        {
            get { return _Info15; }
            set { if (_Info15 != value) { _Info15 = value; this.OnPropertyChanged("Info15"); } }
        }
        private string _Info15;

        [SmartLinkDataField]
        public string Info16
        {
            get { return _Info16; }
            set { if (_Info16 != value) { _Info16 = value; this.OnPropertyChanged("Info16"); } }
        }
        private string _Info16;

        [SmartLinkDataField]
        public string Info17
        {
            get { return _Info17; }
            set { if (_Info17 != value) { _Info17 = value; this.OnPropertyChanged("Info17"); } }
        }
        private string _Info17;

        [SmartLinkDataField]
        public string Info18
        {
            get { return _Info18; }
            set { if (_Info18 != value) { _Info18 = value; this.OnPropertyChanged("Info18"); } }
        }
        private string _Info18;

        [SmartLinkDataField]
        public string Info19
        {
            get { return _Info19; }
            set { if (_Info19 != value) { _Info19 = value; this.OnPropertyChanged("Info19"); } }
        }
        private string _Info19;

        [SmartLinkDataField]
        public string Info20
        {
            get { return _Info20; }
            set { if (_Info20 != value) { _Info20 = value; this.OnPropertyChanged("Info20"); } }
        }
        private string _Info20;

        /// <summary>
        /// PrimaryName and SecondaryName notify unconditionally, unlike the Info series just above.
        /// </summary>
        [SmartLinkDataField]
        public string PrimaryName
        {
            get { return _PrimaryName; }
            set { _PrimaryName = value; this.OnPropertyChanged("PrimaryName"); }
        }
        private string _PrimaryName;

        [SmartLinkDataField]
        public string SecondaryName
        {
            get { return _SecondaryName; }
            set { _SecondaryName = value; this.OnPropertyChanged("SecondaryName"); }
        }
        private string _SecondaryName;

        /// <summary>
        /// Nullable int that is notified on every set, whether or not the value differs.
        /// </summary>
        [SmartLinkDataField]
        public int? VideoView
        {
            get { return _VideoView; }
            set { _VideoView = value; this.OnPropertyChanged("VideoView"); }
        }
        private int? _VideoView;

        /// <summary>
        /// Given only SmartLinkDataOperation.Get, while the other cluster fields use the
        /// attribute's parameterless form. As an auto-property it never calls OnPropertyChanged.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public String SIACode { get; set; }

        /// <summary>
        /// Kept independently of SiteInfos: nothing in this class updates the count when the list
        /// changes, or the list when the count changes.
        /// </summary>
        [SmartLinkDataField]
        public Int32? SiteCount
        {
            get { return _siteCount; }
            set { _siteCount = value; this.OnPropertyChanged("SiteCount"); }
        }
        private Int32? _siteCount;

        /// <summary>
        /// Marked as a table of SiteInfo rows rather than a scalar field. The list is null until
        /// assigned, and replacing or editing it raises no notification.
        /// </summary>
        [SmartLinkDataTable(typeof(SiteInfo))]
        public List<SiteInfo> SiteInfos { get; set; }

        protected OperatorSession Session { get; set; }
    }
    // ReSharper restore InconsistentNaming

    public class SiteInfo : DataComponent
    {
        /// <summary>
        /// Bound to the data field named "Site" rather than to the property name. As a non-nullable
        /// int it reads 0 when unset.
        /// </summary>
        [SmartLinkDataField("Site")]
        public int PkData { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }

        protected OperatorSession Session { get; set; }
        protected int? ID { get; set; }
        protected DataComponentState State { get; set; }
    }

    
}
