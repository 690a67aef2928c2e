namespace SydeNia.GalteniaCTXDataService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class TaxonomyEntry {

        private int iDField;

        private string shownTextField;

        private string storedValueField;

        private TaxonomyEntry[] childNodesField;

        private string repeaterPathField;

        private int parentEntryIDField;

        private string fieldNameField;

        private FormFieldsKeyValuePairs[] primaryKVPSField;

        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }

        public string ShownText {
            get {
                return this.shownTextField;
            }
            set {
                this.shownTextField = value;
            }
        }

        public string StoredValue {
            get {
                return this.storedValueField;
            }
            set {
                this.storedValueField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] childNodes {
            get {
                return this.childNodesField;
            }
            set {
                this.childNodesField = value;
            }
        }

        public string RepeaterPath {
            get {
                return this.repeaterPathField;
            }
            set {
                this.repeaterPathField = value;
            }
        }

        public int ParentEntryID {
            get {
                return this.parentEntryIDField;
            }
            set {
                this.parentEntryIDField = value;
            }
        }

        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public FormFieldsKeyValuePairs[] PrimaryKVPS {
            get {
                return this.primaryKVPSField;
            }
            set {
                this.primaryKVPSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class FormFieldsKeyValuePairs {

        private string databaseFieldField;

        private string valueField;

        public string DatabaseField {
            get {
                return this.databaseFieldField;
            }
            set {
                this.databaseFieldField = value;
            }
        }

        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class SupportingDocumentInformation {

        private int documentIDField;

        private string documentNameField;

        private string extensionField;

        private string descriptionField;

        private string filePathField;

        private string questionnaireURLField;

        private string officePreviewURLField;

        private string healthWarningField;

        private System.DateTime lastEditDateField;

        private int claimIDField;

        private string officeColourField;

        private bool enabledField;

        private bool showQuestionnaireInformationField;

        private bool showPreviewButtonField;

        private string labelField;

        private string previewLabelField;

        private string imageOfficeField;

        private string imageGalteniaOfficeField;

        private int supportingDocumentIDField;

        public int DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }

        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }

        public string Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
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

        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }

        public string QuestionnaireURL {
            get {
                return this.questionnaireURLField;
            }
            set {
                this.questionnaireURLField = value;
            }
        }

        public string OfficePreviewURL {
            get {
                return this.officePreviewURLField;
            }
            set {
                this.officePreviewURLField = value;
            }
        }

        public string HealthWarning {
            get {
                return this.healthWarningField;
            }
            set {
                this.healthWarningField = value;
            }
        }

        public System.DateTime LastEditDate {
            get {
                return this.lastEditDateField;
            }
            set {
                this.lastEditDateField = value;
            }
        }

        public int ClaimID {
            get {
                return this.claimIDField;
            }
            set {
                this.claimIDField = value;
            }
        }

        public string OfficeColour {
            get {
                return this.officeColourField;
            }
            set {
                this.officeColourField = value;
            }
        }

        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }

        public bool ShowQuestionnaireInformation {
            get {
                return this.showQuestionnaireInformationField;
            }
            set {
                this.showQuestionnaireInformationField = value;
            }
        }

        public bool ShowPreviewButton {
            get {
                return this.showPreviewButtonField;
            }
            set {
                this.showPreviewButtonField = value;
            }
        }

        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }

        public string PreviewLabel {
            get {
                return this.previewLabelField;
            }
            set {
                this.previewLabelField = value;
            }
        }

        public string ImageOffice {
            get {
                return this.imageOfficeField;
            }
            set {
                this.imageOfficeField = value;
            }
        }

        public string ImageGalteniaOffice {
            get {
                return this.imageGalteniaOfficeField;
            }
            set {
                this.imageGalteniaOfficeField = value;
            }
        }

        public int SupportingDocumentID {
            get {
                return this.supportingDocumentIDField;
            }
            set {
                this.supportingDocumentIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class UserInformation {

        private string displayNameField;

        private string emailField;

        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }

        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class MatterInformation {

        private int dataIDField;

        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class SiteInformation {

        private int dataIDField;

        private string siteNameField;

        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }

        public string SiteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class AssembledDocument {

        private int documentIDField;

        private string documentNameField;

        private byte[] documentDataField;

        public int DocumentID {
            get {
                return this.documentIDField;
            }
            set {
                this.documentIDField = value;
            }
        }

        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DocumentData {
            get {
                return this.documentDataField;
            }
            set {
                this.documentDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class AssemblyTemplate {

        private int templateIDField;

        private string documentNameField;

        public int TemplateID {
            get {
                return this.templateIDField;
            }
            set {
                this.templateIDField = value;
            }
        }

        public string DocumentName {
            get {
                return this.documentNameField;
            }
            set {
                this.documentNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class CTXListObject {

        private string nameField;

        private string descriptionField;

        private bool isRecentlyEditedField;

        private bool isClauseField;

        private CTXListItemObject[] contentsField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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

        public bool IsRecentlyEdited {
            get {
                return this.isRecentlyEditedField;
            }
            set {
                this.isRecentlyEditedField = value;
            }
        }

        public bool IsClause {
            get {
                return this.isClauseField;
            }
            set {
                this.isClauseField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CTXListItemObject[] Contents {
            get {
                return this.contentsField;
            }
            set {
                this.contentsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class GalteniaLinkItem {

        private string linkTextField;

        private string linkURLField;

        public string LinkText {
            get {
                return this.linkTextField;
            }
            set {
                this.linkTextField = value;
            }
        }

        public string LinkURL {
            get {
                return this.linkURLField;
            }
            set {
                this.linkURLField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class NameIDPair {

        private int iDField;

        private string nameField;

        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class BusinessProcessInformation {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class BusinessProcessInformation2 {

        private int dataIDField;

        private bool runAutomaticallyField;

        public int DataID {
            get {
                return this.dataIDField;
            }
            set {
                this.dataIDField = value;
            }
        }

        public bool RunAutomatically {
            get {
                return this.runAutomaticallyField;
            }
            set {
                this.runAutomaticallyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class SignatureLogInformation {

        private string documentTitleField;

        public string DocumentTitle {
            get {
                return this.documentTitleField;
            }
            set {
                this.documentTitleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class SignatureLogInformationWithDelegate {

        private string documentTitleField;

        public string DocumentTitle {
            get {
                return this.documentTitleField;
            }
            set {
                this.documentTitleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class RolePermission {

        private string permissionNameField;

        public string PermissionName {
            get {
                return this.permissionNameField;
            }
            set {
                this.permissionNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class FolderInformation {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class HistoryInformation {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class LuceneFacetResult {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class DocumentPackItem {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public partial class GalteniaTask {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public enum OfficeApplication {

        Word,

        OExcel,

        Outlook,

        Powerpoint
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public enum XmlType {

        Input,

        Summary
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public enum SortDirection {

        Ascending,

        Descending
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public enum UploadType {

        Document
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public enum MappingType {

        Input
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rss.galtenia.com/")]
    public enum CTXListType {

        List
    }

}
