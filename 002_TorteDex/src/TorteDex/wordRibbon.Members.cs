namespace TorteDex
{
    using Microsoft.Office.Tools.Ribbon;

    // More members of wordRibbon.
    public partial class wordRibbon : RibbonBase
    {
        /// <summary>
        /// The search gallery's form: opens the search explorer of the chosen data room for this ribbon.
        /// </summary>
        private static void OpenSearchExplorer(wordRibbon Ribbon, dynamic appID, object DataRoomLists)
        {
            OpenSearchExplorer((object)appID, DataRoomLists);
        }
    }
}
