/*
 * Adds a ComboBox extension that selects the item whose string key matches an integer key; any
 * exception during the search is swallowed silently.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteDex
{
    public static class Extensions
    {
        public static void SelectItemByKey(this ComboBox cbx, int Key)
        {
            try
            {
                for (int i = 0; i < cbx.Items.Count; i++)
                {
                    // Compares against Key.ToString(), so 7 matches "7"; the first match wins, and
                    // no match leaves the selection unchanged.
                    if (((KeyValuePair<string, string>)cbx.Items[i]).Key == Key.ToString())
                    {
                        cbx.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch
            {

            }

        }
    }
}
