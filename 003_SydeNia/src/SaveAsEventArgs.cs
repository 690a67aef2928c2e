/*
 * Event data pairing a data room item's information with a file name, both public fields set by
 * the constructor.
 */
using System;
using SydeNia.GalteniaCTXDataService;

namespace SydeNia
{
    public class SaveAsEventArgs : EventArgs
    {
        public DataRoomItemInformation DocInfo;
        public string FileName;

        public SaveAsEventArgs(DataRoomItemInformation docInfo, string fileName)
        {
            DocInfo = docInfo;
            FileName = fileName;
        }
    }
}
