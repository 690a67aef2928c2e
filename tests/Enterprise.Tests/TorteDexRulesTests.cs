/*
 * Pins down the rules behind the Word add-in by calling TorteDex, DifferenceEngine and SydeNia
 * code directly. Number words and field codes are pure string functions. The field-code class is
 * internal, so its methods are reached by reflection on their names, and a renamed or overloaded
 * method fails at run time rather than at compile time. The custom XML tests create a Word
 * document through interop and add nodes with TBGlobal's Add* methods. They then attach content
 * controls with matching tags and read each field's kind and database value back, so a node must
 * exist before its control is queried. The diff tests check the spans and also rebuild both texts
 * from them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using DifferenceEngine;
using Microsoft.Office.Core;
using TorteDex;
using WPFSharedLibrary;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Enterprise.Tests
{
    // The rules the Word add-in's jobs rest on, without the add-in started: number words, merge field codes, the converters,
    // the custom XML that records each field behind its content control, and the word diff of clause validation.

    public class TorteDexNumberToEnglishTests
    {
        /// <summary>
        /// Each array is indexed by digit value. Tens begins at twenty because ten belongs to
        /// Teens.
        /// </summary>
        static readonly string[] Units = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
        static readonly string[] Teens = { "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
        static readonly string[] Tens = { "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };

        // Slots: 0 units, 1 tens or teens, 2 hundreds, 3 thousands, 4 millions, 5 billions, 6 the rest; "and" after
        // hundreds only when tens or units follow (a nested segment), a hyphen only between tens and units.
        const string English = "6[{x6} trillion ]65[{x5} billion ]54[{x4} million ]43[{x3} thousand ]3" +
                               "2[{x2} hundred(<|1)[ and](<|1) ]21[{x1}]1(1&0)[-](1&0)0[{x0}]0";

        /// <summary>
        /// A new converter for each call keeps the formats of different cases apart.
        /// </summary>
        static string Words(string format, string value)
        {
            return new NumberToEnglish(Units, Teens, Tens, format).ToWords(value);
        }

        [Theory]
        [InlineData("15", "fifteen")]                      // the teens word takes both digits
        [InlineData("42", "forty-two")]
        [InlineData("105", "one hundred and five")]        // no tens digit: no tens word, the nested "and" still holds
        [InlineData("1234567", "one million two hundred and thirty-four thousand five hundred and sixty-seven")]
        [InlineData("1000005", "one million five")]        // a group of zeros drops out with its phrase
        [InlineData("2000000000000", "two trillion")]      // digits beyond the twelfth
        [InlineData("-42", "Minus forty-two")]
        [InlineData("0", "Zero")]
        [InlineData("12a", "Zero")]                        // not a number
        public void ToWordsReadsEachGroupThroughThePhraseFormat(string value, string expected)
        {
            // Tracing "105": slot 2 gives "one hundred". Slot 1 is empty, so the tens word and the
            // hyphen, which needs slots 1 and 0, drop out. "(<|1)" still holds because slot 0 has
            // "five". For "1000005", slot 3 is empty, so " thousand" drops with it.
            Assert.Equal(expected, Words(English, value));
        }

        [Theory]
        [InlineData("0[{x0}]0(>|1)[ Y](>|1)", "100", "Y")]        // any slot from 1 up: the hundreds count
        [InlineData("0[{x0}]0(<|1)[ Y](<|1)", "100", "")]         // slot 1 down to 0 only
        [InlineData("0[{x0}]0(>&1)[ Y](>&1)", "2222", "two")]     // every slot from 1 up: millions are empty
        [InlineData("0[{x0}]0(<&1)[ Y](<&1)", "20", "")]          // both tens and units
        [InlineData("0[{x0}]0(0|2)[ Y](0|2)", "100", "Y")]
        [InlineData("0[{x0}]0(0&1)[ Y](0&1)", "105", "five")]
        [InlineData("0[{x0}]0(9)[ Y](9)", "5", "five")]           // a slot that doesn't exist is false
        [InlineData("0[{x7}]0", "5", "")]                         // a placeholder that doesn't exist drops its segment
        public void SegmentConditionsTestTheSlotsTheyName(string format, string value, string expected)
        {
            // In these probes "|" means any of the named slots is non-empty and "&" means all of
            // them. ">" runs upward from the digit and "<" runs down to 0. For "100", units are
            // empty, so only the passing " Y" is left, without its leading space. For "2222",
            // "(>&1)" fails because the millions slot is empty.
            Assert.Equal(expected, Words(format, value));
        }
    }

    public class TorteDexQuestionnaireFieldCodesTests
    {
        // QuestionnaireFieldCodes is internal to the add-in.
        static readonly Type Codes = typeof(TBGlobal).Assembly.GetType("TorteDex.QuestionnaireFieldCodes", true);

        /// <summary>
        /// Looks up a public static method by name, calls it with boxed arguments and casts the
        /// result. Unwrapping TargetInvocationException lets a test see the method's own exception.
        /// </summary>
        static T Q<T>(string method, params object[] args)
        {
            try { return (T)Codes.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        [Fact]
        public void AFieldNameBuiltFromItsPartsGivesThemBack()
        {
            // "Pays Costs" becomes "Pays_Costs", and the party, type and options are joined around
            // fixed markers. The "##%!!%" that closes the value part is the same form ResetValue
            // writes.
            string name = Q<string>("GetNewFieldName", "The Plaintiff", new object[] { "Yes", "No" }, "QFieldMultiChoice", "Pays Costs");
            Assert.Equal("Pays_Costs ::The Plaintiff;££QFieldMultiChoice@@{Yes|No}##%!!% ENDMERGEFIELD", name);
            // GetFieldName turns the underscores back into spaces, so the name round-trips.
            Assert.Equal("Pays Costs", Q<string>("GetFieldName", name));
            Assert.Equal("The Plaintiff", Q<string>("GetParty", name));
            Assert.Equal("QFieldMultiChoice", Q<string>("GetFieldType", name));
            // The options come back as the same object array that GetNewFieldName was given.
            Assert.Equal(new object[] { "Yes", "No" }, Q<object[]>("GetVariables", name));
            Assert.True(Q<bool>("isChoiceFieldGeneric", name));
            // RemoveParty cuts " ::The Plaintiff;" and RemoveVariables cuts only "{Yes|No}". Each
            // leaves every other part in place.
            Assert.Equal("Pays_Costs ££QFieldMultiChoice@@{Yes|No}##%!!% ENDMERGEFIELD", Q<string>("RemoveParty", name));
            Assert.Equal("Pays_Costs ::The Plaintiff;££QFieldMultiChoice@@##%!!% ENDMERGEFIELD", Q<string>("RemoveVariables", name));

            // Only choice and gender fields keep their options; with no party or delimiter nothing is cut.
            string text = Q<string>("GetNewFieldName", "", new object[] { "ignored" }, "QFieldText", "Age");
            // A text field drops the options it was given, and an empty party still writes " ::;".
            Assert.Equal("Age ::;££QFieldText@@##%!!% ENDMERGEFIELD", text);
            Assert.Equal("", Q<string>("GetParty", text));
            // A name with no party section comes back unchanged.
            Assert.Equal("Age", Q<string>("RemoveParty", "Age"));
        }

        [Fact]
        public void EditableStartAndEndNamesShareTheTextNameAndDateMarkThatPairThem()
        {
            // The two calls differ only in the last flag, giving the start and end names of one
            // editable pair.
            string start = Q<string>("GetNewEditableFieldName", "Home City", "0101120000", "Plaintiff", "Address", false);
            string end = Q<string>("GetNewEditableFieldName", "Home City", "0101120000", "Plaintiff", "Address", true);
            // The start name holds the underscored text name inside braces, "-Start" with the
            // parent choice in brackets, and the date mark after "¬".
            Assert.Equal("Home_City-Start (Address)::Plaintiff;££QFieldValue@@{Home_City}¬0101120000 ENDMERGEFIELD", start);
            Assert.Equal("QFieldValueEnd", Q<string>("GetFieldType", end));
            Assert.Equal("Home_City", Q<string>("GetEditableTextFieldName", start));
            // The start and end are paired by these two reads agreeing.
            Assert.Equal(Q<string>("GetEditableTextFieldName", start), Q<string>("GetEditableTextFieldName", end));
            Assert.Equal("Address", Q<string>("GetParentChoiceName", start));
            Assert.Equal("¬0101120000", Q<string>("GetDateMark", start));
            Assert.Equal(Q<string>("GetDateMark", start), Q<string>("GetDateMark", end));
            // The date mark is also found in an optional-text field that has no ENDMERGEFIELD.
            Assert.Equal("¬0101120000", Q<string>("GetDateMark", "If_Exists_X ::X;££QFieldOptionalText@@¬0101120000"));
            Assert.True(Q<bool>("IsSkippableType", start));
            // Text that is not a field code at all counts as skippable too.
            Assert.True(Q<bool>("IsSkippableType", "Plain text"));
        }

        [Theory]
        [InlineData("QFieldNumberWords", "QFieldNumberDigit", true)]      // number kinds compare as one
        [InlineData("QFieldMultiChoiceEditable", "QFieldMultiChoice", true)]
        [InlineData("QFieldDate", "QFieldText", false)]
        public void IsOfTypeComparesTheGenericKinds(string type, string asked, bool expected)
        {
            // Each case wraps the type in a minimal field code. Kinds are compared generically:
            // number words match number digits and editable multichoice matches multichoice, while
            // a date does not match text.
            Assert.Equal(expected, Q<bool>("IsOfType", "Name ::P;££" + type + "@@##%!!% ENDMERGEFIELD", asked));
        }

        [Fact]
        public void AStoredValueIsReadClearedOrAddedInItsPlace()
        {
            const string answered = "Age ::;££QFieldText@@##%42% ENDMERGEFIELD";
            Assert.False(Q<bool>("ValueIsNull", answered));
            // GetFieldValue returns the value with its surrounding marks, and
            // RemoveValueFormatting then leaves the bare "42".
            Assert.Equal("42", Q<string>("RemoveValueFormatting", Q<string>("GetFieldValue", answered)));
            // The stored value is replaced by "!!" and the marker itself stays.
            Assert.Equal("Age ::;££QFieldText@@##%!!% ENDMERGEFIELD", Q<string>("ResetValue", answered));

            const string bare = "Age ::;££QFieldText@@ ENDMERGEFIELD";
            Assert.True(Q<bool>("ValueIsNull", bare));
            Assert.Equal("", Q<string>("GetFieldValue", bare));
            // With no value marker at all, ResetValue inserts the empty one before "
            // ENDMERGEFIELD", so both inputs end up alike.
            Assert.Equal("Age ::;££QFieldText@@##%!!% ENDMERGEFIELD", Q<string>("ResetValue", bare));
            // A bracketed value after "##" counts as an old value.
            Assert.True(Q<bool>("NodeHasOldValue", "Age ::;££QFieldText@@##[42] ENDMERGEFIELD"));

            // The caret-separated pairs give "Yes", the value of the first pair.
            Assert.Equal("Yes", Q<string>("GetAnswerFromKVP", "Pays=Yes^Next=No^"));
            // The brackets and the " = Yes" part are removed, leaving only the key.
            Assert.Equal("Pays", Q<string>("RemoveAnswerFromKVP", "[Pays] = Yes"));
        }
    }

    public class TorteDexGalteniaExtensionsTests
    {
        // The add-in's code binds to its own copy (namespace TorteDex); SydeNia's is the same code.

        [Fact]
        public void TextConvertersFallBackOnNullDbNullBlankOrExcludedValues()
        {
            // DBNull counts as null and gives the fallback; any other value gives its ToString
            // text.
            Assert.Equal("d", TorteDex.GalteniaExtensions.ToStringOrNullToDefault(DBNull.Value, "d"));
            Assert.Equal("5", TorteDex.GalteniaExtensions.ToStringOrNullToDefault(5, "d"));
            Assert.Equal("", TorteDex.GalteniaExtensions.ToStringOrNullToEmpty(null));
            // Whitespace-only text counts as blank.
            Assert.Equal("d", TorteDex.GalteniaExtensions.ToStringOrWhitespaceToDefault("  ", "d"));
            // The exclusion ignores case, so "NONE" matches "none".
            Assert.Equal("", TorteDex.GalteniaExtensions.ToStringOrExclusionToEmpty("NONE", "none"));
            Assert.Equal("x", TorteDex.GalteniaExtensions.ToStringOrExclusionToEmpty("x", "none"));
        }

        [Theory]
        [InlineData("42", 7, 42)]
        [InlineData("3.5", 7, 7)]
        [InlineData(null, 7, 7)]
        public void ToIntOrNullToDefaultTakesOnlyWholeNumbers(string value, int fallback, int expected)
        {
            // "3.5" is not a whole number, so the fallback 7 comes back rather than a truncated 3.
            Assert.Equal(expected, TorteDex.GalteniaExtensions.ToIntOrNullToDefault(value, fallback));
        }

        [Theory]
        [InlineData("True", false, true)]
        [InlineData("1", false, true)]      // numbers as text: the integer fallback
        [InlineData("0", true, false)]
        [InlineData(null, true, true)]
        [InlineData("", true, true)]        // text that is neither gives the default
        public void ToBooleanOrNullToDefaultReadsWordsAndDigits(string value, bool fallback, bool expected)
        {
            // "True" reads as a word, "1" and "0" through the integer fallback, and null or empty
            // text gives the default.
            Assert.Equal(expected, TorteDex.GalteniaExtensions.ToBooleanOrNullToDefault(value, fallback));
            // SydeNia's copy must agree with TorteDex's on every case.
            Assert.Equal(expected, SydeNia.GalteniaExtensions.ToBooleanOrNullToDefault(value, fallback));
        }

        [Fact]
        public void ToBooleanOrNullToDefaultReadsAnXmlAttributesValue()
        {
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml("<a On=\"1\" />");
            // The attribute overload reads the attribute's text "1" and returns true without a
            // fallback argument.
            Assert.True(TorteDex.GalteniaExtensions.ToBooleanOrNullToDefault(doc.DocumentElement.Attributes["On"]));
        }

        [Fact]
        public void LookupsTrimIgnoreCaseAndSplitAsTheirNamesSay()
        {
            // Both the stored key " id" and the probe "ID " are trimmed before the
            // case-insensitive compare.
            Assert.True(TorteDex.GalteniaExtensions.ContainsKeyTrim(new Dictionary<string, string> { { " id", "1" } }, "ID ", StringComparison.OrdinalIgnoreCase));
            var pairs = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Key", "Value") };
            Assert.True(TorteDex.GalteniaExtensions.ContainsKey(pairs, "KEY"));
            // ContainsKey looks only at keys, so text that is only a value does not match.
            Assert.False(TorteDex.GalteniaExtensions.ContainsKey(pairs, "Value"));
            Assert.True(TorteDex.GalteniaExtensions.ContainsValue(pairs, "value"));
            Assert.True(TorteDex.GalteniaExtensions.ContainsIgnoreCase(new[] { "Alpha" }, "ALPHA"));
            Assert.True(TorteDex.GalteniaExtensions.ContainsItemThatStartsWith(new[] { "Galtenia_X" }, "galtenia_", StringComparison.OrdinalIgnoreCase));
            Assert.True(TorteDex.GalteniaExtensions.ContainsItemThatContains(new[] { "The Plaintiff" }, "PLAIN", System.Globalization.CompareOptions.IgnoreCase));
            Assert.True(TorteDex.GalteniaExtensions.Contains("The Plaintiff", "PLAIN", System.Globalization.CompareOptions.IgnoreCase));
            // Empty and whitespace-only entries are dropped. Without the trim flag, the kept " b"
            // still has its leading space.
            Assert.Equal(new[] { "a", " b" }, TorteDex.GalteniaExtensions.SplitIntoList("a, ,, b", ','));
            Assert.Equal(new[] { "a", "b" }, TorteDex.GalteniaExtensions.SplitIntoList("a, ,, b", ',', true));
        }

        [Fact]
        public void FieldConvertsAQueryStringValueAndMissingIsDefault()
        {
            var query = new NameValueCollection { { "id", "7" }, { "bad", "x" } };
            // The text is converted to the type argument. A missing key gives default(T), here 0,
            // and text that can't be converted throws.
            Assert.Equal(7, TorteDex.GalteniaExtensions.Field<int>(query, "id"));
            Assert.Equal(0, TorteDex.GalteniaExtensions.Field<int>(query, "missing"));
            Assert.ThrowsAny<Exception>(() => TorteDex.GalteniaExtensions.Field<int>(query, "bad"));
        }

        /// <summary>
        /// Lets a test hand LineNumber any stack text, null included, without throwing a real
        /// exception.
        /// </summary>
        sealed class TracedException : Exception
        {
            readonly string trace;
            public TracedException(string trace) { this.trace = trace; }
            public override string StackTrace { get { return trace; } }
        }

        [Fact]
        public void LineNumberReadsTheLastLineOfTheTraceOrZero()
        {
            // Only the last frame's line number counts, so this gives 42 and not 7. A trace with
            // no ":line", or a null trace, gives 0.
            Assert.Equal(42, TorteDex.GalteniaExtensions.LineNumber(new TracedException("   at A.B() in c:\\a.cs:line 7\r\n   at A.C() in c:\\a.cs:line 42")));
            Assert.Equal(0, TorteDex.GalteniaExtensions.LineNumber(new TracedException("   at A.B()")));
            Assert.Equal(0, TorteDex.GalteniaExtensions.LineNumber(new TracedException(null)));
        }
    }

    /// <summary>
    /// Each field behind a content control is recorded in the document's custom XML part under the control's tag;
    /// TBGlobal writes those nodes and reads a field's kind and database value back from the tag.
    /// </summary>
    public class TorteDexCustomXmlTests
    {
        static Word.Document NewDocument()
        {
            var app = new Word.ApplicationClass();
            return app.Documents.Add();
        }

        /// <summary>
        /// Every control is rich text. The placeholder lets a test supply text with "-start" or
        /// "-end", and that is where the isStart answers below differ.
        /// </summary>
        static Word.ContentControl Control(Word.Document doc, string tag, string placeholder = "[x]")
        {
            Word.ContentControl control = doc.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText);
            control.Tag = tag;
            control.SetPlaceholderText(null, null, placeholder);
            return control;
        }

        /// <summary>
        /// A fresh GUID for each tag keeps every node ID unique within the document's part.
        /// </summary>
        static string Tag() { return "Galtenia_" + Guid.NewGuid(); }

        /// <summary>The Update* queries name the nodes' namespace ("Galtenia") by the prefix ns1, which the part must map.</summary>
        static CustomXMLPart MapNs1(Word.Document doc)
        {
            CustomXMLPart part = TBGlobal.GetCustomXmlPart(doc);
            part.NamespaceManager.AddNamespace("ns1", "Galtenia");
            return part;
        }

        static string Read(Word.Document doc, Word.ContentControl control, out GalteniaFieldType type, out bool isStart, out bool isAdvanced)
        {
            return TBGlobal.GetDatabaseValue(control, doc, out type, out isStart, out isAdvanced);
        }

        static string Attr(CustomXMLNode node, string name)
        {
            return TBGlobal.GetCustomXmlNodeDatabaseValue(node, name);
        }

        [Fact]
        public void GetDatabaseValueTellsEachKindOfTagApart()
        {
            Word.Document doc = NewDocument();
            GalteniaFieldType type; bool isStart, isAdvanced;

            // One tag per Add* kind, all in section S1.
            string single = Tag(), multiple = Tag(), negated = Tag(), count = Tag(), advanced = Tag(), simple = Tag();
            TBGlobal.AddChoiceDependentCustomXML(doc, single, "S1", "Colour", new List<string> { "Red" }, false, false);
            TBGlobal.AddChoiceDependentCustomXML(doc, multiple, "S1", "Colour", new List<string> { "Red", "Blue" }, false, false);
            // This negated choice has a single option but is read as MultiChoice below, while the
            // un-negated single option reads as SimpleChoice.
            TBGlobal.AddChoiceDependentCustomXML(doc, negated, "S1", "Colour", new List<string> { "Red" }, true, false);
            TBGlobal.AddCountDependentCustomXml(doc, count, "S1", "Children", "none", "one child", "children");
            TBGlobal.AddAdvancedCountDependentCustomXml(doc, advanced, "S1", "Cars", new CountDependentSetting { Number = 3, Operator = ">" });
            TBGlobal.AddSimpleChoiceDependentCustomXML(doc, simple, "S1", "Size", new Dictionary<string, string> { { "L", "large" } });

            // The database value is the field name given to Add*, "Colour", not one of its
            // options.
            Assert.Equal("Colour", Read(doc, Control(doc, single, "[Red-start]"), out type, out isStart, out isAdvanced));
            Assert.Equal(GalteniaFieldType.SimpleChoice, type);
            Assert.True(isStart);
            Read(doc, Control(doc, multiple, "[Colour (Multiple) -end]"), out type, out isStart, out isAdvanced);
            Assert.Equal(GalteniaFieldType.MultiChoice, type);
            Assert.False(isStart);
            Read(doc, Control(doc, negated), out type, out isStart, out isAdvanced);
            Assert.Equal(GalteniaFieldType.MultiChoice, type);

            Assert.Equal("Children", Read(doc, Control(doc, count), out type, out isStart, out isAdvanced));
            Assert.Equal(GalteniaFieldType.CountDependent, type);
            // Only the node written by AddAdvancedCountDependentCustomXml sets isAdvanced.
            Assert.False(isAdvanced);
            Assert.Equal("Cars", Read(doc, Control(doc, advanced), out type, out isStart, out isAdvanced));
            Assert.Equal(GalteniaFieldType.CountDependent, type);
            Assert.True(isAdvanced);
            Assert.Equal("Size", Read(doc, Control(doc, simple), out type, out isStart, out isAdvanced));

            // No node carries this tag, so the name and kind are read from the tag text itself.
            // "_REnd" marks a repeat end, so isStart is false.
            Assert.Equal("Items", Read(doc, Control(doc, "Galtenia_Items|1_REnd"), out type, out isStart, out isAdvanced));
            Assert.Equal(GalteniaFieldType.RepeatTag, type);
            Assert.False(isStart);
            // This value also comes from the tag text: the part before "||".
            Assert.Equal("TextField3", Read(doc, Control(doc, "Galtenia_TextField3||Name"), out type, out isStart, out isAdvanced));
            Assert.Equal(GalteniaFieldType.TextField, type);
            // A Galtenia tag with no node and no recognised form gives an empty string.
            Assert.Equal("", Read(doc, Control(doc, Tag()), out type, out isStart, out isAdvanced));

            string op;
            // The advanced node returns the number and operator as they were stored, 3 and ">".
            Assert.Equal(3, TBGlobal.GetAdvancedNumberValue(advanced, doc, out op));
            Assert.Equal(">", op);
            bool isNot;
            Assert.Equal(new[] { "Red" }, TBGlobal.GetMultiChoiceDependentOptions(negated, doc, out isNot));
            Assert.True(isNot);
            Assert.Equal(new[] { "Red", "Blue" }, TBGlobal.GetMultiChoiceDependentOptions(multiple, doc, out isNot));
            Assert.False(isNot);
        }

        [Fact]
        public void GetFieldDatabaseValueReadsEachNodesOwnAttributeAndMapsARepeaterEndToItsStart()
        {
            Word.Document doc = NewDocument();
            string choice = Tag(), list = Tag(), number = Tag(), count = Tag();
            // The repeater node is keyed by its start tag, so the end control below has to be
            // mapped to "Galtenia_Items|1_RStart" to find it.
            TBGlobal.AddRepeatingFieldCustomXML(doc, false, "Galtenia_Items|1_RStart", ", ", " and ", ".", false, "S1");
            TBGlobal.AddChoiceDependentCustomXML(doc, choice, "S1", "Colour", new List<string> { "Red" }, false, false);
            TBGlobal.AddChoiceListCustomXML(doc, list, "Pets", "S1", ", ", " and ", ".", true);
            TBGlobal.AddNumberCustomXML(doc, "", number, "", "Amount");
            TBGlobal.AddCountDependentCustomXml(doc, count, "S1", "Children", "none", "one", "many");

            Assert.Equal("Items", TBGlobal.GetFieldDatabaseValue(Control(doc, "Galtenia_Items|1_REnd"), doc, null));
            // A start tag with no node gives null here, whereas GetDatabaseValue gave "" for a tag
            // without a node.
            Assert.Null(TBGlobal.GetFieldDatabaseValue(Control(doc, "Galtenia_Other|1_RStart"), doc, null));
            Assert.Equal("Colour", TBGlobal.GetFieldDatabaseValue(Control(doc, choice), doc, null));
            Assert.Equal("Pets", TBGlobal.GetFieldDatabaseValue(Control(doc, list), doc, null));
            Assert.Equal("Amount", TBGlobal.GetFieldDatabaseValue(Control(doc, number), doc, null));
            Assert.Equal("Children", TBGlobal.GetFieldDatabaseValue(Control(doc, count), doc, null));
            Assert.Equal("TextField3", TBGlobal.GetFieldDatabaseValue(Control(doc, "Galtenia_TextField3||Name"), doc, null));
            // A blank format or section is left out rather than written empty.
            CustomXMLNode numberNode = TBGlobal.GetCustomXmlNodeByID(TBGlobal.GetCustomXmlPart(doc), "NumberField", number);
            // Format and section were passed blank, so only ID and DatabaseValue appear, in that
            // order.
            Assert.Equal(new[] { "ID", "DatabaseValue" }, numberNode.Attributes.Cast<CustomXMLNode>().Select(a => a.BaseName));
        }

        [Fact]
        public void GetControlTypeTakesTheFirstNodeKindThatHoldsTheTag()
        {
            Word.Document doc = NewDocument();
            string choice = Tag(), countAndList = Tag(), list = Tag(), simple = Tag();
            TBGlobal.AddChoiceDependentCustomXML(doc, choice, "S1", "Colour", new List<string> { "Red" }, false, false);
            TBGlobal.AddCountDependentCustomXml(doc, countAndList, "S1", "Children", "none", "one", "many");
            // countAndList is written both as a count node and as a list node, so the next checks
            // show which kind wins.
            TBGlobal.AddChoiceListCustomXML(doc, countAndList, "Pets", "S1", ", ", " and ", ".", false);
            TBGlobal.AddChoiceListCustomXML(doc, list, "Pets", "S1", ", ", " and ", ".", false);
            TBGlobal.AddSimpleChoiceDependentCustomXML(doc, simple, "S1", "Size", new Dictionary<string, string>());

            Assert.Equal(FieldType.ChoiceDependentField, TorteDex.GalteniaExtensions.GetControlType(Control(doc, choice), doc));
            // The count kind wins over the list kind for a tag held by both, giving
            // NumberDependentText.
            Assert.Equal(FieldType.NumberDependentText, TorteDex.GalteniaExtensions.GetControlType(Control(doc, countAndList), doc));
            Assert.Equal(FieldType.ChoiceList, TorteDex.GalteniaExtensions.GetControlType(Control(doc, list), doc));
            Assert.Equal(FieldType.ChoiceDependentSimple, TorteDex.GalteniaExtensions.GetControlType(Control(doc, simple), doc));
            Assert.Equal(FieldType.SimpleField, TorteDex.GalteniaExtensions.GetControlType(Control(doc, Tag()), doc));
            // A Galtenia tag with no node is a SimpleField, and the prefix matches in lower case
            // too.
            Assert.Equal(FieldType.SimpleField, TorteDex.GalteniaExtensions.GetControlType(Control(doc, "galtenia_TextField3"), doc));
            // The "_REnd" suffix alone makes a repeater section, with no Galtenia prefix.
            Assert.Equal(FieldType.RepeaterSection, TorteDex.GalteniaExtensions.GetControlType(Control(doc, "Items|1_REnd"), doc));
            // A tag with neither the prefix nor a repeater suffix gives None.
            Assert.Equal(FieldType.None, TorteDex.GalteniaExtensions.GetControlType(Control(doc, "7"), doc));
        }

        [Fact]
        public void UpdatesRewriteOnlyTheNodeWithTheTag()
        {
            Word.Document doc = NewDocument();
            // The ns1 mapping is added once, and every Update call and lookup below goes through
            // this part.
            CustomXMLPart part = MapNs1(doc);
            string count = Tag(), other = Tag(), choice = Tag(), simple = Tag(), advanced = Tag();

            TBGlobal.AddCountDependentCustomXml(doc, count, "S1", "Children", "none", "one", "many");
            TBGlobal.AddCountDependentCustomXml(doc, other, "S1", "Cars", "no car", "a car", "cars");
            // Only this tag's three texts are rewritten; the Cars node keeps its own.
            TBGlobal.UpdateCountDependentCustomXml(doc, count, "no children", "a child", "children");
            CustomXMLNode settings = TBGlobal.GetCustomXmlNodeByID(part, "CountDependent", count).SelectSingleNode("./Settings");
            // The Settings attributes hold the zero, one and many texts in that order.
            Assert.Equal(new[] { "no children", "a child", "children" }, settings.Attributes.Cast<CustomXMLNode>().Select(a => a.NodeValue));
            Assert.Equal("no car", Attr(TBGlobal.GetCustomXmlNodeByID(part, "CountDependent", other).SelectSingleNode("./Settings"), "ZeroText"));

            // The values are replaced; IsNOT is changed in place, IgnoreChoiceList added when it was missing.
            TBGlobal.AddChoiceDependentCustomXML(doc, choice, "S1", "Colour", new List<string> { "Red" }, true, false);
            // The flags are the reverse of the Add call: IsNOT goes from true to false, and
            // IgnoreChoiceList is added as True.
            TBGlobal.UpdateChoiceDependentCustomXml(doc, "Colour", new List<string> { "Blue", "Green" }, false, choice, true);
            bool isNot;
            Assert.Equal(new[] { "Blue", "Green" }, TBGlobal.GetMultiChoiceDependentOptions(choice, doc, out isNot));
            Assert.False(isNot);
            CustomXMLNode choiceNode = TBGlobal.GetCustomXmlNodeByID(part, "ChoiceDependent", choice);
            // The old values are replaced, not added to, so one Values node remains.
            Assert.Single(choiceNode.SelectNodes("./Values").Cast<CustomXMLNode>());
            Assert.Single(choiceNode.Attributes.Cast<CustomXMLNode>(), a => a.BaseName == "IsNOT");
            Assert.Equal("True", Attr(choiceNode, "IgnoreChoiceList"));

            TBGlobal.AddSimpleChoiceDependentCustomXML(doc, simple, "S1", "Size", new Dictionary<string, string> { { "L", "large" } });
            // The new dictionary replaces the old mappings entirely, so "L" is gone.
            TBGlobal.UpdateSimpleChoiceXml(doc, simple, new Dictionary<string, string> { { "S", "small" } });
            CustomXMLNode mappings = TBGlobal.GetCustomXmlNodeByID(part, "ChoiceDependentSimple", simple).SelectSingleNode("./Mappings");
            // Dropping the empty xmlns="" declarations leaves only the element names and values to
            // compare.
            Assert.Equal("<Mappings><Mapping Value=\"S\" Text=\"small\" /></Mappings>", mappings.XML.Replace(" xmlns=\"\"", ""));

            TBGlobal.AddRepeatingFieldCustomXML(doc, false, "Galtenia_Items|1_RStart", ", ", " and ", ".", false, "S1");
            TBGlobal.UpdateRepeatingFieldCustomXML(doc, "; ", " or ", "!", true, true, "Galtenia_Items|1_RStart");
            CustomXMLNode repeater = TBGlobal.GetCustomXmlNodeByID(part, "Repeater", "Galtenia_Items|1_RStart");
            // The update writes the separators, the final text and both flags as child elements in
            // this order.
            Assert.Equal("<Root><Separator>; </Separator><LastSeparator> or </LastSeparator><AfterFinal>!</AfterFinal><LineBreak>True</LineBreak><AddSeparatorTags>True</AddSeparatorTags></Root>",
                string.Concat(repeater.ChildNodes.Cast<CustomXMLNode>().Select(n => n.XML)).Replace(" xmlns=\"\"", ""));

            TBGlobal.AddAdvancedCountDependentCustomXml(doc, advanced, "S1", "Cars", new CountDependentSetting { Number = 3, Operator = ">" });
            // A parity is passed as well, but only the number and the operator are read back.
            TBGlobal.UpdateAdvancedCountDependentCustomXml(doc, advanced, new CountDependentSetting { Number = 5, Operator = "<=", Parity = new CountDependentParity { IsEven = true } });
            string op;
            Assert.Equal(5, TBGlobal.GetAdvancedNumberValue(advanced, doc, out op));
            Assert.Equal("<=", op);
        }

        [Fact]
        public void TryDeleteCustomXmlRemovesTheNodeOfAGalteniaTagOnly()
        {
            Word.Document doc = NewDocument();
            CustomXMLPart part = TBGlobal.GetCustomXmlPart(doc);
            string gone = Tag(), kept = Tag();
            TBGlobal.AddCountDependentCustomXml(doc, gone, "S1", "Children", "none", "one", "many");
            TBGlobal.AddCountDependentCustomXml(doc, kept, "S1", "Cars", "none", "one", "many");
            TBGlobal.AddCountDependentCustomXml(doc, "7", "S1", "Pets", "none", "one", "many");

            // The non-Galtenia tag "7" is passed too, and its node is left alone.
            TBGlobal.TryDeleteCustomXML(gone, doc);
            TBGlobal.TryDeleteCustomXML("7", doc);
            Assert.Null(TBGlobal.GetCustomXmlNodeByID(part, "CountDependent", gone));
            Assert.NotNull(TBGlobal.GetCustomXmlNodeByID(part, "CountDependent", kept));
            // The node for "7" survives even though it exists, so deletion turns on the tag's
            // prefix, not on finding the node.
            Assert.NotNull(TBGlobal.GetCustomXmlNodeByID(part, "CountDependent", "7"));
        }

        [Fact]
        public void FieldTextsAreCleanedAndTrimmedForLabels()
        {
            // The surrounding spaces, the "«MERGEFIELD " opener and the " ENDMERGEFIELD»" closer
            // are stripped, leaving the bare field code.
            Assert.Equal("Name ::P;££QFieldText@@##%!!%", TBGlobal.RemoveExtraCode(" «MERGEFIELD Name ::P;££QFieldText@@##%!!% ENDMERGEFIELD» "));
            Assert.Equal(new string('a', 25), TBGlobal.TrimTagLabelText(new string('a', 25)));
            // 25 characters is the longest label kept as it is; at 26 the label is cut to 25
            // characters plus "...".
            Assert.Equal(new string('a', 25) + "...", TBGlobal.TrimTagLabelText(new string('a', 26)));
        }
    }

    /// <summary>frmValidate's compare: the clause texts split into words, diffed, and each span's words shown in order.</summary>
    public class TorteDexDiffTests
    {
        /// <summary>
        /// "The" against "the" gives a Replace, so words are compared with case.
        /// </summary>
        [Theory]
        [InlineData("the cat sat", "the cat sat", "NoChange 0 0 3")]
        [InlineData("the cat sat", "the dog sat", "NoChange 0 0 1|Replace 1 1 1|NoChange 2 2 1")]
        [InlineData("a b c d", "a c d", "NoChange 0 0 1|DeleteSource 1 -1 1|NoChange 2 1 2")]
        [InlineData("a c", "a b c", "NoChange 0 0 1|AddDestination -1 1 1|NoChange 1 2 1")]
        [InlineData("a b c", "a x y z c", "NoChange 0 0 1|Replace 1 1 1|AddDestination -1 2 2|NoChange 2 4 1")]
        [InlineData("The cat", "the cat", "Replace 0 0 1|NoChange 1 1 1")]
        public void SpansCoverBothTextsInOrder(string source, string destination, string expected)
        {
            // Each text becomes a list with one entry per word, so every index below counts words.
            var src = new DiffList_TextFile(source);
            var dst = new DiffList_TextFile(destination);
            var engine = new DiffEngine();
            engine.ProcessDiff(src, dst, DiffEngineLevel.Medium);
            List<DiffResultSpan> spans = engine.DiffReport().Cast<DiffResultSpan>().ToList();

            // A span prints as status, source index, destination index and length, with -1 for the
            // side it lacks. For "a b c" against "a x y z c", "b" pairs with "x" as a one-word
            // Replace, "y z" form a two-word AddDestination, and "c" matches at source 2 and
            // destination 4.
            Assert.Equal(expected, string.Join("|", spans.Select(s => string.Format("{0} {1} {2} {3}", s.Status, s.SourceIndex, s.DestIndex, s.Length))));

            // As frmValidate.Results walks them: the left box gets the source words, the right box the destination's.
            var left = new List<string>();
            var right = new List<string>();
            foreach (DiffResultSpan span in spans)
                for (int i = 0; i < span.Length; i++)
                {
                    // Replace and NoChange spans take Length words from both sides, so a Replace
                    // covers the same number of words in each text.
                    if (span.Status != DiffResultSpanStatus.AddDestination) left.Add(((TextLine)src.GetByIndex(span.SourceIndex + i)).Line);
                    if (span.Status != DiffResultSpanStatus.DeleteSource) right.Add(((TextLine)dst.GetByIndex(span.DestIndex + i)).Line);
                }
            // Joining with single spaces gives back each text only if the spans cover every word
            // once and in order.
            Assert.Equal(source, string.Join(" ", left));
            Assert.Equal(destination, string.Join(" ", right));
        }
    }
}
