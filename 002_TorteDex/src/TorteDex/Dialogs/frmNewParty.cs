/*
 * Wraps a CreateSection control. Confirming trims the name, and a non-empty name is added as a
 * section of the cached data room with the chosen type; Result then becomes OK and CategoryAdded
 * the name. Closing any other way leaves Result as Cancel and CategoryAdded empty.
 */
using System.Windows.Forms;
using PrileNex;

namespace TorteDex
{
    /// <summary>
    /// Adds a section to the data room's form: hosts CreateSection (name and section type). Result is OK and
    /// CategoryAdded the new section's name when it was added.
    /// </summary>
    public class frmNewParty : Form
    {
        private readonly CreateSection createSection = new CreateSection();

        public frmNewParty()
        {
            DialogLayout.Setup(this, "New section", 320);
            DialogLayout.Host(this, createSection, 320, 110);
            Result = DialogResult.Cancel;
            CategoryAdded = "";
            // The two section types are added in code with Normal selected, so Normal is sent
            // unless the user picks another.
            createSection.cbxSectionType.Items.Add("Normal");
            createSection.cbxSectionType.Items.Add("Repeater");
            createSection.cbxSectionType.SelectedIndex = 0;
            createSection.OnClose = (s, e) => Close();
            createSection.OnConfirm = (s, e) => AddSection();
        }

        public string CategoryAdded { get; private set; }
        public DialogResult Result { get; private set; }

        private void AddSection()
        {
            string name = createSection.tbName.Text.Trim();
            // A blank or all-space name shows a message and keeps the dialog open for another try.
            if (name == "")
            {
                MessageBox.Show("Please enter a section name", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            AppGlobals.officeGlobals.AddSectionToDataRoom(name, createSection.cbxSectionType.Text, AppGlobals.officeGlobals.CachedTBApplicationID);
            CategoryAdded = name;
            Result = DialogResult.OK;
            Close();
        }
    }
}
