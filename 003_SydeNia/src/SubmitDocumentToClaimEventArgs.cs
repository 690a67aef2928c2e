/*
 * Event data pairing a data room item's information with a file name, laid out like the save-as
 * arguments but named ItemInfo.
 */
using System;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    public class SubmitDocumentToClaimEventArgs : EventArgs
    {
        public DataRoomItemInformation ItemInfo;
        public string FileName;

        public SubmitDocumentToClaimEventArgs(DataRoomItemInformation itemInfo, string fileName)
        {
            ItemInfo = itemInfo;
            FileName = fileName;
        }
    }
}
