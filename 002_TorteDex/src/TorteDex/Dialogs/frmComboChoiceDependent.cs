using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TorteDex.Controls;
using WPFSharedLibrary;

namespace TorteDex
{
    /// <summary>
    /// Conditions over several choice fields (OR of ANDs): hosts AddCombinationChoiceDependent. ConditionsXML holds the
    /// conditions once confirmed; WasClosed is true when the user closed the form instead.
    /// </summary>
    public class frmComboChoiceDependent : Form
    {
        private readonly AddCombinationChoiceDependent conditions = new AddCombinationChoiceDependent();

        public frmComboChoiceDependent()
        {
            DialogLayout.Setup(this, "Advanced choice condition", 600);
            DialogLayout.Host(this, conditions, 600, 450);
            WasClosed = true;
            conditions.OnConfirm += (s, e) =>
            {
                ConditionsXML = conditions.ConditionDocument;
                WasClosed = false;
                Close();
            };
            Load += (s, e) =>
            {
                conditions.ChoiceFields = ChoiceFields ?? new List<GalteniaFieldInformation>();
                conditions.Load();
            };
        }

        public List<GalteniaFieldInformation> ChoiceFields { get; set; }
        public XmlDocument ConditionsXML { get; private set; }
        public bool WasClosed { get; private set; }
    }
}
