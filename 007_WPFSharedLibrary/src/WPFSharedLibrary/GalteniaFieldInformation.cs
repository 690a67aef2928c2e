using System.Collections.Generic;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Stores values relevant to a count dependent option.
    /// </summary>
    public struct CountDependentSetting
    {
        /// <summary>
        /// The count is compared against this number using the operator string.
        /// </summary>
        public int Number;
        public string Operator;
        /// <summary>
        /// Parity is an extra condition alongside the number and operator.
        /// </summary>
        public CountDependentParity Parity;
    }

    public struct CountDependentParity
    {
        /// <summary>
        /// Two flags rather than one, so both false means parity is not checked.
        /// </summary>
        public bool IsEven;
        public bool IsOdd;
    }


    /// <summary>
    /// Simpler structure for storing form information
    /// </summary>
    public struct GalteniaFieldInformation
    {
        public GalteniaFieldType FieldType;
        public string DatabaseValue;
        public string LabelText;
        public string ButtonText;
        public string ParentSectionGUID;
        /// <summary>
        /// A reference type inside a struct, so copies of the struct share the same dictionary.
        /// </summary>
        public Dictionary<string, string> Choices;
        public bool IsInRepeater;
        public string ChildApplicationName;
        public bool IsCheckboxChoice;
        /// <summary>
        /// Index into a colour set used when showing choices.
        /// </summary>
        public int ChoiceColourIndex;
    }

    /// <summary>
    /// The different data types relevant for Galtenia
    /// </summary>
    public enum GalteniaFieldType
    {
        Text,        //single line text input
        Number,
        Choice,
        Date,
        Calculated,  //an input that's calculated from another field
        Boolean,
        Action,      //one or more actions that are carried out at the press of a button
        /// <summary>
        /// Repeater, ParentRepeat and ChildSection work together to describe repeated groups of
        /// fields.
        /// </summary>
        Repeater,
        Signature,   //aka handwritten
        ParentRepeat,
        OpenChild,
        ChoiceDependent,
        ChoiceDependentMultiple,
        ChoiceList,   //chooses the name of a field from the document to store
        FormattedChoice,
        NumberDependentText,
        ChildSection, //reference an additional sub-section of the form (useful in repeater fields)
        /// <summary>
        /// The kinds the Word add-in reads from content-control tags and uses in its field
        /// dialogs.
        /// </summary>
        TextField,
        NumberField,
        DateField,
        BooleanField,
        HisTitle,
        HerTitle,
        TheirTitle,
        GenderField,
        StaticField,
        RepeatTag,
        SameExampleTag,
        SimpleChoice,
        MultiChoice,
        CountDependent,
        ChoiceSimpleText,
        ChoiceDependentText,
        ChoiceDependentAdvanced,
        ChildQuestionnaire = OpenChild,
        ChildQuestionnaireClause = ChildSection,
        ChildQuestionnaireRepeater = ParentRepeat
    }
}
