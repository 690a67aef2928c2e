namespace PrileNex
{
    /// <summary>
    /// A folder, company domain or email address in a filing taxonomy, mirroring the web
    /// service's TaxonomyEntry (SydeNia's ConversionClass maps the two).
    /// </summary>
    public class TaxonomyEntry
    {
        public int ID { get; set; }
        public string ShownText { get; set; }
        /// <summary>
        /// A leading '@' marks a company domain, any other '@' an email address; no '@' is a
        /// folder matched by ID.
        /// </summary>
        public string StoredValue { get; set; }
        /// <summary>
        /// Null when the entry has no children loaded.
        /// </summary>
        public TaxonomyEntry[] childNodes { get; set; }
        public string RepeaterPath { get; set; }
        public int ParentEntryID { get; set; }
        public string FieldName { get; set; }
        public FormFieldsKeyValuePairs[] PrimaryKVPS { get; set; }

        /// <summary>
        /// A database field and its value; the lower-case name matches the web service type.
        /// </summary>
        public class FormFieldsKeyValuePairs
        {
            public string value { get; set; }
            public string DatabaseField { get; set; }
        }

        /// <summary>
        /// The explorer and filings tree bind rows with {Binding}, so the row text is the shown
        /// text.
        /// </summary>
        public override string ToString()
        {
            return ShownText;
        }
    }
}
