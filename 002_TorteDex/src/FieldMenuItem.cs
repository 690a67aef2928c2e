/*
 * A Windows Forms menu item that carries field details, such as type, party, Word colour, insert
 * tag, label, parent section and choices, alongside its command name and argument.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using TorteDex;

public class FieldMenuItem : MenuItem
{
    public string CommandArgument;
    public string CommandName;
    public string Party;
    public WdColor FieldColour;
    public string InsertTag;
    public string ParentSectionGUID;
    public FieldType Type;
    public string FieldLabelText;
    public bool IsMultipleChoice = false;
    public Dictionary<string, string> Choices = new Dictionary<string, string>();
}
