namespace Pelreria.Silverlight.Common.SmartLinkService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigVersion", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class ConfigVersion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string VersionField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationSetting", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class ApplicationSetting : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string OnAppStartup_DatabaseCheckField;
        
        private string OnAppStartup_DoorDBCheckField;
        
        private string OnAppStartup_ScheduledBackup_DatabaseField;
        
        private string SmartLink_URLField;
        
        private string Timer_CheckForDataChangesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnAppStartup_DatabaseCheck {
            get {
                return this.OnAppStartup_DatabaseCheckField;
            }
            set {
                if ((object.ReferenceEquals(this.OnAppStartup_DatabaseCheckField, value) != true)) {
                    this.OnAppStartup_DatabaseCheckField = value;
                    this.RaisePropertyChanged("OnAppStartup_DatabaseCheck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnAppStartup_DoorDBCheck {
            get {
                return this.OnAppStartup_DoorDBCheckField;
            }
            set {
                if ((object.ReferenceEquals(this.OnAppStartup_DoorDBCheckField, value) != true)) {
                    this.OnAppStartup_DoorDBCheckField = value;
                    this.RaisePropertyChanged("OnAppStartup_DoorDBCheck");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnAppStartup_ScheduledBackup_Database {
            get {
                return this.OnAppStartup_ScheduledBackup_DatabaseField;
            }
            set {
                if ((object.ReferenceEquals(this.OnAppStartup_ScheduledBackup_DatabaseField, value) != true)) {
                    this.OnAppStartup_ScheduledBackup_DatabaseField = value;
                    this.RaisePropertyChanged("OnAppStartup_ScheduledBackup_Database");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SmartLink_URL {
            get {
                return this.SmartLink_URLField;
            }
            set {
                if ((object.ReferenceEquals(this.SmartLink_URLField, value) != true)) {
                    this.SmartLink_URLField = value;
                    this.RaisePropertyChanged("SmartLink_URL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Timer_CheckForDataChanges {
            get {
                return this.Timer_CheckForDataChangesField;
            }
            set {
                if ((object.ReferenceEquals(this.Timer_CheckForDataChangesField, value) != true)) {
                    this.Timer_CheckForDataChangesField = value;
                    this.RaisePropertyChanged("Timer_CheckForDataChanges");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Customization", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class Customization : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CustomHTML[] HTMLListField;
        
        private CustomStyle[] StyleListField;
        
        private CustomXML[] XMLListField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomHTML[] HTMLList {
            get {
                return this.HTMLListField;
            }
            set {
                if ((object.ReferenceEquals(this.HTMLListField, value) != true)) {
                    this.HTMLListField = value;
                    this.RaisePropertyChanged("HTMLList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomStyle[] StyleList {
            get {
                return this.StyleListField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleListField, value) != true)) {
                    this.StyleListField = value;
                    this.RaisePropertyChanged("StyleList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomXML[] XMLList {
            get {
                return this.XMLListField;
            }
            set {
                if ((object.ReferenceEquals(this.XMLListField, value) != true)) {
                    this.XMLListField = value;
                    this.RaisePropertyChanged("XMLList");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomHTML", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomHTML : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CustomizationLocationField;
        
        private string DefaultFileNameField;
        
        private string DescriptionField;
        
        private string FormField;
        
        private string HerfPropertyNameField;
        
        private string IDField;
        
        private bool IsCustomizedField;
        
        private string ItemField;
        
        private string MasterField;
        
        private string[] PartListField;
        
        private string PropertyNameField;
        
        private string ReferenceField;
        
        private string TitleField;
        
        private string UrlField;
        
        private string UsingContainerofDialogField;
        
        private string UsingContainerofLinkField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomizationLocation {
            get {
                return this.CustomizationLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomizationLocationField, value) != true)) {
                    this.CustomizationLocationField = value;
                    this.RaisePropertyChanged("CustomizationLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFileNameField, value) != true)) {
                    this.DefaultFileNameField = value;
                    this.RaisePropertyChanged("DefaultFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Form {
            get {
                return this.FormField;
            }
            set {
                if ((object.ReferenceEquals(this.FormField, value) != true)) {
                    this.FormField = value;
                    this.RaisePropertyChanged("Form");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HerfPropertyName {
            get {
                return this.HerfPropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HerfPropertyNameField, value) != true)) {
                    this.HerfPropertyNameField = value;
                    this.RaisePropertyChanged("HerfPropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomized {
            get {
                return this.IsCustomizedField;
            }
            set {
                if ((this.IsCustomizedField.Equals(value) != true)) {
                    this.IsCustomizedField = value;
                    this.RaisePropertyChanged("IsCustomized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Item {
            get {
                return this.ItemField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemField, value) != true)) {
                    this.ItemField = value;
                    this.RaisePropertyChanged("Item");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Master {
            get {
                return this.MasterField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterField, value) != true)) {
                    this.MasterField = value;
                    this.RaisePropertyChanged("Master");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] PartList {
            get {
                return this.PartListField;
            }
            set {
                if ((object.ReferenceEquals(this.PartListField, value) != true)) {
                    this.PartListField = value;
                    this.RaisePropertyChanged("PartList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsingContainerofDialog {
            get {
                return this.UsingContainerofDialogField;
            }
            set {
                if ((object.ReferenceEquals(this.UsingContainerofDialogField, value) != true)) {
                    this.UsingContainerofDialogField = value;
                    this.RaisePropertyChanged("UsingContainerofDialog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsingContainerofLink {
            get {
                return this.UsingContainerofLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.UsingContainerofLinkField, value) != true)) {
                    this.UsingContainerofLinkField = value;
                    this.RaisePropertyChanged("UsingContainerofLink");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomStyle", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomStyle : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CustomizationLocationField;
        
        private string DefaultFileNameField;
        
        private string DescriptionField;
        
        private string IDField;
        
        private bool IsCustomizedField;
        
        private string PropertyNameField;
        
        private string UrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomizationLocation {
            get {
                return this.CustomizationLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomizationLocationField, value) != true)) {
                    this.CustomizationLocationField = value;
                    this.RaisePropertyChanged("CustomizationLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFileNameField, value) != true)) {
                    this.DefaultFileNameField = value;
                    this.RaisePropertyChanged("DefaultFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomized {
            get {
                return this.IsCustomizedField;
            }
            set {
                if ((this.IsCustomizedField.Equals(value) != true)) {
                    this.IsCustomizedField = value;
                    this.RaisePropertyChanged("IsCustomized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizationXMLAttribute", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomizationXMLAttribute : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AttrValueField;
        
        private string NameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttrValue {
            get {
                return this.AttrValueField;
            }
            set {
                if ((object.ReferenceEquals(this.AttrValueField, value) != true)) {
                    this.AttrValueField = value;
                    this.RaisePropertyChanged("AttrValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomXML", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomXML : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CustomizationXMLAttribute AttributeField;
        
        private string CustomizationLocationField;
        
        private string DefaultFileNameField;
        
        private string DescriptionField;
        
        private string IDField;
        
        private bool IsCustomizedField;
        
        private string PropertyElementField;
        
        private string PropertyElementPathField;
        
        private string PropertyNameField;
        
        private string UrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomizationXMLAttribute Attribute {
            get {
                return this.AttributeField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeField, value) != true)) {
                    this.AttributeField = value;
                    this.RaisePropertyChanged("Attribute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomizationLocation {
            get {
                return this.CustomizationLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomizationLocationField, value) != true)) {
                    this.CustomizationLocationField = value;
                    this.RaisePropertyChanged("CustomizationLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFileNameField, value) != true)) {
                    this.DefaultFileNameField = value;
                    this.RaisePropertyChanged("DefaultFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomized {
            get {
                return this.IsCustomizedField;
            }
            set {
                if ((this.IsCustomizedField.Equals(value) != true)) {
                    this.IsCustomizedField = value;
                    this.RaisePropertyChanged("IsCustomized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyElement {
            get {
                return this.PropertyElementField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyElementField, value) != true)) {
                    this.PropertyElementField = value;
                    this.RaisePropertyChanged("PropertyElement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyElementPath {
            get {
                return this.PropertyElementPathField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyElementPathField, value) != true)) {
                    this.PropertyElementPathField = value;
                    this.RaisePropertyChanged("PropertyElementPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizationConfig", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomizationConfig : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CustomizationConfigHTML[] HTMLListField;
        
        private CustomizationConfigStyle[] StyleListField;
        
        private CustomizationConfigXML[] XMLListField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomizationConfigHTML[] HTMLList {
            get {
                return this.HTMLListField;
            }
            set {
                if ((object.ReferenceEquals(this.HTMLListField, value) != true)) {
                    this.HTMLListField = value;
                    this.RaisePropertyChanged("HTMLList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomizationConfigStyle[] StyleList {
            get {
                return this.StyleListField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleListField, value) != true)) {
                    this.StyleListField = value;
                    this.RaisePropertyChanged("StyleList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomizationConfigXML[] XMLList {
            get {
                return this.XMLListField;
            }
            set {
                if ((object.ReferenceEquals(this.XMLListField, value) != true)) {
                    this.XMLListField = value;
                    this.RaisePropertyChanged("XMLList");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizationConfigHTML", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomizationConfigHTML : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DefaultFileNameField;
        
        private string IDField;
        
        private bool IsCustomizedField;
        
        private string PropertyNameField;
        
        private string UrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFileNameField, value) != true)) {
                    this.DefaultFileNameField = value;
                    this.RaisePropertyChanged("DefaultFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomized {
            get {
                return this.IsCustomizedField;
            }
            set {
                if ((this.IsCustomizedField.Equals(value) != true)) {
                    this.IsCustomizedField = value;
                    this.RaisePropertyChanged("IsCustomized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizationConfigStyle", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomizationConfigStyle : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DefaultFileNameField;
        
        private string IDField;
        
        private bool IsCustomizedField;
        
        private string PropertyNameField;
        
        private string UrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFileNameField, value) != true)) {
                    this.DefaultFileNameField = value;
                    this.RaisePropertyChanged("DefaultFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomized {
            get {
                return this.IsCustomizedField;
            }
            set {
                if ((this.IsCustomizedField.Equals(value) != true)) {
                    this.IsCustomizedField = value;
                    this.RaisePropertyChanged("IsCustomized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomizationConfigXML", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class CustomizationConfigXML : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CustomizationXMLAttribute AttributeField;
        
        private string DefaultFileNameField;
        
        private string IDField;
        
        private bool IsCustomizedField;
        
        private string PropertyElementField;
        
        private string PropertyElementPathField;
        
        private string PropertyNameField;
        
        private string UrlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CustomizationXMLAttribute Attribute {
            get {
                return this.AttributeField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeField, value) != true)) {
                    this.AttributeField = value;
                    this.RaisePropertyChanged("Attribute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFileName {
            get {
                return this.DefaultFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFileNameField, value) != true)) {
                    this.DefaultFileNameField = value;
                    this.RaisePropertyChanged("DefaultFileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get {
                return this.IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IDField, value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCustomized {
            get {
                return this.IsCustomizedField;
            }
            set {
                if ((this.IsCustomizedField.Equals(value) != true)) {
                    this.IsCustomizedField = value;
                    this.RaisePropertyChanged("IsCustomized");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyElement {
            get {
                return this.PropertyElementField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyElementField, value) != true)) {
                    this.PropertyElementField = value;
                    this.RaisePropertyChanged("PropertyElement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyElementPath {
            get {
                return this.PropertyElementPathField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyElementPathField, value) != true)) {
                    this.PropertyElementPathField = value;
                    this.RaisePropertyChanged("PropertyElementPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace Pelreria.Silverlight.Common.SmartLinkService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SmartLinkService.ISmartLinkServiceContract")]
    public interface ISmartLinkServiceContract {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddSchedule", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddScheduleExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddSchedule(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO scheduleDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddSchedule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteEventTrigger", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteEventTriggerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteEventTriggerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteEventTrigger(string EncryptedWebKey, string EventTriggerID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteEventTrigger(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetEventTrigger", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetEventTriggerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetEventTriggerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetEventTrigger(string EncryptedWebKey, string eventTriggerID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetEventTrigger(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyEventTrigger", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyEventTriggerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyEventTriggerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyEventTrigger(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO eventTriggerDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyEventTrigger(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddEventTrigger", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddEventTriggerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddEventTriggerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddEventTrigger(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO eventTriggerDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddEventTrigger(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddModifyCard", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddModifyCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddModifyCardExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddModifyCard(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO cardDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddModifyCard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteCardByNumber", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteCardByNumberResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteCardByNumberExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteCardByNumber(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO cardDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndDeleteCardByNumber(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetLastAddedCard", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetLastAddedCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetLastAddedCardExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetLastAddedCard(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetLastAddedCard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCardInfoCSV", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCardInfoCSVResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCardInfoCSVExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCardInfoCSV(string EncryptedWebKey, System.Collections.Generic.List<string> ids, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetCardInfoCSV(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/TestService", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/TestServiceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/TestServiceExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginTestService(System.AsyncCallback callback, object asyncState);
        
        bool EndTestService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetTimeZone", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetTimeZoneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetTimeZoneExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetTimeZone(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetTimeZone(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddControllerToSite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddControllerToSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddControllerToSiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddControllerToSite(string EncryptedWebKey, int siteID, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO controllerDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddControllerToSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyController", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyControllerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyControllerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyController(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO controllerDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyController(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyDoor", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyDoorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyDoorExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyDoor(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO doorDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyDoor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyRelay", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyRelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyRelayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyRelay(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO relayDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyRelay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyInput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyInputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyInput(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO inputDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyInput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyOutput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyOutputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyOutput(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO outputDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyOutput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteDoor", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteDoorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteDoorExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteDoor(string EncryptedWebKey, int doorID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteDoor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteRelay", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteRelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteRelayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteRelay(string EncryptedWebKey, int relayID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteRelay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteInput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteInputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteInput(string EncryptedWebKey, int inputID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteInput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteOutput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteOutputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteOutput(string EncryptedWebKey, int outputID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteOutput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetRelay", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetRelayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetRelayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetRelay(string EncryptedWebKey, string relayID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetRelay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetInput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetInputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetInputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetInput(string EncryptedWebKey, string inputID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetInput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetOutput", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetOutputResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetOutputExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetOutput(string EncryptedWebKey, string outputID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetOutput(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetController", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetControllerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetControllerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetController(string EncryptedWebKey, string controllerID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetController(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetReaderDriver", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetReaderDriverResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetReaderDriverExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetReaderDriver(string EncryptedWebKey, int controllerTypeID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetReaderDriver(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddSite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddSiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddSite(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO siteDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifySite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifySiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifySiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifySite(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO siteDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndModifySite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetSite", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetSiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetSiteExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetSite(string EncryptedWebKey, string siteID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetSite(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/SwitchAccount", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/SwitchAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/SwitchAccountExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginSwitchAccount(string EncryptedWebKey, int accountID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndSwitchAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteSchedule", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteScheduleExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteSchedule(string EncryptedWebKey, string ScheduleID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteSchedule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetSchedule", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetScheduleExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetSchedule(string EncryptedWebKey, string scheduleID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetSchedule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifySchedule", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyScheduleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyScheduleExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifySchedule(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO scheduleDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifySchedule(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetDoor", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetDoorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetDoor(string EncryptedWebKey, string doorID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetDoor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorById", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetDoorByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorByIdExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetDoorById(string EncryptedWebKey, string doorID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetDoorById(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorList", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetDoorListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetDoorListExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetDoorList(string EncryptedWebKey, string ownerID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetDoorList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetList", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetListExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetList(string EncryptedWebKey, string COMPONENTID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwner", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetListOwner(string EncryptedWebKey, string component, string ownerID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetListOwner(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExtended", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExtendedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetListOwnerExtendedExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetListOwnerExtended(string EncryptedWebKey, string component, string ownerID, System.Collections.Generic.List<string> extendedFields, bool includesUndefined, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetListOwnerExtended(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyAccessLevel", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyAccessLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyAccessLevelExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyAccessLevel(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO accessLevelDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyAccessLevel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddAccessLevel", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddAccessLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddAccessLevelExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddAccessLevel(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO accessLevelDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddAccessLevel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetAccessLevel", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetAccessLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetAccessLevelExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetAccessLevel(string EncryptedWebKey, string accessLevelID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetAccessLevel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetHolidayByID", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetHolidayByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetHolidayByIDExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetHolidayByID(string EncryptedWebKey, string holidayID, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetHolidayByID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyHoliday", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyHolidayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyHolidayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyHoliday(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO holidayDTO, System.AsyncCallback callback, object asyncState);
        
        void EndModifyHoliday(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/DeleteHoliday", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/DeleteHolidayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/DeleteHolidayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginDeleteHoliday(string EncryptedWebKey, int holidayID, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteHoliday(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddHoliday", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddHolidayResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddHolidayExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddHoliday(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO holidayDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddHoliday(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomization", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomization(string EncryptedWebKey, string customizationPath, System.AsyncCallback callback, object asyncState);
        
        Pelreria.Silverlight.Common.SmartLinkService.Customization EndGetCustomization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationHTMLContent", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationHTMLContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationHTMLContentExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationHTMLContent(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.CustomHTML html, string CustomizationFileDirectory, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetCustomizationHTMLContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationStyleContent", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationStyleContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationStyleContentExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationStyleContent(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.CustomStyle style, string CustomizationFileDirectory, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetCustomizationStyleContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationXMLContent", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationXMLContentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationXMLContentExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationXMLContent(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.CustomXML xml, string customizationPath, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetCustomizationXMLContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationConfig", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCustomizationConfigExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCustomizationConfig(string EncryptedWebKey, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName, System.AsyncCallback callback, object asyncState);
        
        Pelreria.Silverlight.Common.SmartLinkService.CustomizationConfig EndGetCustomizationConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ModifyCustomization", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ModifyCustomizationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ModifyCustomizationExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginModifyCustomization(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.Customization customizationToSave, string customizationPath, System.AsyncCallback callback, object asyncState);
        
        void EndModifyCustomization(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetCultureInfoValues", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetCultureInfoValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetCultureInfoValuesExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetCultureInfoValues(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<string> EndGetCultureInfoValues(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/ResetCustomizationToDefault", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/ResetCustomizationToDefaultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/ResetCustomizationToDefaultExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginResetCustomizationToDefault(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.CustomizationConfig customizationConfig, string UserCustomizationDirectory, string DefaultCustomizationDirectory, string CustomizationConfigFileName, System.AsyncCallback callback, object asyncState);
        
        void EndResetCustomizationToDefault(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetApplicationResources", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetApplicationResourcesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetApplicationResourcesExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetApplicationResources(string cultureInfo, System.AsyncCallback callback, object asyncState);
        
        Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO EndGetApplicationResources(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/GetEvents", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/GetEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/GetEventsExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginGetEvents(string EncryptedWebKey, bool Cumulative, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndGetEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/RemoveAllEvents", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/RemoveAllEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/RemoveAllEventsExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginRemoveAllEvents(string EncryptedWebKey, System.AsyncCallback callback, object asyncState);
        
        void EndRemoveAllEvents(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/SelectMessageFilter", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/SelectMessageFilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/SelectMessageFilterExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginSelectMessageFilter(string EncryptedWebKey, string messageFilter, System.AsyncCallback callback, object asyncState);
        
        void EndSelectMessageFilter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardCapturePicture", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/UploadCardCapturePictureResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardCapturePictureExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginUploadCardCapturePicture(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID, System.AsyncCallback callback, object asyncState);
        
        void EndUploadCardCapturePicture(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardPictureFromFile", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/UploadCardPictureFromFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/UploadCardPictureFromFileExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginUploadCardPictureFromFile(string EncryptedWebKey, int imageLength, byte[] imageData, string cardID, string ContentType, System.AsyncCallback callback, object asyncState);
        
        void EndUploadCardPictureFromFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ISmartLinkServiceContract/AddCard", ReplyAction="http://tempuri.org/ISmartLinkServiceContract/AddCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ExceptionDetail), Action="http://tempuri.org/ISmartLinkServiceContract/AddCardExceptionDetailFault", Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
        System.IAsyncResult BeginAddCard(string EncryptedWebKey, Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO cardDTO, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<Pelreria.Silverlight.Common.SmartLinkService.SmartLinkServiceDTO> EndAddCard(System.IAsyncResult result);
    }
}
