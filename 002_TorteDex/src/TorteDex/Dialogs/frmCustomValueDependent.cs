using System.Windows.Forms;
using WPFSharedLibrary;

namespace TorteDex
{
    /// <summary>
    /// Text that depends on a field's value (empty, has a value, or a given value): hosts ValueDependentSettings and
    /// inserts a start/end pair per condition at the selection, each with its CustomValueDependent XML.
    /// </summary>
    public class frmCustomValueDependent : Form
    {
        private readonly ValueDependentSettings settings = new ValueDependentSettings();

        public frmCustomValueDependent()
        {
            DialogLayout.Setup(this, "Value dependent text", 400);
            DialogLayout.Host(this, settings, 400, 320);
            settings.CloseForm += (s, e) => Close();
            settings.SaveSettings += (s, e) => { InsertConditions(); Close(); };
        }

        public string FieldName { get; set; }
        public string LabelText { get; set; }
        public string ParentSectionGUID { get; set; }

        private void InsertConditions()
        {
            var app = Globals.ThisAddIn.Application;
            int colour = 0;
            foreach (var condition in settings.DependentValues)
            {
                string code = frmAddField.NewCode();
                string text = TBGlobal.TrimTagLabelText(LabelText ?? FieldName) + " - " + condition.Value;
                if (!frmAddField.InsertTagPair(app, code, code, text, LabelText, frmAddField.ColourList[colour++ % frmAddField.ColourList.Length])) return;
                TBGlobal.AddValueDependentCustomXml(app.ActiveDocument, code, ParentSectionGUID, FieldName, condition.Key);
            }
        }
    }
}
