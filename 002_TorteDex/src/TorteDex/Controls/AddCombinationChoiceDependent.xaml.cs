using WPFSharedLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;

namespace TorteDex.Controls
{
	/// <summary>
	/// Dialog for building conditional logic for a Choice Dependent (question)
	/// </summary>
	public partial class AddCombinationChoiceDependent : UserControl
	{
		public List<GalteniaFieldInformation> ChoiceFields { get; set; }
		public string ParentSectionGUID { get; set; }
		public XmlDocument ConditionDocument { get; set; } = new XmlDocument();
		private List<CheckBox> CheckedChoiceOptions { get; set; } = new List<CheckBox>();
		private List<AdvancedCondition> AdvancedConditionsList { get; set; } = new List<AdvancedCondition>();

		/// <summary>
		/// The mode picked by the last AND or OR press; btnAdd_Click reads it to choose where the
		/// new group goes.
		/// </summary>
		private BooleanAddMode AddMode { get; set; } = BooleanAddMode.OR;
		private enum BooleanAddMode
		{
			AND,
			OR
		}

		public event RoutedEventHandler OnConfirm;

		private class AdvancedCondition
		{
			public int RowNum { get; set; }
            public string ConditionText { get; set; }
        }

		public AddCombinationChoiceDependent()
		{
			InitializeComponent();
		}

		public void Load()
		{
			cbSelectField.DisplayMemberPath = "Key";
			cbSelectField.SelectedValuePath = "Value";

			//Display all choice fields available
			foreach (GalteniaFieldInformation choiceField in ChoiceFields)
			{
				cbSelectField.Items.Add(new KeyValuePair<string, string>(choiceField.LabelText, choiceField.DatabaseValue));
			}

			//Create the backbone XML structure
			if(ConditionDocument.SelectSingleNode("//Conditions") == null)
			{
				// An empty root is created only when no Conditions element exists, so XML passed
				// in beforehand is kept and AddORCondition always finds a Conditions node to
				// append to.
				ConditionDocument.LoadXml("<Conditions></Conditions>");
			}

			//Show the currently loaded conditions i.e OR conditions that will cause this Choice Dependent to show
			dgConditions.ItemsSource = AdvancedConditionsList;

			ConvertXmlForDisplay();
		}

		private void ConvertXmlForDisplay()
		{
			//Loop through all the current OR conditions
			//Format the logic into something we can display
			AdvancedConditionsList.Clear();
			int i = 0;

			if(ConditionDocument != null)
			{
				XmlNodeList orNodes = ConditionDocument.SelectNodes("//OR");
				if (orNodes != null && orNodes.Count > 0)
				{
					foreach (XmlNode orNode in orNodes)
					{
						XmlNodeList andNodes = orNode.SelectNodes("./AND");
						if(andNodes != null && andNodes.Count > 0)
						{
							string advancedCondition = "";
							foreach (XmlNode andNode in andNodes)
							{
								// Stripping "(" makes a lone opening bracket count as empty, so "
								// AND " is placed only between groups and never before the first
								// one.
								if(!string.IsNullOrWhiteSpace(advancedCondition.Replace("(", "")))
								{
									advancedCondition += " AND ";
								}

								XmlNodeList valueNodes = andNode.SelectNodes("./Value");
								if(valueNodes != null && valueNodes.Count > 0)
								{
									string valueCondition = "(";
									foreach (XmlNode valueNode in valueNodes)
									{
										if (!string.IsNullOrWhiteSpace(valueCondition.Replace("(", "")))
										{
											valueCondition += " OR ";
										}

										//Grab the values of the Database fieldname = Choice value
										//Convert the choice value to the choice text for displaying
										string databaseValue = andNode.Attributes["DatabaseValue"].Value;
										string choiceValue = GetChoiceDisplayText(databaseValue, valueNode.InnerText);
										valueCondition += databaseValue + ":\"" + choiceValue + "\"";
									}

									valueCondition += ")";
									advancedCondition += valueCondition;
								}
							}

							//The row number is used for working out which node to delete when they press the delete button on the condition row
							AdvancedCondition condition = new AdvancedCondition()
							{
								ConditionText = advancedCondition,
								RowNum = i++
							};

							AdvancedConditionsList.Add(condition);
						}
					}
				}
			}

			//Show/Hide Conditions Grid headers based on if conditions added
			dgConditions.HeadersVisibility = (AdvancedConditionsList.Count > 0) ?
				DataGridHeadersVisibility.All :
				DataGridHeadersVisibility.None;

			// The list is cleared and refilled in place, so the grid has to be refreshed by hand
			// to show the change.
			dgConditions.Items.Refresh();
		}

		private string GetChoiceDisplayText(string databaseValue, string choiceValue)
		{
			//Look up the Multiple Choice field by its Database value so that we can display the choice text
			//instead of the actual choice value to make it easier to understand
			IEnumerable<GalteniaFieldInformation> dependentOn = ChoiceFields.Where(x => x.DatabaseValue.Equals(databaseValue, StringComparison.CurrentCultureIgnoreCase));
			// Where the field or choice can't be found, the stored value is shown unchanged
			// instead of its text.
			if(dependentOn != null && dependentOn.Count() > 0)
			{
				// Choices are matched on the stored key, and the display text comes from its
				// Value.
				IEnumerable<KeyValuePair<string, string>> dependOnChoices = dependentOn.First().Choices.Where(x => x.Key == choiceValue);
				if(dependOnChoices != null && dependOnChoices.Count() > 0)
				{
					return dependOnChoices.First().Value;
				}
			}

			return choiceValue;
		}

		private void btnDeleteCondition_Click(object sender, RoutedEventArgs e)
		{
			//Delete the chosen condition from the XML structure
			Button senderBtn = sender as Button;
			AdvancedCondition conditionRow = senderBtn.GetBindingExpression(Button.DataContextProperty).DataItem as AdvancedCondition;
			// RowNum indexes the //OR list, which works only because ConvertXmlForDisplay numbers
			// rows with that same query. An OR element with no AND children gets no row, and every
			// OR after it is then deleted one place off.
			XmlNode conditionToDelete = ConditionDocument.SelectNodes("//OR")[conditionRow.RowNum];
			if(conditionToDelete != null)
			{
				conditionToDelete.ParentNode.RemoveChild(conditionToDelete);
			}

			//Refresh the UI listing
			ConvertXmlForDisplay();
		}

		/// <summary>
		/// Depending on the AddMode (AND or OR Functions / buttons) Do the correct add
		/// </summary>
		private void btnAdd_Click(object sender, RoutedEventArgs e)
		{
			if(AddMode == BooleanAddMode.AND)
			{
				AddANDCondition();
			}
			else
			{
				AddORCondition();
			}

			// The picker is hidden again even when validation failed and nothing was added, so the
			// user has to press AND or OR to try again.
			cbSelectField.Visibility = Visibility.Collapsed;
			lbChoices.Visibility = Visibility.Collapsed;
			btnAdd.Visibility = Visibility.Collapsed;
			btnAddAND.Visibility = Visibility.Visible;
			btnAddOR.Visibility = Visibility.Visible;
			btnConfirm.Visibility = Visibility.Visible;
		}

		private void AddANDCondition()
		{
			//Verify fields have been populated before allowing to add
			if(cbSelectField.SelectedValue.ToStringOrNullToEmpty() == "")
			{
				MessageBox.Show("Please select a field and values");
				return;
			}

			//If there is no selection throw up a warning
			if(dgConditions.SelectedIndex < 0)
			{
				MessageBox.Show("Please select a condition row to add the AND to");
				return;
			}

			//When this is added everything in the choices box can be considered OR separated i.e
			//(FIELDNAME="TOWN1" OR FIELDNAME="TOWN2" OR FIELDNAME="TOWN3")
			XmlNode orNode = ConditionDocument.SelectNodes("//OR")[dgConditions.SelectedIndex];
			if(orNode != null)
			{
				//Add the AND node
				XmlNode andNode = orNode.AppendChild(ConditionDocument.CreateElement("AND"));
				// A new AND element inside the selected OR; all its Value children are
				// alternatives for one field.
				andNode.Attributes.Append(ConditionDocument.CreateAttribute("DatabaseValue")).Value = cbSelectField.SelectedValue.ToString();

				//Add the Content value node (one per option if there is more than one selected at a time
				foreach (CheckBox choice in CheckedChoiceOptions)
				{
					//Actual value of the DependsOn Choices value
					string choiceValue = choice.Tag.ToStringOrNullToDefault("");

					//Add each of the options as separate nodes i.e. This gives us what is effectively multiple logical OR choices
					//e.g. ((COVID_SYMPTOM=1 AND COVID_SYMPTOM=3 AND COVID_SYMPTOM=4) OR (COVID_INDIVIDUAL_CASE=1 AND COVID_INDIVIDUAL_CASE=4))
					XmlNode valueNode = andNode.AppendChild(ConditionDocument.CreateElement("Value"));
					valueNode.InnerText = choiceValue;
				}
			}

			//Update the rich colourful view
			ConvertXmlForDisplay();
		}

		private void AddORCondition()
		{
			//Verify fields have been populated before allowing to add
			if (cbSelectField.SelectedValue.ToStringOrNullToEmpty() == "")
			{
				MessageBox.Show("Please select a field");
				return;
			}

			//When this is added everything in the choices box can be considered OR separated i.e
			//(FIELDNAME="TOWN1" OR FIELDNAME="TOWN2" OR FIELDNAME="TOWN3")
			XmlNode conditionsNode = ConditionDocument.SelectSingleNode("//Conditions");

			//Add the OR node at the top
			XmlNode orNode = conditionsNode.AppendChild(ConditionDocument.CreateElement("OR"));

			//Add the AND node
			XmlNode andNode = orNode.AppendChild(ConditionDocument.CreateElement("AND"));
			// Each OR element is one grid row and always starts with exactly one AND group.
			andNode.Attributes.Append(ConditionDocument.CreateAttribute("DatabaseValue")).Value = cbSelectField.SelectedValue.ToString();

			//Add the Content value node (one per option if there is more than one selected at a time
			foreach(CheckBox choice in CheckedChoiceOptions)
			{
				//Actual value of the DependsOn Choices value
				string choiceValue = choice.Tag.ToStringOrNullToDefault("");

				//Add each of the options as separate nodes i.e. This gives us what is effectively multiple logical OR choices
				//e.g. ((COVID_SYMPTOM=1 AND COVID_SYMPTOM=3 AND COVID_SYMPTOM=4) OR (COVID_INDIVIDUAL_CASE=1 AND COVID_INDIVIDUAL_CASE=4))
				XmlNode valueNode = andNode.AppendChild(ConditionDocument.CreateElement("Value"));
				valueNode.InnerText = choiceValue;
			}

			//Update the rich colourful view
			ConvertXmlForDisplay();
		}

		private void btnAddOR_Click(object sender, RoutedEventArgs e)
		{
			ShowAddOptions(BooleanAddMode.OR);
		}

		private void btnAddAND_Click(object sender, RoutedEventArgs e)
		{
			ShowAddOptions(BooleanAddMode.AND);
		}

		/// <summary>
		/// This is triggered when the AND or OR button is clicked - it shows the field selection and the add button
		/// </summary>
		private void ShowAddOptions(BooleanAddMode addMode)
		{
			AddMode = addMode;
			btnAdd.Visibility = Visibility.Visible;
			cbSelectField.Visibility = Visibility.Visible;
			btnAddOR.Visibility = Visibility.Collapsed;
			btnAddAND.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// This is triggered when the fieldname is select and the bottom pane is populated with the possible answers for the box
		/// </summary>
		private void cbSelectField_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Changing the field throws away the ticked choices, so Values are never stored under
			// a field they don't belong to.
			CheckedChoiceOptions.Clear();

			// FirstOrDefault gives null when no field has this DatabaseValue, and the line after
			// it reads Choices from the result.
			GalteniaFieldInformation choiceField = ChoiceFields.FirstOrDefault(x => x.DatabaseValue == cbSelectField.SelectedValue.ToStringOrNullToEmpty());
			lbChoices.ItemsSource = choiceField.Choices;
			lbChoices.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Add the newly checked choice option to a list so it can be added to the condition set
		/// </summary>
		private void cbChoice_Checked(object sender, RoutedEventArgs e)
		{
			CheckedChoiceOptions.Add(sender as CheckBox);
		}

		/// <summary>
		/// Remove the unchecked choice option from the list so it is not added to the condition set
		/// </summary>
		private void cbChoice_Unchecked(object sender, RoutedEventArgs e)
		{
			// Remove does nothing when the box is missing, so this check changes no outcome.
			if(CheckedChoiceOptions.Contains(sender as CheckBox))
			{
				CheckedChoiceOptions.Remove(sender as CheckBox);
			}
		}

		/// <summary>
		/// This is triggered when the "CONFIRM" button is clicked - Now the "dialog" is confirmed FOR UI and can be added/closed off in the App
		/// </summary>
		private void btnConfirm_Click(object sender, RoutedEventArgs e)
		{
			// The handler is called with a null sender and args; listeners should read
			// ConditionDocument instead.
			OnConfirm?.Invoke(null, null);
		}
	}
}
