/*
 * Maps taxonomy entries, their key-value pairs and supporting-document records between the
 * GalteniaCTXDataService types and the PrileNex types, in both directions. Each direction copies
 * fields one to one. Taxonomy trees are converted recursively through childNodes, and key-value
 * arrays go through array converters that keep null as null. Document conversions pass names
 * through OfficeGlobals.RemoveIllegalFileChars and split or rejoin name and extension, so
 * converting there and back can change the stored name.
 */
using PrileNex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SydeNia
{
    public static class ConversionClass
    {
        /// <summary>
        /// Each entry goes through ConvertTaxonomyEntry, so every entry's whole subtree is
        /// converted before the list is returned.
        /// </summary>
        public static List<TaxonomyEntry> ConvertTaxonomyEntries(IEnumerable<GalteniaCTXDataService.TaxonomyEntry> entries)
        {
            return entries.Select(x => ConvertTaxonomyEntry(x)).ToList();
        }

        public static GalteniaCTXDataService.FormFieldsKeyValuePairs ConvertToSingleKVP(PrileNex.TaxonomyEntry.FormFieldsKeyValuePairs kvp)
        {
            return new GalteniaCTXDataService.FormFieldsKeyValuePairs()
            {
                value = kvp.value,
                DatabaseField = kvp.DatabaseField
            };
        }

        /// <summary>
        /// A null array stays null and an empty one gives a new empty array, so callers can still
        /// tell "no pairs" from "absent"; otherwise each pair is copied by ConvertToSingleKVP.
        /// </summary>
        public static GalteniaCTXDataService.FormFieldsKeyValuePairs[] ConvertToKVPS(PrileNex.TaxonomyEntry.FormFieldsKeyValuePairs[] kvps)
        {
            if (kvps == null)
                return null;
            else if (kvps.Length == 0)
                return new GalteniaCTXDataService.FormFieldsKeyValuePairs[] { };

            return kvps.Select(x => ConvertToSingleKVP(x)).ToArray();
        }

        public static PrileNex.TaxonomyEntry.FormFieldsKeyValuePairs ConvertToSingleWPFKVP(GalteniaCTXDataService.FormFieldsKeyValuePairs kvp)
        {
            return new PrileNex.TaxonomyEntry.FormFieldsKeyValuePairs()
            {
                value = kvp.value,
                DatabaseField = kvp.DatabaseField
            };
        }

        /// <summary>
        /// Mirror of ConvertToKVPS in the PrileNex direction, with the same null and empty
        /// handling.
        /// </summary>
        public static PrileNex.TaxonomyEntry.FormFieldsKeyValuePairs[] ConvertToWPFKVPS(GalteniaCTXDataService.FormFieldsKeyValuePairs[] kvps)
        {
            if (kvps == null)
                return null;
            else if (kvps.Length == 0)
                return new PrileNex.TaxonomyEntry.FormFieldsKeyValuePairs[] { };

            return kvps.Select(x => ConvertToSingleWPFKVP(x)).ToArray();
        }

        /// <summary>
        /// Recurses depth-first through childNodes; a null childNodes stays null rather than
        /// becoming an empty array, and PrimaryKVPS keeps null through ConvertToWPFKVPS.
        /// </summary>
        public static TaxonomyEntry ConvertTaxonomyEntry(GalteniaCTXDataService.TaxonomyEntry orig)
        {
            return new TaxonomyEntry()
            {
                ID = orig.ID,
                ShownText = orig.ShownText,
                StoredValue = orig.StoredValue,
                childNodes = orig.childNodes != null ? orig.childNodes.Select(x => ConvertTaxonomyEntry(x)).ToArray() : null,

                RepeaterPath = orig.RepeaterPath,
                ParentEntryID = orig.ParentEntryID,
                FieldName = orig.FieldName,
                PrimaryKVPS = ConvertToWPFKVPS(orig.PrimaryKVPS),
            };
        }

        /// <summary>
        /// Reverse of ConvertTaxonomyEntry; children go through ConvertToWebTaxonomyEntries, which
        /// calls back here, so the tree is walked recursively and a null childNodes stays null.
        /// </summary>
        public static GalteniaCTXDataService.TaxonomyEntry ConvertToWebTaxonomyEntry(TaxonomyEntry orig)
        {
            return new GalteniaCTXDataService.TaxonomyEntry()
            {
                ID = orig.ID,
                ShownText = orig.ShownText,
                StoredValue = orig.StoredValue,
                childNodes = orig.childNodes != null ? ConvertToWebTaxonomyEntries(orig.childNodes).ToArray() : null,

                RepeaterPath = orig.RepeaterPath,
                ParentEntryID = orig.ParentEntryID,
                FieldName = orig.FieldName,
                PrimaryKVPS = ConvertToKVPS(orig.PrimaryKVPS),
            };
        }

        public static List<GalteniaCTXDataService.TaxonomyEntry> ConvertToWebTaxonomyEntries(IEnumerable<TaxonomyEntry> entries)
        {
            return entries.Select(x => ConvertToWebTaxonomyEntry(x)).ToList();
        }

        /// <summary>
        /// Count() walks the sequence once before Select walks it again; an empty input gets a new
        /// empty list, the same result Select would give.
        /// </summary>
        public static List<DocumentInformation> ConvertSupportingDocuments(IEnumerable<GalteniaCTXDataService.SupportingDocumentInformation> docSuggestions)
        {
            if (docSuggestions.Count() > 0)
            {
                return docSuggestions.Select(x => ConvertSupportingDocument(x)).ToList();
            }
            else
            {
                return new List<DocumentInformation>();
            }
        }

        public static DocumentInformation ConvertSupportingDocument(GalteniaCTXDataService.SupportingDocumentInformation doc)
        {
            return new DocumentInformation()
            {
                ID = doc.DocumentID,
                FileName = OfficeGlobals.RemoveIllegalFileChars(doc.DocumentName + doc.Extension),
                ShownText = Path.GetFileNameWithoutExtension(OfficeGlobals.RemoveIllegalFileChars(doc.DocumentName)),
                HealthWarning = doc.HealthWarning,
                LastEditDate = doc.LastEditDate,
                Description = doc.Description,
                ClaimID = doc.ClaimID,
                QuestionnaireURL = doc.QuestionnaireURL,
            };
        }

        public static List<GalteniaCTXDataService.SupportingDocumentInformation> ConvertDocumentInformationList(IEnumerable<DocumentInformation> docSuggestions)
        {
            return docSuggestions.Select(x => ConvertDocumentInformation(x)).ToList();
        }

        /// <summary>
        /// DocumentName is rebuilt from ShownText, not FileName, while Extension is taken from
        /// FileName's last dot onward; a FileName without a dot gives an empty extension.
        /// </summary>
        public static GalteniaCTXDataService.SupportingDocumentInformation ConvertDocumentInformation(this DocumentInformation doc)
        {
            return new GalteniaCTXDataService.SupportingDocumentInformation()
            {
                DocumentID = doc.ID,
                DocumentName = OfficeGlobals.RemoveIllegalFileChars(doc.ShownText),
                Extension = OfficeGlobals.RemoveIllegalFileChars(Path.GetExtension(doc.FileName)),
                HealthWarning = doc.HealthWarning,
                LastEditDate = doc.LastEditDate,
                Description = doc.Description,
                ClaimID = doc.ClaimID,
                QuestionnaireURL = doc.QuestionnaireURL,
            };
        }
        
    }
}
