/*
 * Shows a vertically stacked, scrollable list of link labels inside a group box. Each item is
 * placed in an inner auto-scrolling panel at a running vertical offset. itemList tracks the items
 * so that Contains can search them and Clear can remove them and restart stacking from the top.
 * The panel is resized whenever the box's size changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorteDex;

namespace TorteDex
{
    public class ListingGroupBox : GroupBox
    {
        private const int verticalPosStart = 0;
        private const int verticalGap = 7;
        List<WebStyleLinkLabel> itemList;
        /// <summary>
        /// Top position for the next added item; Add advances it and Clear resets it.
        /// </summary>
        int verticalPos = verticalPosStart;
        Panel innerPanel = new Panel();
        public ListingGroupBox()
        {
            itemList = new List<WebStyleLinkLabel>();

            innerPanel = new System.Windows.Forms.Panel();
            innerPanel.AutoScroll = true;
            this.Controls.Add(innerPanel);

            innerPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline);
            innerPanel.Top = 20;
            innerPanel.Left = 10;
            innerPanel.Width = this.Width - 20;
            // Insets the panel 10 pixels on each side and 20 at the top, leaving 20 below; the
            // SizeChanged handler repeats this sizing.
            innerPanel.Height = this.Height - 40;

            this.SizeChanged += ListingGroupBox_SizeChanged;
        }

        void ListingGroupBox_SizeChanged(object sender, EventArgs e)
        {
            innerPanel.AutoScroll = true;
            innerPanel.Width = this.Width - 20;
            innerPanel.Height = this.Height - 40;
        }


        public bool Contains(string Field)
        {
            // A field counts as present if an item's argument equals it exactly, or equals it once
            // both are passed through RemoveVariables.
            string CommandPrefixPart = QuestionnaireFieldCodes.RemoveVariables(Field);

            foreach (WebStyleLinkLabel WSLL in itemList)
            {
                if (WSLL.CommandArgument == Field)
                    return true;
                if (QuestionnaireFieldCodes.RemoveVariables(WSLL.CommandArgument) == CommandPrefixPart)
                    return true;
            }
            return false;
        }

        public void Add(WebStyleLinkLabel newItem, bool addDelete, string DeleteButttonText)
        {
            newItem.Top = verticalPos;
            // With a 13-pixel-high item, the first sits at 0 and the next at 20 (13 plus the
            // 7-pixel gap).
            verticalPos += newItem.Height + verticalGap;

            newItem.Left = 10;

            newItem.AutoSize = true;


            innerPanel.Controls.Add(newItem);

            itemList.Add(newItem);
        }

        public void Clear()
        {
            verticalPos = verticalPosStart;
            foreach (WebStyleLinkLabel item in itemList)
            {
                innerPanel.Controls.Remove(item);
            }
            itemList.Clear();
        }


    }
}
