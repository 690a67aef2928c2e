/*
 * Defines enumerations for browser outcomes, dialog kinds, save types and submission choices.
 * Every member has an explicit value, so reordering members leaves their numbers unchanged.
 */
namespace SydeNia
{
    public enum BrowserResult
    {
        /// <summary>
        /// This member is zero, so an unassigned BrowserResult reads as WhitelistBreached.
        /// </summary>
        WhitelistBreached = 0,
        BlackListReached = 1,
        BrowserClosed = 2,
        UploadKeepOpen = 3,
        UploadClose = 4
    }

    public enum DialogAction
    {
        Default = 0,
        SearchSave = 1,
        SearchOpen = 2,
        Authentication = 3,
        TreeView = 4,
        Automation = 5,
        Submit = 6,
        Profile = 7,
        DraftingNote = 8,
        FormsEditor = 9,
        Preview = 10,
        Comments = 11,
        Signature = 12
    }

    public enum SaveType
    {
        NewVersion = 0,
        NewDocument = 1
    }

    public enum SubmissionResultType
    {
        Save = 0,
        SaveAndOverwrite = 1,
        SaveAndAutomate = 2,
        Cancel = 3
    }
}
