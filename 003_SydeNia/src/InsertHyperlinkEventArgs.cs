/*
 * Event data pairing a URL with hyperlink text, both held in public mutable fields.
 */
using System;

namespace SydeNia
{
    public class InsertHyperlinkEventArgs : EventArgs
    {
        public string URL;
        public string HyperlinkText;

        public InsertHyperlinkEventArgs(string url, string hyperlinkText)
        {
            URL = url;
            HyperlinkText = hyperlinkText;
        }
    }
}
