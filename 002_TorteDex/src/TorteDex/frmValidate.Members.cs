using System;
using PrileNex;
using Word = Microsoft.Office.Interop.Word;

namespace TorteDex
{
    // More members of frmValidate: the View handler of the validation list and the text of a
    // clause as it stands in the document.
    public partial class frmValidate
    {
        /// <summary>
        /// View clicked: selects the clause's bookmark in the document.
        /// </summary>
        private void validationList1_ViewClicked(object sender, BookmarkEventArgs e)
        {
            try
            {
                object name = e.Bookmark.BookmarkName;
                if (activedoc != null && activedoc.Bookmarks.Exists(e.Bookmark.BookmarkName))
                {
                    activedoc.Bookmarks[name].Select();
                    activedoc.ActiveWindow.SetFocus();
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("View clause error : " + ex.Message, ex.StackTrace, "frmValidate.validationList1_ViewClicked");
            }
        }

        /// <summary>
        /// The text of the clause under the bookmark in the active document; empty when the bookmark is gone.
        /// </summary>
        private string ViewCurrentClause(string bookmarkName)
        {
            try
            {
                if (activedoc != null && activedoc.Bookmarks.Exists(bookmarkName))
                {
                    Word.Range clauseRange = activedoc.Bookmarks[bookmarkName].Range;
                    return clauseRange.Text ?? "";
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("View current clause error : " + ex.Message, ex.StackTrace, "frmValidate.ViewCurrentClause");
            }
            return "";
        }
    }
}
