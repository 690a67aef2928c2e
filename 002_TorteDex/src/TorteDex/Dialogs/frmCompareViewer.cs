/*
 * Builds a two-pane, read-only view. On Load it copies the RTF of two boxes supplied by the caller
 * into its own boxes and scrolls both to line firstDiffLine. The caller must set ParagraphText,
 * ParagraphText2 and firstDiffLine before showing; a box left null leaves its pane empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// Shows a clause as it stands in the document beside the server's latest version, with the differences coloured,
    /// scrolled to the first difference.
    /// </summary>
    public class frmCompareViewer : Form
    {
        private readonly RichTextBox rtbDocument = new RichTextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly RichTextBox rtbLatest = new RichTextBox { ReadOnly = true, Dock = DockStyle.Fill };

        public frmCompareViewer()
        {
            Text = "Compare clause";
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;
            var split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(rtbDocument);
            // Docking lays out the last-added control first, so the label added after the text box
            // takes the top edge and the box fills the rest.
            split.Panel1.Controls.Add(new Label { Text = "In this document", Dock = DockStyle.Top });
            split.Panel2.Controls.Add(rtbLatest);
            split.Panel2.Controls.Add(new Label { Text = "Latest version", Dock = DockStyle.Top });
            Controls.Add(split);
            Load += frmCompareViewer_Load;
        }

        public string CurrentBookmarkName { get; set; }
        /// <summary>The clause in the document.</summary>
        public RichTextBox ParagraphText { get; set; }
        /// <summary>The latest version of the clause.</summary>
        public RichTextBox ParagraphText2 { get; set; }
        public int firstDiffLine { get; set; }

        private void frmCompareViewer_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentBookmarkName)) Text = "Compare clause - " + CurrentBookmarkName;
            if (ParagraphText != null) rtbDocument.Rtf = ParagraphText.Rtf;
            if (ParagraphText2 != null) rtbLatest.Rtf = ParagraphText2.Rtf;
            foreach (var box in new[] { rtbDocument, rtbLatest })
            {
                if (firstDiffLine > 0 && firstDiffLine < box.Lines.Length)
                {
                    box.SelectionStart = box.GetFirstCharIndexFromLine(firstDiffLine);
                    box.ScrollToCaret();
                }
            }
        }
    }
}
