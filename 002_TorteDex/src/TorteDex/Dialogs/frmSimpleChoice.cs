using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// A simple choice field: the text to write for each of the choice's options. ChoiceOutputValues maps each option's
    /// key to its text, and is null when the user cancelled (WasClosed).
    /// </summary>
    public class frmSimpleChoice : Form
    {
        private readonly DataGridView dgChoices = new DataGridView();

        public frmSimpleChoice()
        {
            DialogLayout.Setup(this, "Simple choice", 450);
            dgChoices.AllowUserToAddRows = false;
            dgChoices.AllowUserToDeleteRows = false;
            dgChoices.RowHeadersVisible = false;
            dgChoices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgChoices.Columns.Add("Key", "Key");
            dgChoices.Columns.Add("Option", "Option");
            dgChoices.Columns.Add("Text", "Text to insert");
            dgChoices.Columns["Key"].Visible = false;
            dgChoices.Columns["Option"].ReadOnly = true;
            DialogLayout.Row(this, null, dgChoices, 220);
            var ok = DialogLayout.Buttons(this);
            ok.Click += btnOK_Click;
            WasClosed = true;
        }

        public Dictionary<string, string> ChoiceOutputValues { get; private set; }
        public bool WasClosed { get; private set; }

        /// <summary>Lists the options (key to display text); Selected gives the texts already set, by key.</summary>
        public void FillChoiceOptions(Dictionary<string, string> Choices, Dictionary<string, string> Selected)
        {
            dgChoices.Rows.Clear();
            if (Choices == null) return;
            foreach (var choice in Choices)
            {
                string text;
                if (Selected == null || !Selected.TryGetValue(choice.Key, out text)) text = choice.Value;
                dgChoices.Rows.Add(choice.Key, choice.Value, text);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgChoices.EndEdit();
            var values = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dgChoices.Rows)
            {
                values[Convert.ToString(row.Cells["Key"].Value)] = Convert.ToString(row.Cells["Text"].Value);
            }
            ChoiceOutputValues = values;
            WasClosed = false;
        }
    }
}
