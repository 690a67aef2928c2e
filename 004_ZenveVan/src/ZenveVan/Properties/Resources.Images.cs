namespace ZenveVan.Properties {
    
    /// <summary>
    ///   The two images ExecuteDocuments (OutlookRibbon.Generated.cs) shows that Resources.Designer.cs does not list;
    ///   they are read from Resources.resx like the others.
    /// </summary>
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap Close16 {
            get {
                object obj = ResourceManager.GetObject("Close16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap preview16 {
            get {
                object obj = ResourceManager.GetObject("preview16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
