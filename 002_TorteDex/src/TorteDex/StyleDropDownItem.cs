/*
 * Wraps a Word style so that a drop-down list shows it by its local name.
 */
using Microsoft.Office.Interop.Word;

namespace TorteDex
{
    public class StyleDropDownItem
    {
        public Style Style;
        public StyleDropDownItem(Style style)
        {
            Style = style;
        }

        public override string ToString()
        {
            return Style.NameLocal;
        }
    }
}
