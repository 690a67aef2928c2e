namespace SydeNia.GalteniaCTXDataService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.dataservice.example/")]
    public partial class DataRoomInformation {
        
        private string roomNameField;
        
        private int dataIDField;
        
        private string itemNameField;
        
        private string primaryGroupField;
        
        private string inputXMLField;
        
        private string searchXMLField;
        
        private string summaryXMLField;
        
        private string defaultHelpTitleField;
        
        private string defaultHelpTextField;
        
        private BusinessProcessInformation[] linkedBusinessProcessesField;
        
        private FolderInformation[] linkedFoldersField;
        
        private bool officeTitleOverrideField;
        
        private string titleRegexField;
        
        private bool addCommentOnSaveField;
        
        private string officeIntegrationXMLField;
        
        private bool pendingDocumentsField;
        
        private bool versionsField;
        
        /// <remarks/>
        public string RoomName {
            get {
                return this.roomNameField;
            }
            set {
                this.roomNameField = value;
            }
        }
        
        /// <remarks/>
        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }
        
        /// <remarks/>
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public string PrimaryGroup {
            get {
                return this.primaryGroupField;
            }
            set {
                this.primaryGroupField = value;
            }
        }
        
        /// <remarks/>
        public string InputXML {
            get {
                return this.inputXMLField;
            }
            set {
                this.inputXMLField = value;
            }
        }
        
        /// <remarks/>
        public string SearchXML {
            get {
                return this.searchXMLField;
            }
            set {
                this.searchXMLField = value;
            }
        }
        
        /// <remarks/>
        public string SummaryXML {
            get {
                return this.summaryXMLField;
            }
            set {
                this.summaryXMLField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultHelpTitle {
            get {
                return this.defaultHelpTitleField;
            }
            set {
                this.defaultHelpTitleField = value;
            }
        }
        
        /// <remarks/>
        public string DefaultHelpText {
            get {
                return this.defaultHelpTextField;
            }
            set {
                this.defaultHelpTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BusinessProcessInformation[] LinkedBusinessProcesses {
            get {
                return this.linkedBusinessProcessesField;
            }
            set {
                this.linkedBusinessProcessesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FolderInformation[] LinkedFolders {
            get {
                return this.linkedFoldersField;
            }
            set {
                this.linkedFoldersField = value;
            }
        }
        
        /// <remarks/>
        public bool OfficeTitleOverride {
            get {
                return this.officeTitleOverrideField;
            }
            set {
                this.officeTitleOverrideField = value;
            }
        }
        
        /// <remarks/>
        public string TitleRegex {
            get {
                return this.titleRegexField;
            }
            set {
                this.titleRegexField = value;
            }
        }
        
        /// <remarks/>
        public bool AddCommentOnSave {
            get {
                return this.addCommentOnSaveField;
            }
            set {
                this.addCommentOnSaveField = value;
            }
        }
        
        /// <remarks/>
        public string OfficeIntegrationXML {
            get {
                return this.officeIntegrationXMLField;
            }
            set {
                this.officeIntegrationXMLField = value;
            }
        }
        
        /// <remarks/>
        public bool PendingDocuments {
            get {
                return this.pendingDocumentsField;
            }
            set {
                this.pendingDocumentsField = value;
            }
        }
        
        /// <remarks/>
        public bool Versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.dataservice.example/")]
    public partial class MatterItemInformation {
        
        private string itemNameField;
        
        private int dataIDField;
        
        private string itemTypeField;
        
        private bool completedField;
        
        private bool valueField;
        
        private string itemAssociatedDataField;
        
        private UserInformation[] assignedUsersField;
        
        /// <remarks/>
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }
        
        /// <remarks/>
        public string ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool Completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        /// <remarks/>
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public string ItemAssociatedData {
            get {
                return this.itemAssociatedDataField;
            }
            set {
                this.itemAssociatedDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public UserInformation[] AssignedUsers {
            get {
                return this.assignedUsersField;
            }
            set {
                this.assignedUsersField = value;
            }
        }
    }
}
