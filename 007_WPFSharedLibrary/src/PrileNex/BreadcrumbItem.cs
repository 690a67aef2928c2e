namespace PrileNex
{
    /// <summary>
    /// One crumb of the Browser path. Data is the TaxonomyEntry the crumb stands for, or null for
    /// the root crumb.
    /// </summary>
    public class BreadcrumbItem
    {
        public object Data { get; set; }
    }
}
