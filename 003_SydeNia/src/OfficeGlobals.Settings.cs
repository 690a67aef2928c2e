using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// The text of the first element named Key in a data room's office integration XML, or
        /// DefaultValue when there is none (or Key is not a valid element name).
        /// </summary>
        public string GetXmlSetting(XmlDocument xml, string Key, string DefaultValue)
        {
            try
            {
                XmlNode node = xml?.SelectSingleNode("//" + Key);
                if (node != null) return node.InnerText;
            }
            catch (Exception ex)
            {
                Logger("GetXmlSetting " + Key + " : " + ex.Message, ex.StackTrace, "OfficeGlobals.GetXmlSetting", false, false, false, ErrorType.MinorError);
            }
            return DefaultValue;
        }

        /// <summary>
        /// A label from the DisplayValues section of the integration XML; a missing or empty one
        /// keeps DefaultValue, so the built-in text stays.
        /// </summary>
        public string TryGetDisplayValue(XmlDocument xml, string Key, string DefaultValue)
        {
            try
            {
                XmlNode node = xml?.SelectSingleNode("//DisplayValues/" + Key);
                if (node != null && !string.IsNullOrWhiteSpace(node.InnerText)) return node.InnerText;
            }
            catch (Exception ex)
            {
                Logger("TryGetDisplayValue " + Key + " : " + ex.Message, ex.StackTrace, "OfficeGlobals.TryGetDisplayValue", false, false, false, ErrorType.MinorError);
            }
            return DefaultValue;
        }

        /// <summary>
        /// The office integration XML of a data room. Missing or unreadable XML gives an empty
        /// document, so every setting read from it falls back to its default.
        /// </summary>
        public XmlDocument ExtractIntegrationXML(DataRoomInformation2 dataRoom)
        {
            return LoadIntegrationXML(dataRoom?.OfficeIntegrationXML);
        }

        public XmlDocument ExtractIntegrationXML(DataRoomInformation dataRoom)
        {
            return LoadIntegrationXML(dataRoom?.OfficeIntegrationXML);
        }

        /// <summary>
        /// The data room is looked up by its ID in the loaded DataRoomList.
        /// </summary>
        public XmlDocument ExtractIntegrationXML(int ApplicationID)
        {
            DataRoomInformation2 dataRoom = null;
            if (DataRoomList is IEnumerable<DataRoomInformation2> rooms)
            {
                dataRoom = rooms.FirstOrDefault(x => x.DataID == ApplicationID);
            }
            return ExtractIntegrationXML(dataRoom);
        }

        private XmlDocument LoadIntegrationXML(string integrationXML)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                if (!string.IsNullOrWhiteSpace(integrationXML))
                {
                    xml.LoadXml(integrationXML);
                    return xml;
                }
            }
            catch (Exception ex)
            {
                Logger("ExtractIntegrationXML : " + ex.Message, ex.StackTrace, "OfficeGlobals.ExtractIntegrationXML", false, false, false, ErrorType.MinorError);
            }
            xml.LoadXml("<?xml version=\"1.0\" ?><DisplayValues></DisplayValues>");
            return xml;
        }

        /// <summary>
        /// The taxonomy settings of a submission, each from its own element of the integration XML
        /// (missing ones are 0, false or empty).
        /// </summary>
        public void ExtractTaxonomySettings(XmlDocument xml, out int TaxonomyID, out int CurrentTaxonomyEntry, out int EmailTaxonomyEntry, out bool HasEmailTaxonomyField, out string EmailField, out bool OnlyShowMatterOnEmail, out bool OnlyShowRepeaterOnEmail)
        {
            TaxonomyID = GetXmlSetting(xml, "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);
            CurrentTaxonomyEntry = GetXmlSetting(xml, "CurrentTaxonomyEntry", "0").ToIntOrNullToDefault(0);
            EmailTaxonomyEntry = GetXmlSetting(xml, "EmailTaxonomyEntry", "0").ToIntOrNullToDefault(0);
            HasEmailTaxonomyField = GetXmlSetting(xml, "HasEmailTaxonomyField", "false").ToBooleanOrNullToDefault(false);
            EmailField = GetXmlSetting(xml, "EmailField", "").ToStringOrNullToDefault("");
            OnlyShowMatterOnEmail = GetXmlSetting(xml, "OnlyShowMatterOnEmail", "false").ToBooleanOrNullToDefault(false);
            OnlyShowRepeaterOnEmail = GetXmlSetting(xml, "OnlyShowRepeaterOnEmail", "false").ToBooleanOrNullToDefault(false);
        }

        /// <summary>
        /// Whether the signed-in user's roles (UserPermissions, from CheckAuthentication) grant
        /// the named permission. Before the roles are known the answer is DefaultValue.
        /// </summary>
        public bool CheckUserPermission(string PermissionName, bool DefaultValue = false)
        {
            if (UserPermissions == null) return DefaultValue;
            return UserPermissions.Any(p => p != null && string.Equals(p.PermissionName, PermissionName, StringComparison.CurrentCultureIgnoreCase));
        }
    }
}
