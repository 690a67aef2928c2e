/*
 * Collects texts for zero, one and more, plus a check box for advanced mode. On OK in advanced
 * mode it opens frmAdvancedNumberDependent over itself and keeps that dialog's settings only when
 * they were saved. WasClosed turns false, and the result becomes OK, only when OK goes through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WPFSharedLibrary;

namespace TorteDex
{
    /// <summary>
    /// A number dependent field: either simple texts for zero, one and more, or (Advanced) a list of conditions set
    /// in frmAdvancedNumberDependent. WasClosed is true when the user cancelled.
    /// </summary>
    public class frmNumberDependentType : Form
    {
        private readonly TextBox tbZero = new TextBox();
        private readonly TextBox tbOne = new TextBox();
        private readonly TextBox tbMultiple = new TextBox();
        private readonly CheckBox cbAdvanced = new CheckBox { Text = "Advanced conditions" };

        public frmNumberDependentType()
        {
            DialogLayout.Setup(this, "Number dependent text", 380);
            DialogLayout.Row(this, "Text for zero", tbZero);
            DialogLayout.Row(this, "Text for one", tbOne);
            DialogLayout.Row(this, "Text for more", tbMultiple);
            DialogLayout.Row(this, null, cbAdvanced);
            var ok = DialogLayout.Buttons(this);
            // None lets the OK handler keep the form open when the advanced dialog is cancelled.
            ok.DialogResult = DialogResult.None;
            ok.Click += btnOK_Click;
            WasClosed = true;
        }

        public bool AdvancedMode { get { return cbAdvanced.Checked; } }
        public List<CountDependentSetting> AdvancedSettings { get; private set; }
        public string ZeroText { get { return tbZero.Text; } }
        public string OneText { get { return tbOne.Text; } }
        public string MultipleText { get { return tbMultiple.Text; } }
        public bool WasClosed { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (AdvancedMode)
            {
                using (var frm = new frmAdvancedNumberDependent())
                {
                    frm.ShowDialog(this);
                    // Returning leaves WasClosed true and this form open, so the user can change
                    // the mode or try again.
                    if (frm.WasClosed) return;
                    AdvancedSettings = frm.AdvancedSettings;
                }
            }
            WasClosed = false;
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
