namespace SydeNia.GalteniaCTXDataService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class DataRoomItemInformation {

        private string itemNameField;

        private int dataIDField;

        private System.DateTime clauseEditDateField;

        private bool archivedField;

        private FormFieldsKeyValuePairs[] dataRoomItemDataField;

        private HistoryInformation[] historyField;

        private DataRoomInformation parentRoomInformationField;

        private SupportingDocumentInformation[] supportingDocumentsField;

        private MatterInformation[] runningMattersField;

        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }

        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }

        public System.DateTime ClauseEditDate {
            get {
                return this.clauseEditDateField;
            }
            set {
                this.clauseEditDateField = value;
            }
        }

        public bool Archived {
            get {
                return this.archivedField;
            }
            set {
                this.archivedField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FormFieldsKeyValuePairs[] DataRoomItemData {
            get {
                return this.dataRoomItemDataField;
            }
            set {
                this.dataRoomItemDataField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public HistoryInformation[] History {
            get {
                return this.historyField;
            }
            set {
                this.historyField = value;
            }
        }

        public DataRoomInformation ParentRoomInformation {
            get {
                return this.parentRoomInformationField;
            }
            set {
                this.parentRoomInformationField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SupportingDocumentInformation[] SupportingDocuments {
            get {
                return this.supportingDocumentsField;
            }
            set {
                this.supportingDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MatterInformation[] RunningMatters {
            get {
                return this.runningMattersField;
            }
            set {
                this.runningMattersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class DataRoomInformation2 {

        private string roomNameField;

        private int dataIDField;

        private string itemNameField;

        private string primaryGroupField;

        private string inputXMLField;

        private string searchXMLField;

        private string summaryXMLField;

        private string defaultHelpTitleField;

        private string defaultHelpTextField;

        private BusinessProcessInformation2[] linkedBusinessProcessesField;

        private FolderInformation[] linkedFoldersField;

        private bool officeTitleOverrideField;

        private string titleRegexField;

        private bool addCommentOnSaveField;

        private string officeIntegrationXMLField;

        private bool pendingDocumentsField;

        private bool versionsField;

        private string[] userPermisionsField;

        public string RoomName {
            get {
                return this.roomNameField;
            }
            set {
                this.roomNameField = value;
            }
        }

        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }

        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }

        public string PrimaryGroup {
            get {
                return this.primaryGroupField;
            }
            set {
                this.primaryGroupField = value;
            }
        }

        public string InputXML {
            get {
                return this.inputXMLField;
            }
            set {
                this.inputXMLField = value;
            }
        }

        public string SearchXML {
            get {
                return this.searchXMLField;
            }
            set {
                this.searchXMLField = value;
            }
        }

        public string SummaryXML {
            get {
                return this.summaryXMLField;
            }
            set {
                this.summaryXMLField = value;
            }
        }

        public string DefaultHelpTitle {
            get {
                return this.defaultHelpTitleField;
            }
            set {
                this.defaultHelpTitleField = value;
            }
        }

        public string DefaultHelpText {
            get {
                return this.defaultHelpTextField;
            }
            set {
                this.defaultHelpTextField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BusinessProcessInformation2[] LinkedBusinessProcesses {
            get {
                return this.linkedBusinessProcessesField;
            }
            set {
                this.linkedBusinessProcessesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FolderInformation[] LinkedFolders {
            get {
                return this.linkedFoldersField;
            }
            set {
                this.linkedFoldersField = value;
            }
        }

        public bool OfficeTitleOverride {
            get {
                return this.officeTitleOverrideField;
            }
            set {
                this.officeTitleOverrideField = value;
            }
        }

        public string TitleRegex {
            get {
                return this.titleRegexField;
            }
            set {
                this.titleRegexField = value;
            }
        }

        public bool AddCommentOnSave {
            get {
                return this.addCommentOnSaveField;
            }
            set {
                this.addCommentOnSaveField = value;
            }
        }

        public string OfficeIntegrationXML {
            get {
                return this.officeIntegrationXMLField;
            }
            set {
                this.officeIntegrationXMLField = value;
            }
        }

        public bool PendingDocuments {
            get {
                return this.pendingDocumentsField;
            }
            set {
                this.pendingDocumentsField = value;
            }
        }

        public bool Versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }

        public string[] UserPermisions {
            get {
                return this.userPermisionsField;
            }
            set {
                this.userPermisionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class CTXListItemObject {

        private int itemIDField;

        private string itemNameField;

        private string descriptionField;

        private string searchKvpsField;

        private string itemLinkField;

        private SupportingDocumentInformation[] supportingDocsField;

        private CTXListType parentListTypeField;

        private string iconImageURLField;

        private bool userHasEditPermsField;

        public int ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }

        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }

        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public string searchKvps {
            get {
                return this.searchKvpsField;
            }
            set {
                this.searchKvpsField = value;
            }
        }

        public string ItemLink {
            get {
                return this.itemLinkField;
            }
            set {
                this.itemLinkField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SupportingDocumentInformation[] supportingDocs {
            get {
                return this.supportingDocsField;
            }
            set {
                this.supportingDocsField = value;
            }
        }

        public CTXListType ParentListType {
            get {
                return this.parentListTypeField;
            }
            set {
                this.parentListTypeField = value;
            }
        }

        public string IconImageURL {
            get {
                return this.iconImageURLField;
            }
            set {
                this.iconImageURLField = value;
            }
        }

        public bool UserHasEditPerms {
            get {
                return this.userHasEditPermsField;
            }
            set {
                this.userHasEditPermsField = value;
            }
        }
    }

}
