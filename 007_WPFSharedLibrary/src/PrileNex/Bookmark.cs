namespace PrileNex
{
    /// <summary>
    /// One row of the validation list: a clause bookmark in the document and its check result.
    /// </summary>
    public class Bookmark
    {
        public string TextToShow { get; set; }
        /// <summary>
        /// The Word bookmark name; its parts separated by '_' carry the clause id.
        /// </summary>
        public string BookmarkName { get; set; }
        public bool InError { get; set; }

        /// <summary>
        /// The list binds rows with {Binding}, so the row text is TextToShow.
        /// </summary>
        public override string ToString()
        {
            return TextToShow;
        }
    }
}
