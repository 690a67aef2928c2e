/*
 * Lists data rooms by RoomName in a list box. The caller sets ApplicationList before showing, and
 * the OK click stores the selected room in SelectedApplication.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;

namespace TorteDex
{
    /// <summary>
    /// Picks a data room. SelectedApplication stays null when the user cancels.
    /// </summary>
    public class frmSelectApplication : Form
    {
        private readonly ListBox lbApplications = new ListBox();
        private List<DataRoomInformation2> applications = new List<DataRoomInformation2>();

        public frmSelectApplication()
        {
            DialogLayout.Setup(this, "Select a data room", 380);
            lbApplications.DisplayMember = "RoomName";
            DialogLayout.Row(this, null, lbApplications, 200);
            var ok = DialogLayout.Buttons(this);
            // When no row is selected, OK leaves SelectedApplication null, the same as cancelling.
            ok.Click += (s, e) => SelectedApplication = lbApplications.SelectedItem as DataRoomInformation2;
        }

        public List<DataRoomInformation2> ApplicationList
        {
            get { return applications; }
            set
            {
                // A null list becomes an empty one, and the box is cleared and refilled, so it
                // shows only the latest list assigned.
                applications = value ?? new List<DataRoomInformation2>();
                lbApplications.Items.Clear();
                foreach (var application in applications) lbApplications.Items.Add(application);
            }
        }

        public DataRoomInformation2 SelectedApplication { get; private set; }
    }
}
