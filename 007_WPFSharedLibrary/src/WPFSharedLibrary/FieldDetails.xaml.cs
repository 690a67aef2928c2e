/*
 * A user control that shows details for one form field. The caller sets the properties and then
 * calls FillFieldDetails, which writes the name and database labels and shows the panel that
 * matches FieldType. For Choice fields it also shows the edit button, which raises EditField, and
 * binds lvChoiceValues to a map built by FillChoiceValues. That map joins the field's Choice
 * elements in ApplicationXml with ChoiceMappings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml;
using PrileNex;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for FieldDetails.xaml
    /// </summary>
    public partial class FieldDetails : UserControl
    {
        public GalteniaFieldType FieldType { get; set; }
        public XmlDocument ApplicationXml { get; set; }
        public string ContentControlTag { get; set; }
        public string DatabaseValue { get; set; }
        public string LabelText { get; set; }

        public Dictionary<string, string> ChoiceMappings { get; set; }
        public Dictionary<string, string> OriginalChoices { get; set; }

        public bool IsNot { get; set; }

        public Dictionary<string, object> SeparatorSettings { get; set; }
        public string ChoiceFormat { get; set; }

        public event RoutedEventHandler EditField;

        public FieldDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only sets panels to Visible and never collapses them, so a second call with a different
        /// FieldType leaves the earlier panel showing.
        /// </summary>
        public void FillFieldDetails()
        {
            lblFieldName.Text = "Field name: " + LabelText;
            lblDatabaseValue.Text = "Database value: " + DatabaseValue;

            // Collapsed first so that only the Choice case shows it again.
            btnEditField.Visibility = System.Windows.Visibility.Collapsed;

            switch (FieldType)
            {
                case GalteniaFieldType.Text:
                    spText.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.Number:
                    spNumber.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.Choice:
                    spSimpleChoice.Visibility = System.Windows.Visibility.Visible;
                    btnEditField.Visibility = System.Windows.Visibility.Visible;
                    FillChoiceValues();
                    break;
                case GalteniaFieldType.Date:
                    spDate.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.Calculated:
                    spCalculated.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.Boolean:
                    spBoolean.Visibility = System.Windows.Visibility.Visible;
                    break;
                // Action, Signature, OpenChild, ChoiceDependent, ChoiceList, FormattedChoice and
                // ChildSection have empty cases, so only the two labels appear for them.
                case GalteniaFieldType.Action:
                    break;
                case GalteniaFieldType.Repeater:
                    spRepeater.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.Signature:
                    break;
                case GalteniaFieldType.ParentRepeat:
                    spChildApplication.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.OpenChild:
                    break;
                case GalteniaFieldType.ChoiceDependent:
                    break;
                case GalteniaFieldType.ChoiceList:
                    break;
                case GalteniaFieldType.FormattedChoice:
                    break;
                case GalteniaFieldType.NumberDependentText:
                    spNumberDependent.Visibility = System.Windows.Visibility.Visible;
                    break;
                case GalteniaFieldType.ChildSection:
                    break;
            }
        }


        /// <summary>
        /// Builds a map from each choice's Name to a mapped value. The XPath picks the first child
        /// element of any FormFields/Section whose Name attribute equals DatabaseValue. Each Choice
        /// Description is then compared with every ChoiceMappings key, ignoring case under the
        /// current culture. Example: Choice Name="opt1" Description="Yes" with mapping {"yes":
        /// "Approved"} gives dic["opt1"] = "Approved". Add throws if the same Name is added twice,
        /// for instance when two keys differ only in case and both match.
        /// </summary>
        private void FillChoiceValues()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // With no XML, or no matching element, the empty dictionary is still bound, so the
            // list shows nothing.
            if (ApplicationXml != null)
            {
                XmlNode Section = ApplicationXml.SelectSingleNode(string.Format("//FormFields/Section/*[@Name=\"{0}\"]", DatabaseValue));
                if (Section != null)
                {
                    XmlNodeList nodes = Section.SelectNodes("./Choices/Choice");
                    foreach (XmlNode node in nodes)
                    {
                        // Choices without a Description attribute are skipped and never appear in
                        // the list.
                        if (node.Attributes["Description"] != null)
                        {
                            foreach (KeyValuePair<string,string> kvp in ChoiceMappings)
                            {
                                if (kvp.Key.Equals(node.Attributes["Description"].Value, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    dic.Add(node.Attributes["Name"].Value, kvp.Value);
                                }
                            }
                        }
                    }
                }
            }


            // Binding a Dictionary makes each list item a KeyValuePair of Name and mapped value.
            lvChoiceValues.ItemsSource = dic;
        }

        /// <summary>
        /// Passes this control as the sender, not the clicked button, so handlers can read the
        /// field's properties.
        /// </summary>
        private void btnEditField_Click(object sender, RoutedEventArgs e)
        {
            if (EditField != null)
                EditField(this, e);
        }


    }
}
