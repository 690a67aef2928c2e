namespace TorteDex.Conversion
{
    using SydeNia.GalteniaCTXDataService;

    /// <summary>
    /// Converts the active document into a template of a data room (the ribbon's convert command): the document is
    /// marked as belonging to the data room (its galteniaCTXApplication property), that room's form is loaded and the
    /// fields pane opens, so the document's fields can be replaced by the room's fields.
    /// </summary>
    public class ContractExpressConverter
    {
        public void RunConversion(int ApplicationID, DataRoomInformation2 Application)
        {
            if (Application != null) ApplicationID = Application.DataID;
            if (ApplicationID < 1) return;
            var document = Globals.ThisAddIn.Application.ActiveDocument;
            AppGlobals.officeGlobals.UpdateDocumentCustomProperty(TBGlobal.ApplicationWordPropertyName, ApplicationID.ToString(), document);
            TBGlobal.LoadXML(ApplicationID);
            Globals.ThisAddIn.ShowAddFieldTaskPane(ApplicationID, Globals.Ribbons.wordRibbon, null);
        }
    }
}
