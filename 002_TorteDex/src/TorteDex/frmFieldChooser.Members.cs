using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace TorteDex
{
    // More members of frmFieldChooser: the Load handler (it lists the sections and follows the
    // cursor in and out of the document's content controls) and the navigation to the next field.
    public partial class frmFieldChooser
    {
        private void frmFieldChooser_Load(object sender, EventArgs e)
        {
            LoadParty();
            try
            {
                Document doc = activedoc;
                doc.ContentControlOnEnter += Doc_ContentControlOnEnter;
                doc.ContentControlOnExit += Doc_ContentControlOnExit;
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error hooking content control events " + ex.Message, ex.StackTrace, "frmFieldChooser.frmFieldChooser_Load");
            }
        }

        /// <summary>
        /// Selects the first Galtenia control after the given one (after the selection when none is given), wrapping to
        /// the first in the document. With NextUsage only controls of the same field count.
        /// </summary>
        private void NextControl(ContentControl Control, bool NextUsage = false)
        {
            try
            {
                List<ContentControl> controls = activedoc.ContentControls.Cast<ContentControl>()
                    .Where(cc => cc.Tag != null && (cc.Tag.StartsWith("Galtenia_") || cc.Tag.All(char.IsDigit)))
                    .OrderBy(cc => cc.Range.Start).ToList();
                if (NextUsage && Control != null)
                {
                    string databaseValue = TBGlobal.GetFieldDatabaseValue(Control, activedoc, SettingsDocument);
                    controls = controls.Where(cc => TBGlobal.GetFieldDatabaseValue(cc, activedoc, SettingsDocument) == databaseValue).ToList();
                }
                if (controls.Count == 0) return;
                int after = Control != null ? Control.Range.End : activedoc.Application.Selection.End;
                ContentControl next = controls.FirstOrDefault(cc => cc.Range.Start >= after) ?? controls[0];
                next.Range.Select();
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error moving to the next control " + ex.Message, ex.StackTrace, "frmFieldChooser.NextControl");
            }
        }
    }
}
