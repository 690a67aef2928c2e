namespace SydeNia
{
    partial class frmDataroomEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataroomEditor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.barZoom = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tcBrowser = new System.Windows.Forms.TabControl();
            this.tabXmlEditor = new System.Windows.Forms.TabPage();
            this.tabEditClaimTabbed = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barZoom)).BeginInit();
            this.panel2.SuspendLayout();
            this.tcBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picProgress);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.barZoom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 595);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1213, 22);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // picProgress
            // 
            this.picProgress.BackColor = System.Drawing.Color.Transparent;
            this.picProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picProgress.Image = global::SydeNia.Properties.Resources.taskprog;
            this.picProgress.InitialImage = null;
            this.picProgress.Location = new System.Drawing.Point(3, 5);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(18, 11);
            this.picProgress.TabIndex = 5;
            this.picProgress.TabStop = false;
            this.picProgress.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(941, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Resize text";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1174, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "100%";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // barZoom
            // 
            this.barZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.barZoom.Location = new System.Drawing.Point(1006, -1);
            this.barZoom.Maximum = 8;
            this.barZoom.Name = "barZoom";
            this.barZoom.Size = new System.Drawing.Size(164, 45);
            this.barZoom.TabIndex = 2;
            this.barZoom.Value = 4;
            this.barZoom.Scroll += new System.EventHandler(this.barZoom_Scroll);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tcBrowser);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1213, 595);
            this.panel2.TabIndex = 2;
            // 
            // tcBrowser
            // 
            this.tcBrowser.Controls.Add(this.tabXmlEditor);
            this.tcBrowser.Controls.Add(this.tabEditClaimTabbed);
            this.tcBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBrowser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcBrowser.Location = new System.Drawing.Point(0, 0);
            this.tcBrowser.Name = "tcBrowser";
            this.tcBrowser.Padding = new System.Drawing.Point(30, 10);
            this.tcBrowser.SelectedIndex = 0;
            this.tcBrowser.Size = new System.Drawing.Size(1213, 595);
            this.tcBrowser.TabIndex = 1;
            this.tcBrowser.SelectedIndexChanged += new System.EventHandler(this.tcBrowser_SelectedIndexChanged);
            this.tcBrowser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tcBrowser_MouseUp);
            // 
            // tabXmlEditor
            // 
            this.tabXmlEditor.Location = new System.Drawing.Point(4, 43);
            this.tabXmlEditor.Name = "tabXmlEditor";
            this.tabXmlEditor.Padding = new System.Windows.Forms.Padding(3);
            this.tabXmlEditor.Size = new System.Drawing.Size(1205, 548);
            this.tabXmlEditor.TabIndex = 0;
            this.tabXmlEditor.Text = "Edit Form";
            this.tabXmlEditor.UseVisualStyleBackColor = true;
            // 
            // tabEditClaimTabbed
            // 
            this.tabEditClaimTabbed.Location = new System.Drawing.Point(4, 43);
            this.tabEditClaimTabbed.Name = "tabEditClaimTabbed";
            this.tabEditClaimTabbed.Padding = new System.Windows.Forms.Padding(3);
            this.tabEditClaimTabbed.Size = new System.Drawing.Size(1205, 548);
            this.tabEditClaimTabbed.TabIndex = 1;
            this.tabEditClaimTabbed.Text = "Preview Form";
            this.tabEditClaimTabbed.UseVisualStyleBackColor = true;
            this.tabEditClaimTabbed.Click += new System.EventHandler(this.tabEditClaimTabbed_Click);
            // 
            // frmDataroomEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 617);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDataroomEditor";
            this.Text = "Automation Window";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataroomEditor_FormClosing);
            this.Load += new System.EventHandler(this.frmDataroomEditor_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barZoom)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tcBrowser.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar barZoom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tcBrowser;
        private System.Windows.Forms.TabPage tabXmlEditor;
        private System.Windows.Forms.TabPage tabEditClaimTabbed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picProgress;
    }
}
