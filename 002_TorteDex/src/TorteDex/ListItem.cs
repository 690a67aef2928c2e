using System;

namespace TorteDex
{
    //Help class to keep key value pairs. Used for comboboxes etc.
    public class ListItem
    {
        /// <summary>
        /// Public fields, not properties, so data binding by member name will not see them.
        /// </summary>
        public string Key;
        public string Value;

        /// <summary>
        /// The combo box shows the key, not the value.
        /// </summary>
        public override string ToString()
        {
            // Generates the text shown in the combo box
            return Key;
        }

        public ListItem(string Key, String Value)
        {
            this.Key = Key;
            this.Value = Value;
        }
    }
}
