namespace TorteDex.DefinitionForms
{
    /// <summary>
    /// One "Term: Content" paragraph found under the document's Definitions heading, with the name of the bookmark
    /// put on that paragraph (syserodef_N).
    /// </summary>
    public class GalteniaDefinition
    {
        public string Term { get; set; }
        public string Content { get; set; }
        public string BookMarkString { get; set; }
    }
}
