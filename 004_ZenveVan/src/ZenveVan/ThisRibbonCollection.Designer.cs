#pragma warning disable 1591

namespace ZenveVan
{
    partial class ThisRibbonCollection
    {
        internal OutlookRibbon OutlookRibbon
        {
            get { return this.GetRibbon<OutlookRibbon>(); }
        }
    }
}

#pragma warning restore 1591
