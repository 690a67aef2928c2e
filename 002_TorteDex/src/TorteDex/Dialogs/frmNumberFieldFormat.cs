/*
 * Offers every NumberFieldType and NumberFieldCase value in two drop-downs, starting on the first
 * of each, and exposes the choices as typed properties.
 */
using System;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// How a number field is written: digits, words or an amount of a currency, and the case of the words.
    /// </summary>
    public class frmNumberFieldFormat : Form
    {
        private readonly ComboBox cbxType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbxCase = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public frmNumberFieldFormat()
        {
            DialogLayout.Setup(this, "Number format", 340);
            // The boxed enum values themselves are the items, so SelectedItem casts straight back
            // to the enum and the setters select by value.
            foreach (var type in Enum.GetValues(typeof(NumberFieldType))) cbxType.Items.Add(type);
            foreach (var ncase in Enum.GetValues(typeof(NumberFieldCase))) cbxCase.Items.Add(ncase);
            cbxType.SelectedIndex = 0;
            cbxCase.SelectedIndex = 0;
            DialogLayout.Row(this, "Format", cbxType);
            DialogLayout.Row(this, "Case", cbxCase);
            DialogLayout.Buttons(this);
        }

        public NumberFieldType Type { get { return (NumberFieldType)cbxType.SelectedItem; } set { cbxType.SelectedItem = value; } }
        public NumberFieldCase Case { get { return (NumberFieldCase)cbxCase.SelectedItem; } set { cbxCase.SelectedItem = value; } }
    }
}
