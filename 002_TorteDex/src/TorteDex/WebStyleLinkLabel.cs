/*
 * Link label that carries command data, insert text and application details for one entry, with a
 * settable tooltip and an ellipsis for text that does not fit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Tools.Word;

namespace TorteDex
{
    public class WebStyleLinkLabel : LinkLabel
    {
        public string CommandName;
        public string CommandArgument;
        public string InsertTag;
        public string FullText;
        public int ApplicationID;
        public string ParentSectionGUID;
        public string ApplicationName;
        public FieldType Type;
        public bool OpenChild;
        public Dictionary<string, string> Choices = new Dictionary<string, string>();

        private string _tooltip;
        public string Tooltip
        {
            get
            {
                return _tooltip;
            }
            set
            {
                // Each set attaches a new ToolTip component to this label and stores the text so
                // that the getter can return it.
                var ToolTip1 = new ToolTip();
                ToolTip1.SetToolTip(this, value);
                _tooltip = value;
            }
        }
        public WebStyleLinkLabel()
        {
            this.Move += On_Move;
            this.AutoEllipsis = true;
        }

        public void On_Move(object sender, EventArgs e)
        {
            
        }
    }
}
