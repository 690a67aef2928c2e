/*
 * Wraps a CountDependentSettings control in a dialog and carries a list of settings in and out of
 * it. The caller sets AdvancedSettings and SingleEditMode before showing. Load copies them into
 * the control, and saving copies the control's list back, clears WasClosed and closes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WPFSharedLibrary;

namespace TorteDex
{
    /// <summary>
    /// Advanced number dependent conditions (number, operator, parity): hosts CountDependentSettings. WasClosed is
    /// true unless the user saved.
    /// </summary>
    public class frmAdvancedNumberDependent : Form
    {
        private readonly CountDependentSettings settings = new CountDependentSettings();

        public frmAdvancedNumberDependent()
        {
            DialogLayout.Setup(this, "Number dependent conditions", 450);
            DialogLayout.Host(this, settings, 450, 400);
            WasClosed = true;
            // Only the save path clears WasClosed and assigns AdvancedSettings, so closing any
            // other way leaves WasClosed true and the caller's list unchanged.
            settings.SaveSettings += (s, e) => { WasClosed = false; AdvancedSettings = settings.CurrentSettings; Close(); };
            settings.CloseForm += (s, e) => Close();
            Load += (s, e) =>
            {
                settings.SingleItemMode = SingleEditMode;
                if (AdvancedSettings != null) settings.CurrentSettings = new List<CountDependentSetting>(AdvancedSettings);
                settings.FillCurrentSettings();
            };
        }

        public List<CountDependentSetting> AdvancedSettings { get; set; }
        public bool SingleEditMode { get; set; }
        public bool WasClosed { get; private set; }
    }
}
