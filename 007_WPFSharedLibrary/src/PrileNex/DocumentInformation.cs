using System;
using System.Collections.Generic;

namespace PrileNex
{
    /// <summary>
    /// A document as the controls show it. SydeNia's ConversionClass fills it from the web
    /// service's SupportingDocumentInformation and converts it back.
    /// </summary>
    public class DocumentInformation
    {
        /// <summary>
        /// The document's EWS ID on the server.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Name with extension, e.g. "Terms.docx".
        /// </summary>
        public string FileName { get; set; }
        public string ShownText { get; set; }
        public string HealthWarning { get; set; }
        public DateTime LastEditDate { get; set; }
        public string Description { get; set; }
        public int ClaimID { get; set; }
        /// <summary>
        /// Null or empty for a plain file; set when the document is completed through a
        /// questionnaire.
        /// </summary>
        public string QuestionnaireURL { get; set; }

        /// <summary>
        /// Lists bind rows with {Binding}, so the row text is the shown text.
        /// </summary>
        public override string ToString()
        {
            return ShownText;
        }
    }

    /// <summary>
    /// Two entries are the same document when their IDs match, whatever their other values.
    /// </summary>
    public class DocumentInformationComparer : IEqualityComparer<DocumentInformation>
    {
        public bool Equals(DocumentInformation x, DocumentInformation y)
        {
            if (x == null || y == null)
                return x == null && y == null;
            return x.ID == y.ID;
        }

        public int GetHashCode(DocumentInformation obj)
        {
            return obj == null ? 0 : obj.ID.GetHashCode();
        }
    }
}
