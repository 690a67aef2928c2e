/*
 * Shows definitions in a two-column list and lets the user jump to one in the active Word
 * document. Assigning Definitions rebuilds the list, and each row keeps its GalteniaDefinition in
 * Tag. Activating a row reads that Tag back and selects the bookmark named by BookMarkString.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteDex.DefinitionForms
{
    /// <summary>
    /// Lists the document's definitions (term and content). Choosing one selects its paragraph in the document
    /// through the definition's bookmark.
    /// </summary>
    public class frmDefinitions : Form
    {
        private readonly ListView lvDefinitions = new ListView();
        private List<GalteniaDefinition> definitions = new List<GalteniaDefinition>();

        public frmDefinitions()
        {
            Text = "Definitions";
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterScreen;
            lvDefinitions.Dock = DockStyle.Fill;
            lvDefinitions.View = View.Details;
            lvDefinitions.FullRowSelect = true;
            lvDefinitions.Columns.Add("Term", 180);
            lvDefinitions.Columns.Add("Content", 380);
            // With the ListView's default activation, ItemActivate fires on a double-click or
            // Enter.
            lvDefinitions.ItemActivate += lvDefinitions_ItemActivate;
            Controls.Add(lvDefinitions);
        }

        public List<GalteniaDefinition> Definitions
        {
            get { return definitions; }
            set
            {
                // A null assignment is stored as an empty list, so the getter never returns null
                // and the loop below adds no rows.
                definitions = value ?? new List<GalteniaDefinition>();
                lvDefinitions.Items.Clear();
                foreach (var definition in definitions)
                {
                    // A null Term or Content shows as empty text; the trimming changes only what
                    // is displayed, not the stored definition.
                    var item = new ListViewItem(new[] { (definition.Term ?? "").Trim(), (definition.Content ?? "").Trim() });
                    // The Tag lets the activate handler get the definition back without matching
                    // on the displayed text.
                    item.Tag = definition;
                    lvDefinitions.Items.Add(item);
                }
            }
        }

        private void lvDefinitions_ItemActivate(object sender, EventArgs e)
        {
            if (lvDefinitions.SelectedItems.Count == 0) return;
            var definition = (GalteniaDefinition)lvDefinitions.SelectedItems[0].Tag;
            try
            {
                var bookmarks = Globals.ThisAddIn.Application.ActiveDocument.Bookmarks;
                // The Exists check means a definition whose bookmark is no longer in the document
                // does nothing instead of throwing.
                if (bookmarks.Exists(definition.BookMarkString)) bookmarks[definition.BookMarkString].Select();
            }
            catch (Exception ex)
            {
                // Errors from Word are logged and swallowed, so the form stays open and usable.
                AppGlobals.officeGlobals.Logger("Error selecting definition: " + ex.Message, ex.StackTrace, "frmDefinitions.lvDefinitions_ItemActivate");
            }
        }
    }
}
