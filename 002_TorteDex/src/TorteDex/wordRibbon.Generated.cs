/*
 * Creates the Word ribbon and declares the state and control fields that every part of the partial
 * wordRibbon class shares. The constructor hands RibbonBase the ribbon factory from
 * Globals.Factory and then calls InitializeComponent, which assigns the internal control fields.
 * Until it returns those fields are null, so nothing may touch a control earlier. The plain fields
 * carry load progress, four counters, cached setting strings and three lock objects, and the two
 * string-keyed dictionaries map keys to CustomTaskPane instances.
 */
namespace TorteDex
{
    using System;
    using System.Collections.Generic;
    using SydeNia;
    using SydeNia.GalteniaCTXDataService;

    // The ribbon's generated part (wordRibbon.Designer.cs): the constructor, the designer's container, the control
    // fields that InitializeComponent (wordRibbon.InitializeComponent.Designer.cs) creates, and the state fields the
    // other wordRibbon files read.
    public partial class wordRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Base construction with the factory runs before the body, and InitializeComponent is the
        /// body's only call, so every field it does not assign keeps the initial value declared
        /// below.
        /// </summary>
        public wordRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        // State the other wordRibbon files read and write.
        public List<DataRoomInformation2> DataRoomList;
        /// <summary>
        /// Typed dynamic, so every member access on it is bound at run time; a missing member fails
        /// with RuntimeBinderException only when that line executes, never at compile time.
        /// </summary>
        dynamic AutomationApplications;
        /// <summary>
        /// These counters start at zero, the C# default for int fields.
        /// </summary>
        int EnabledRooms;
        int EnabledTrees;
        int EnabledSearches;
        int EnabledAddExisting;
        /// <summary>
        /// Three distinct lock targets, one set per ribbon instance: sections that lock different
        /// objects do not exclude each other, so code guarding the same data must lock the same one
        /// of the three.
        /// </summary>
        object thisLock = new object();
        object thisLockAll = new object();
        object thisLockWeb = new object();
        /// <summary>
        /// Unless given an initializer, each bool here starts false.
        /// </summary>
        bool InProgressLoad;
        bool defaultInternalBrowser;
        bool enableCommentsButton;
        string ExecuteCommandWordOpen;
        bool SystemSupportsRouting;
        bool UseAutoSign;
        bool UseAutoSignMyself;
        /// <summary>
        /// The only flag declared true; the other bools start false.
        /// </summary>
        bool FillAppAutomatedEnabled = true;
        bool FillAppRunning;
        bool LastDocShowAutomation;
        /// <summary>
        /// Cached strings stay null until first assigned.
        /// </summary>
        string CachedEWSSetting;
        string CachedAdminCoGUID;
        string CachedSignStatus;
        /// <summary>
        /// Created empty with the ribbon, so callers can Add without a null check; being public, it
        /// can be changed by any code holding the ribbon.
        /// </summary>
        public List<DraftingNotesObject> FailedNotesToOpen = new List<DraftingNotesObject>();
        /// <summary>
        /// Both dictionaries use the default ordinal, case-sensitive string comparer: keys
        /// differing only in case are separate entries, Add with an existing key throws
        /// ArgumentException, and the indexer setter replaces the pane stored under that key.
        /// </summary>
        public Dictionary<string, Microsoft.Office.Tools.CustomTaskPane> TreeViewPanels = new Dictionary<string, Microsoft.Office.Tools.CustomTaskPane>();
        public Dictionary<string, Microsoft.Office.Tools.CustomTaskPane> ReviewCommentPanels = new Dictionary<string, Microsoft.Office.Tools.CustomTaskPane>();
        /// <summary>
        /// Starts as DateTime.MinValue, so an elapsed-time check against it reads as a huge span
        /// until the first assignment.
        /// </summary>
        DateTime LastListLoad;
        /// <summary>
        /// Control fields are internal, so other classes in the assembly can reach them, and they
        /// stay null until InitializeComponent assigns them.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup GalteniaCTX;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSave;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCommentsHome;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSearches;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuLists;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuLinks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAddFieldHome;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHomeBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlHomeBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup gpSign;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAddMySig;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlAddMySig;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnEditSignature;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAddSignatureField;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSignRoute;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLoading;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHomeLoading;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpNotEnabled;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnConnection;
        /// <summary>
        /// Many fields from here on share names with those above, such as btnTabSave with btnSave
        /// and ddlTabSubmit with ddlSubmit; a property change made through one field affects only
        /// the control that field holds, never its namesake.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpTabCTXControls;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSave;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSaveExisting;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSaveExisting;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCommentsTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuListsTabs;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuLinksTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCompareMaster;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnEditDefinitions;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup gpTabAutoSign;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabAddMySig;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabAddMySig;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabEditSignature;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup gpTabSigning;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabAddSignature;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSignRoute;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpGalteniaTB;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAddFieldTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnPromotePending;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDocumentSettings;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlAutomate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSettings;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnQuestionnaire;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnLanguage;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAddSiteLogo;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnValidateFields;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUpdateFieldText;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnRefresh;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnValidate;
        /// <summary>
        /// ddlCompany is the only RibbonDropDown here; the other choosers are RibbonGallery or
        /// RibbonMenu controls.
        /// </summary>
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown ddlCompany;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOpenDraftingNote;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnProfile;
    }
}
