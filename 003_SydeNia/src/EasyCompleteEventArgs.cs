/*
 * Event data carrying one URL string, stored exactly as passed.
 */
using System;

namespace SydeNia
{
    public class EasyCompleteEventArgs : EventArgs
    {
        public string URL;

        public EasyCompleteEventArgs(string url)
        {
            URL = url;
        }
    }
}
