using System.Windows.Forms;
using System.Xml;

namespace TorteDex
{
    /// <summary>
    /// Validate fields: hosts the FieldValidator, which checks the active document's fields against the form's field
    /// definitions.
    /// </summary>
    public class frmFieldValidate : Form
    {
        private readonly PrileNex.FieldValidator validator = new PrileNex.FieldValidator();

        public frmFieldValidate()
        {
            DialogLayout.Setup(this, "Validate fields", 500);
            FormBorderStyle = FormBorderStyle.Sizable;
            DialogLayout.Host(this, validator, 500, 500);
        }

        public XmlDocument FormFieldsXml
        {
            get { return validator.FormFieldsXml; }
            set { validator.FormFieldsXml = value; }
        }
    }
}
