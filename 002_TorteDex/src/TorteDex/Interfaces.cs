/*
 * Declares the enumerations used for field kinds, number formats, letter case and field errors,
 * plus one interface exposed to COM. Only FieldType carries serialization names, so it is the one
 * enum whose XML text is pinned independently of member names. The interface is fixed by an
 * explicit GUID and dual binding, so COM callers see a stable contract.
 */
using TorteDex;
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Task = System.Threading.Tasks.Task;

namespace TorteDex
{
    #region Enum Definitions

    /// <summary>
    /// Each member names a way to render a number, either as digits or words or as an amount in a
    /// given currency with or without its minor unit.
    /// </summary>
    public enum NumberFieldType
    {
        Digits,
        Words,
        EuroNoCents,
        EuroCents,
        PoundsNoPence,
        PoundsPence,
        DollarsNoCents,
        DollarsCents,
        Krone,
        Krona
    }

    public enum FieldType
    {
        /// <summary>
        /// XmlSerializer writes and reads these attribute strings, not the member names, so editing
        /// a string stops older XML from deserializing into that member.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("None")]
        None,
        [System.Xml.Serialization.XmlEnum("SimpleField")]
        SimpleField,
        [System.Xml.Serialization.XmlEnum("SimpleNumber")]
        SimpleNumber,
        [System.Xml.Serialization.XmlEnum("NumberWordsField")]
        NumberWordsField,
        [System.Xml.Serialization.XmlEnum("NumberDigitsField")]
        NumberDigitsField,
        [System.Xml.Serialization.XmlEnum("ChildSectionRepeat")]
        ChildSectionRepeat,
        [System.Xml.Serialization.XmlEnum("RepeaterSection")]
        RepeaterSection,
        [System.Xml.Serialization.XmlEnum("ChoiceDependentField")]
        ChoiceDependentField,
        [System.Xml.Serialization.XmlEnum("ChoiceDependentSimple")]
        ChoiceDependentSimple,
        [System.Xml.Serialization.XmlEnum("SimpleChoice")]
        SimpleChoice,
        [System.Xml.Serialization.XmlEnum("FormattedChoice")]
        FormattedChoice,
        [System.Xml.Serialization.XmlEnum("GenderField")]
        GenderField,
        [System.Xml.Serialization.XmlEnum("NumberDependentText")]
        NumberDependentText,
        [System.Xml.Serialization.XmlEnum("ChoiceList")]
        ChoiceList,
        [System.Xml.Serialization.XmlEnum("RepeaterTotal")]
        RepeaterTotal,
        [System.Xml.Serialization.XmlEnum("ChoiceTotal")]
        ChoiceTotal,

        /// <summary>
        /// XML enum matching is case-sensitive, so serialized data must spell this exactly as
        /// "RepeaterSUM".
        /// </summary>
        [System.Xml.Serialization.XmlEnum("RepeaterSUM")]
        RepeaterSUM,


    }

    public enum FieldErrorType
    {
        StartTagMissing,
        EndTagMissing,
        ChoiceTagMissing,
        CustomXmlMissing,
        TagPairContainsSingleStart,
        TagPairContainsSingleEnd,
        TagPairIsEmpty
    }

    public enum NumberFieldCase
    {
        Title,
        Sentence,
        Lower
    }

    #endregion

    #region Interface Definitions

    /// <summary>
    /// The fixed GUID keeps the COM interface identity the same across builds, and the dual type
    /// lets clients call through IDispatch late binding or the vtable.
    /// </summary>
    [System.Runtime.InteropServices.Guid("440B1FF4-8208-4A42-A516-02C7F2D59E80")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IAddinUtilities
    {
        void InternalBrowser(string AppKey, string AppSecret, string URL);
        void OpenDocument(string AppKey, string AppSecret, int DocumentID);
    }

    #endregion

}
