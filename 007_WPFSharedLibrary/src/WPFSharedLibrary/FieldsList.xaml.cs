/*
 * Builds a clickable list of form fields inside the spFieldsList panel and turns clicks on it into
 * events for the host. FillFields clears the panel and adds one styled icon button per field, plus
 * three helper buttons after each repeater; each button carries its GalteniaFieldInformation so
 * the click handlers can pass it on. Right-click menus come from BuildContextMenu, whose items
 * depend on the field type and carry the same field information. The handlers read that
 * information back from their sender and raise a public event, so the host must subscribe to an
 * event before anything that raises it is clicked, as raising an event with no subscriber throws.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using PrileNex;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for FieldsList.xaml
    /// </summary>
    public partial class FieldsList : UserControl
    {
        /// <summary>
        /// Each of these is raised with a GalteniaFieldEventArgs wrapping the clicked field's
        /// information, and the clicked button or menu item as sender. FieldButton_Click chooses
        /// among these first eleven by the field's type when a field's own button is clicked.
        /// </summary>
        public event GalteniaFieldEventHandler AddTextField;
        public event GalteniaFieldEventHandler AddNumberField;
        public event GalteniaFieldEventHandler AddChoiceField;
        public event GalteniaFieldEventHandler AddDateField;
        public event GalteniaFieldEventHandler AddCalculatedField;
        public event GalteniaFieldEventHandler AddBooleanField;
        public event GalteniaFieldEventHandler AddActionField;
        public event GalteniaFieldEventHandler AddRepeaterField;
        public event GalteniaFieldEventHandler AddSignatureField;
        public event GalteniaFieldEventHandler AddParentRepeater;
        public event GalteniaFieldEventHandler OpenChildFields;
        /// <summary>
        /// These come from the repeater helper buttons, the child section button and the context
        /// menu items rather than from FieldButton_Click.
        /// </summary>
        public event GalteniaFieldEventHandler AddRepeaterTotalField;
        public event GalteniaFieldEventHandler AddRepeaterCurrentRowField;
        public event GalteniaFieldEventHandler AddCountDependentField;
        public event GalteniaFieldEventHandler AddNumberDigitsItem;
        public event GalteniaFieldEventHandler AddNumberWordsItem;
        public event GalteniaFieldEventHandler AddNumberWordsLowerCase;
        public event GalteniaFieldEventHandler AddNumberWordsSentenceCase;
        public event GalteniaFieldEventHandler AddNumberDependentItem;
        public event GalteniaFieldEventHandler AddNumberRepeaterSumItem;
        public event GalteniaFieldEventHandler AddSingleChoiceTagPair;
        public event GalteniaFieldEventHandler AddMultiChoiceTags;
        public event GalteniaFieldEventHandler AddChoiceCountItem;
        public event GalteniaFieldEventHandler AddChildClauseField;
        public event GalteniaFieldEventHandler AddCustomValueDependentItem;
        public event GalteniaFieldEventHandler AddCustomDateFieldFormat;
        public event GalteniaFieldEventHandler AddCustomNumberFieldFormat;
        public event GalteniaFieldEventHandler AddAdvancedChoiceDependent;
        public event GalteniaFieldEventHandler AddChoiceImage;
        /// <summary>
        /// Raised with the clicked menu item as sender and the routed args unchanged, so a
        /// subscriber finds the field by reading FieldInformation from the sender.
        /// </summary>
        public event RoutedEventHandler EditField;
        public event RoutedEventHandler ReplaceField;
        public event RoutedEventHandler ViewField;
        public event RoutedEventHandler DeleteField;

        public FieldsList()
        {
            // Must run before FillFields, which adds children to spFieldsList and looks up styles
            // in this control's Resources.
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the panel from scratch in list order. ShowDeleteOption only decides whether
        /// context menus get a Delete field item, and is overridden to false for the ItemName
        /// field. Fields must not be null, and neither may any DatabaseValue, since it is read for
        /// every field to build the button Name.
        /// </summary>
        public void FillFields(List<GalteniaFieldInformation> Fields, bool ShowDeleteOption)
        {
            // Clearing first makes repeated calls replace the list instead of appending to it.
            spFieldsList.Children.Clear();
            foreach (var field in Fields) {
                // Child sections get a single "Add clause field" button with a fixed caption and
                // icon and no context menu; its click goes to ChildDocumentButton_Click and raises
                // AddChildClauseField.
                if (field.FieldType == GalteniaFieldType.ChildSection) {
                    // Hyphens are stripped from DatabaseValue to form the Name, so "a-b-c" gives
                    // "btnField_abc"; a WPF element Name may not contain hyphens. Focusable is
                    // false so a click does not move keyboard focus onto the button.
                    GalteniaFieldMenuButton button = new GalteniaFieldMenuButton() {
                        Name = "btnField_" + field.DatabaseValue.Replace("-", ""),
                        FieldInformation = field,
                        Focusable = false
                    };
                    button.Style = Resources["ButtonStyle"] as Style;

                    StackPanel buttonContent = new StackPanel() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };

                    TextBlock buttonText = new TextBlock() { Text = "Add clause field" };
                    buttonText.Style = Resources["AddClauseButtonText"] as Style;

                    Image icon = new Image();
                    icon.Source = new BitmapImage(new Uri("Resources/Document-Download.png", UriKind.Relative));

                    buttonContent.Children.Add(icon);
                    buttonContent.Children.Add(buttonText);

                    button.Click += ChildDocumentButton_Click;
                    button.Content = buttonContent;
                    spFieldsList.Children.Add(button);
                }
                else {
                    // Every other field type gets a button whose click FieldButton_Click routes by
                    // field type, an icon chosen by type, a caption and a context menu.
                    GalteniaFieldMenuButton button = new GalteniaFieldMenuButton() { 
                        Name = "btnField_" + field.DatabaseValue.Replace("-", ""), 
                        FieldInformation = field, 
                        Focusable = false
                    };
                    button.Style = Resources["ButtonStyle"] as Style;

                    // The click handler is attached before the content is built; the order does
                    // not matter since the button is not yet in the panel.
                    button.Click += FieldButton_Click;

                    StackPanel buttonContent = new StackPanel() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };

                    Image icon = new Image();
                    // Action and Choice share an icon, as do ParentRepeat and OpenChild; Text and
                    // any type with no case here fall to the default text icon.
                    switch (field.FieldType) {
                        case GalteniaFieldType.Number:
                            icon.Source = new BitmapImage(new Uri("Resources/NumberIcon.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Action:
                            icon.Source = new BitmapImage(new Uri("Resources/ChoiceIcon.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Boolean:
                            icon.Source = new BitmapImage(new Uri("Resources/Checkbox.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Calculated:
                            icon.Source = new BitmapImage(new Uri("Resources/CalcIcon.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Choice:
                            icon.Source = new BitmapImage(new Uri("Resources/ChoiceIcon.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Date:
                            icon.Source = new BitmapImage(new Uri("Resources/DateIcon.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Repeater:
                            icon.Source = new BitmapImage(new Uri("Resources/Repeat-All.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.ParentRepeat:
                        case GalteniaFieldType.OpenChild:
                            icon.Source = new BitmapImage(new Uri("Resources/RepeatIcon.png", UriKind.Relative));
                            break;
                        case GalteniaFieldType.Signature:
                            icon.Source = new BitmapImage(new Uri("Resources/SigIcon.png", UriKind.Relative));
                            break;
                        default:
                            icon.Source = new BitmapImage(new Uri("Resources/TextIcon.png", UriKind.Relative));
                            break;
                    }

                    // Shows ButtonText when it is set and LabelText otherwise; an empty but
                    // non-null ButtonText is shown as it is.
                    TextBlock buttonText = new TextBlock() { Text = field.ButtonText == null ? field.LabelText : field.ButtonText };
                    buttonText.Style = Resources["ButtonText"] as Style;

                    buttonContent.Children.Add(icon);
                    buttonContent.Children.Add(buttonText);

                    button.Content = buttonContent;

                    // Delete is never offered for the ItemName field, matched regardless of case,
                    // whatever the caller passed.
                    bool showDeleteCM = ShowDeleteOption;
                    if (field.DatabaseValue.Equals("ItemName", StringComparison.CurrentCultureIgnoreCase)) {
                        showDeleteCM = false;
                    }

                    // Built per field, so the menu items hold this field's information and offer
                    // only the actions that fit its type.
                    button.ContextMenu = BuildContextMenu(field, showDeleteCM);
                    spFieldsList.Children.Add(button);

                    // A repeater's own caption switches to the RepeaterButtonText style; this
                    // works after the button was added because buttonText is the same TextBlock
                    // already in its content. Three helper buttons then follow it in the panel, in
                    // this order: count of entries, count dependent text, current repeat row.
                    if (field.FieldType == GalteniaFieldType.Repeater) {
                        buttonText.Style = Resources["RepeaterButtonText"] as Style;

                        #region Add item count button
                        // Each helper button carries the same field information and the same Name
                        // as the repeater's own button, so only its Click handler tells them
                        // apart. Unlike the main button, helpers get no context menu.
                        GalteniaFieldMenuButton repeaterItemCountButton = new GalteniaFieldMenuButton() { 
                            Name = "btnField_" + field.DatabaseValue.Replace("-", ""), 
                            FieldInformation = field, 
                            Focusable = false
                        };
                        repeaterItemCountButton.Style = Resources["ButtonStyle"] as Style;

                        StackPanel repeaterItemCountButtonContent = new StackPanel() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };

                        TextBlock repeaterItemCountButtonText = new TextBlock() { Text = "Add " + "count of entries" };
                        repeaterItemCountButtonText.Style = Resources["RepeaterButtonText"] as Style;

                        Image repeaterItemCountButtonIcon = new Image();
                        repeaterItemCountButtonIcon.Source = new BitmapImage(new Uri("Resources/Abacus.png", UriKind.Relative));

                        repeaterItemCountButtonContent.Children.Add(repeaterItemCountButtonIcon);
                        repeaterItemCountButtonContent.Children.Add(repeaterItemCountButtonText);

                        // Raises AddRepeaterTotalField with the repeater's field information.
                        repeaterItemCountButton.Click += RepeaterCountButton_Click;

                        repeaterItemCountButton.Content = repeaterItemCountButtonContent;

                        spFieldsList.Children.Add(repeaterItemCountButton);
                        #endregion

                        #region Add item count dependent button
                        GalteniaFieldMenuButton repeaterCountDependantButton = new GalteniaFieldMenuButton() { 
                            Name = "btnField_" + field.DatabaseValue.Replace("-", ""), 
                            FieldInformation = field, 
                            Focusable = false
                        };
                        repeaterCountDependantButton.Style = Resources["ButtonStyle"] as Style;

                        StackPanel repeaterCountDependantButtonContent = new StackPanel() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };

                        TextBlock repeaterCountDependantButtonText = new TextBlock() { Text = "Add count dependent text" };
                        repeaterCountDependantButtonText.Style = Resources["RepeaterButtonText"] as Style;

                        Image repeaterCountDependantButtonIcon = new Image();
                        repeaterCountDependantButtonIcon.Source = new BitmapImage(new Uri("Resources/Brackets-Square.png", UriKind.Relative));

                        repeaterCountDependantButtonContent.Children.Add(repeaterCountDependantButtonIcon);
                        repeaterCountDependantButtonContent.Children.Add(repeaterCountDependantButtonText);

                        // Raises AddCountDependentField, the same event as the count dependent
                        // item on checkbox choice menus.
                        repeaterCountDependantButton.Click += CountDependentButton_Click;
                        repeaterCountDependantButton.Content = repeaterCountDependantButtonContent;

                        spFieldsList.Children.Add(repeaterCountDependantButton);
                        #endregion

                        #region Add current row button
                        GalteniaFieldMenuButton repeaterCurrentRowButton = new GalteniaFieldMenuButton() { 
                            Name = "btnField_" + field.DatabaseValue.Replace("-", ""), 
                            FieldInformation = field, 
                            Focusable = false
                        };
                        repeaterCurrentRowButton.Style = Resources["ButtonStyle"] as Style;

                        StackPanel repeaterCurrentRowButtonContent = new StackPanel() { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };

                        TextBlock repeaterCurrentRowButtonText = new TextBlock() { Text = "Add current repeat row" };
                        repeaterCurrentRowButtonText.Style = Resources["RepeaterButtonText"] as Style;

                        Image repeaterCurrentRowButtonIcon = new Image();
                        repeaterCurrentRowButtonIcon.Source = new BitmapImage(new Uri("Resources/Numbering-WF.png", UriKind.Relative));

                        repeaterCurrentRowButtonContent.Children.Add(repeaterCurrentRowButtonIcon);
                        repeaterCurrentRowButtonContent.Children.Add(repeaterCurrentRowButtonText);

                        // Raises AddRepeaterCurrentRowField with the repeater's field information.
                        repeaterCurrentRowButton.Click += RepeaterCurrentRowButton_Click;

                        repeaterCurrentRowButton.Content = repeaterCurrentRowButtonContent;

                        spFieldsList.Children.Add(repeaterCurrentRowButton);
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the clicked child section's field as AddChildClauseField. Sender must be a
        /// GalteniaFieldMenuButton, or the cast gives null and reading FieldInformation throws.
        /// </summary>
        private void ChildDocumentButton_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldMenuButton button = sender as GalteniaFieldMenuButton;
            AddChildClauseField(sender, new GalteniaFieldEventArgs(button.FieldInformation));
        }

        /// <summary>
        /// Same cast-and-forward pattern as ChildDocumentButton_Click, used by the repeater helper
        /// buttons; sender must be a GalteniaFieldMenuButton or reading FieldInformation throws.
        /// </summary>
        private void CountDependentButton_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldMenuButton button = sender as GalteniaFieldMenuButton;
            AddCountDependentField(sender, new GalteniaFieldEventArgs(button.FieldInformation));
        }

        private void RepeaterCountButton_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldMenuButton button = sender as GalteniaFieldMenuButton;
            AddRepeaterTotalField(sender, new GalteniaFieldEventArgs(button.FieldInformation));
        }

        private void RepeaterCurrentRowButton_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldMenuButton button = sender as GalteniaFieldMenuButton;
            AddRepeaterCurrentRowField(sender, new GalteniaFieldEventArgs(button.FieldInformation));
        }

        /// <summary>
        /// Returns a new menu whose items each carry FieldInformation. OpenChild and ParentRepeat
        /// fields get the menu back empty, and a Repeater gets only View field. Other types get
        /// Edit, Replace, an optional Delete and View, then the items for their type. Example: a
        /// Date field in a list with ShowDeleteOption true gets Edit, Replace, Delete, View, custom
        /// value tags and custom date format, in that order.
        /// </summary>
        private ContextMenu BuildContextMenu(GalteniaFieldInformation FieldInformation, bool ShowDeleteOption)
        {
            ContextMenu cm = new ContextMenu();

            if (FieldInformation.FieldType != GalteniaFieldType.OpenChild && FieldInformation.FieldType != GalteniaFieldType.ParentRepeat) {

                // Repeaters skip Edit, Replace and Delete but still reach View field below.
                if (FieldInformation.FieldType != GalteniaFieldType.Repeater) {
                    GalteniaFieldContextMenuItem cmiEdit = new GalteniaFieldContextMenuItem() {
                        FieldInformation = FieldInformation,
                        Header = "Edit field"
                    };
                    // The lambda passes the menu item as sender and reads EditField only at click
                    // time, so a handler attached after the menu is built is still called.
                    cmiEdit.Click += (s, e) => EditField(s, e);
                    cm.Items.Add(cmiEdit);

                    GalteniaFieldContextMenuItem cmiReplace = new GalteniaFieldContextMenuItem() {
                        FieldInformation = FieldInformation,
                        Header = "Replace text with field"
                    };
                    cmiReplace.Click += (s, e) => ReplaceField(s, e);
                    cm.Items.Add(cmiReplace);

                    // This is the per-field value FillFields computed, already false for ItemName.
                    if (ShowDeleteOption) {
                        GalteniaFieldContextMenuItem cmiDelete = new GalteniaFieldContextMenuItem() {
                            FieldInformation = FieldInformation,
                            Header = "Delete field"
                        };
                        cmiDelete.Click += (s, e) => DeleteField(s, e);
                        cm.Items.Add(cmiDelete);
                    }
                }

                GalteniaFieldContextMenuItem cmiView = new GalteniaFieldContextMenuItem() {
                    FieldInformation = FieldInformation,
                    Header = "View field"
                };
                cmiView.Click += (s, e) => ViewField(s, e);
                cm.Items.Add(cmiView);

                // Number fields get items for a form-setting Number field, digits, written number
                // and count dependent text, a repeater total only when IsInRepeater, then a custom
                // number format. The form-setting item raises AddNumberField, the same event as
                // clicking the field's own button.
                if (FieldInformation.FieldType == GalteniaFieldType.Number) {
                    GalteniaFieldContextMenuItem customFormatting = new GalteniaFieldContextMenuItem() { Header = "Add a new Number field using form setting", FieldInformation = FieldInformation };
                    cm.Items.Add(customFormatting);
                    customFormatting.Click += NumberFormItem_Click;

                    GalteniaFieldContextMenuItem digits = new GalteniaFieldContextMenuItem() { Header = "Add a new Digits Number field", FieldInformation = FieldInformation };
                    cm.Items.Add(digits);
                    digits.Click += NumberDigitsItem_Click;

                    GalteniaFieldContextMenuItem words = new GalteniaFieldContextMenuItem() { Header = "Add a new written number field", FieldInformation = FieldInformation };
                    cm.Items.Add(words);
                    words.Click += NumberWordsItem_Click;

                    GalteniaFieldContextMenuItem dependent = new GalteniaFieldContextMenuItem() { Header = "Add count dependent text", FieldInformation = FieldInformation };
                    cm.Items.Add(dependent);
                    dependent.Click += NumberDependentItem_Click;

                    if (FieldInformation.IsInRepeater) {
                        GalteniaFieldContextMenuItem repeaterSum = new GalteniaFieldContextMenuItem() { Header = "Add a repeater total field", FieldInformation = FieldInformation };
                        cm.Items.Add(repeaterSum);
                        repeaterSum.Click += NumberRepeaterSumItem_Click;
                    }

                    GalteniaFieldContextMenuItem customNumberFormat = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert custom number format" };
                    customNumberFormat.Click += CustomNumFormatItem_Click;
                    cm.Items.Add(customNumberFormat);
                }
                else if (FieldInformation.FieldType == GalteniaFieldType.Calculated) {
                    // Only calculated fields whose DatabaseValue starts with NumberField, in any
                    // case, get the written, count dependent and repeater total items; every
                    // calculated field gets the custom number format item.
                    if (FieldInformation.DatabaseValue.StartsWith("NumberField", StringComparison.CurrentCultureIgnoreCase)) {
                        GalteniaFieldContextMenuItem words = new GalteniaFieldContextMenuItem() { Header = "Add a new written calculated number field", FieldInformation = FieldInformation };
                        cm.Items.Add(words);
                        // Written calculated numbers reuse NumberWordsItem_Click, so they raise
                        // AddNumberWordsItem just as Number fields do.
                        words.Click += NumberWordsItem_Click;

                        GalteniaFieldContextMenuItem dependent = new GalteniaFieldContextMenuItem() { Header = "Add count dependent text", FieldInformation = FieldInformation };
                        cm.Items.Add(dependent);
                        dependent.Click += NumberDependentItem_Click;

                        // Adds the repeater total item only for calculated number fields inside a
                        // repeater.
                        if (FieldInformation.IsInRepeater && FieldInformation.DatabaseValue.StartsWith("NumberField", StringComparison.CurrentCultureIgnoreCase)) {
                            GalteniaFieldContextMenuItem repeaterSum = new GalteniaFieldContextMenuItem() { Header = "Add a repeater total field", FieldInformation = FieldInformation };
                            cm.Items.Add(repeaterSum);
                            repeaterSum.Click += NumberRepeaterSumItem_Click;
                        }
                    }



                    GalteniaFieldContextMenuItem customNumberFormat = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert custom number format" };
                    customNumberFormat.Click += CustomNumFormatItem_Click;
                    cm.Items.Add(customNumberFormat);
                }
                else if (FieldInformation.FieldType == GalteniaFieldType.Choice) {
                    // One item per choice, in the order Choices enumerates, with the header
                    // "Insert when answer is " plus the choice's value.
                    var colourIndex = 0;
                    foreach (var choice in FieldInformation.Choices) {
                        GalteniaFieldContextMenuItem customChoice = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert when answer is " + choice.Value };
                        customChoice.FieldInformation.Choices = new Dictionary<string, string> { { choice.Key, choice.Value } };
                        // The colour index runs 0 to 6 and then wraps: with nine choices the items
                        // get 0, 1, 2, 3, 4, 5, 6, 0, 1.
                        customChoice.FieldInformation.ChoiceColourIndex = colourIndex++;
                        if (colourIndex == 7) { colourIndex = 0; }
                        customChoice.Click += SingleChoiceItem_Click;
                        cm.Items.Add(customChoice);
                    }

                    // Multiple answer, advanced combination and choice image items follow the
                    // per-choice items on every choice field's menu.
                    GalteniaFieldContextMenuItem multiChoice = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert when answer is multiple" };
                    multiChoice.Click += MultiChoiceItem_Click;
                    cm.Items.Add(multiChoice);

                    GalteniaFieldContextMenuItem advancedChoice = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert advanced combination" };
                    advancedChoice.Click += AdvancedChoiceItem_Click;
                    cm.Items.Add(advancedChoice);

                    GalteniaFieldContextMenuItem choiceImage = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert choice image (full page)" };
                    choiceImage.Click += ChoiceImageItem_Click;
                    cm.Items.Add(choiceImage);

                    // Only checkbox-style choices get the count of options and count dependent
                    // items; the latter raises AddCountDependentField.
                    if (FieldInformation.IsCheckboxChoice) {
                        GalteniaFieldContextMenuItem choiceCount = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert count of choice options" };
                        choiceCount.Click += ChoiceCountItem_Click;
                        cm.Items.Add(choiceCount);

                        GalteniaFieldContextMenuItem countDependant = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert count dependent text" };
                        countDependant.Click += CountDepItem_Click;
                        cm.Items.Add(countDependant);
                    }
                }
                else if (FieldInformation.FieldType == GalteniaFieldType.Number || FieldInformation.FieldType == GalteniaFieldType.Text || FieldInformation.FieldType == GalteniaFieldType.Calculated || FieldInformation.FieldType == GalteniaFieldType.Date) {
                    // Text and Date fields get the custom value tags item here; it raises
                    // AddCustomValueDependentItem.
                    GalteniaFieldContextMenuItem multiChoice = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert custom value tags" };
                    multiChoice.Click += CustomValueDependent_Click;
                    cm.Items.Add(multiChoice);
                }
                // A separate if, outside the chain above, so a Date field gets this item after its
                // custom value tags item.
                if (FieldInformation.FieldType == GalteniaFieldType.Date) {
                    GalteniaFieldContextMenuItem customDateFormatting = new GalteniaFieldContextMenuItem() { FieldInformation = FieldInformation, Header = "Insert custom date format" };
                    customDateFormatting.Click += CustomDateFormatItem_Click;
                    cm.Items.Add(customDateFormatting);
                }
            }

            return cm;
        }

        /// <summary>
        /// Each menu handler below casts sender to GalteniaFieldContextMenuItem and forwards its
        /// FieldInformation. A sender of any other type makes the cast give null and the property
        /// read throw.
        /// </summary>
        private void ChoiceImageItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddChoiceImage(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void AdvancedChoiceItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddAdvancedChoiceDependent(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void CustomNumFormatItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddCustomNumberFieldFormat(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void CustomDateFormatItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddCustomDateFieldFormat(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void CustomValueDependent_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddCustomValueDependentItem(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void CountDepItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            // Shares AddCountDependentField with the repeater count dependent button, so a
            // subscriber may receive either a choice field or a repeater field.
            AddCountDependentField(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void ChoiceCountItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddChoiceCountItem(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void MultiChoiceItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddMultiChoiceTags(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void SingleChoiceItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            // Forwards the single-choice item's field information, whose Choices and
            // ChoiceColourIndex were set in BuildContextMenu.
            AddSingleChoiceTagPair(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberRepeaterSumItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            // Raised only from items added when the field has IsInRepeater set.
            AddNumberRepeaterSumItem(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberDependentItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddNumberDependentItem(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberWordsItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddNumberWordsItem(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberWordsLowerCase_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddNumberWordsLowerCase(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberWordsSentenceCase_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddNumberWordsSentenceCase(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberDigitsItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            // Passes menuItem as the sender; whenever the cast succeeded it is the same object as
            // sender.
            AddNumberDigitsItem(menuItem, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void NumberFormItem_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            // From this menu item AddNumberField sees a menu item as sender, while clicking a
            // Number field's own button raises it with a GalteniaFieldMenuButton.
            AddNumberField(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void ItemCount_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddRepeaterTotalField(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        private void CountDependent_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldContextMenuItem menuItem = sender as GalteniaFieldContextMenuItem;
            AddCountDependentField(sender, new GalteniaFieldEventArgs(menuItem.FieldInformation));
        }

        /// <summary>
        /// Dispatches on the clicked button's field type and passes the button as sender. Child
        /// section buttons never come here, as they use ChildDocumentButton_Click, and a type with
        /// no case raises nothing. Sender must be a GalteniaFieldMenuButton or reading
        /// FieldInformation throws.
        /// </summary>
        private void FieldButton_Click(object sender, RoutedEventArgs e)
        {
            GalteniaFieldMenuButton button = sender as GalteniaFieldMenuButton;
            switch (button.FieldInformation.FieldType) {
                case GalteniaFieldType.Text:
                    AddTextField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Number:
                    AddNumberField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Choice:
                    AddChoiceField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Date:
                    AddDateField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Calculated:
                    AddCalculatedField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Boolean:
                    AddBooleanField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Action:
                    AddActionField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Repeater:
                    AddRepeaterField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.Signature:
                    AddSignatureField(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.ParentRepeat:
                    AddParentRepeater(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
                case GalteniaFieldType.OpenChild:
                    OpenChildFields(button, new GalteniaFieldEventArgs(button.FieldInformation));
                    break;
            }
        }
    }
}
