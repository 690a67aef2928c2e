/*
 * Each click collects the active document's content controls that match the trimmed text and sorts
 * them by start position. It selects the first match at or after the end of the current selection,
 * or the first match when none lies after it, so repeated clicks step through the matches and wrap
 * around.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace TorteDex
{
    /// <summary>
    /// Finds a field in the active document: selects the next content control after the selection whose title, tag
    /// or placeholder text contains the text, wrapping to the first.
    /// </summary>
    public class frmFindField : Form
    {
        private readonly TextBox tbFind = new TextBox();

        public frmFindField()
        {
            DialogLayout.Setup(this, "Find field", 340);
            DialogLayout.Row(this, "Field", tbFind);
            var ok = DialogLayout.Buttons(this, "Find next");
            // None keeps the dialog open after each click, so Find next can be pressed again.
            ok.DialogResult = DialogResult.None;
            ok.Click += btnFind_Click;
        }

        private static bool Matches(ContentControl control, string text)
        {
            return (control.Title ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) > -1
                || (control.Tag ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) > -1
                || (control.PlaceholderText != null && (control.PlaceholderText.Value ?? "").IndexOf(text, StringComparison.CurrentCultureIgnoreCase) > -1);
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            string text = tbFind.Text.Trim();
            if (text == "") return;
            Document doc = Globals.ThisAddIn.Application.ActiveDocument;
            var found = doc.ContentControls.Cast<ContentControl>().Where(c => Matches(c, text)).OrderBy(c => c.Range.Start).ToList();
            if (found.Count == 0)
            {
                MessageBox.Show("Field not Found");
                return;
            }
            // Comparing with the selection's end skips the match just selected. With matches at
            // 10, 50 and 90 and the one at 50 selected, ending at 60, the next click goes to 90;
            // from 95 it wraps to 10.
            int after = doc.Application.Selection.End;
            (found.FirstOrDefault(c => c.Range.Start >= after) ?? found[0]).Range.Select();
        }
    }
}
