namespace TorteDex {
    
    
    /// <summary>
    /// Summary description for frmValidate
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.WindowsDesigner.DocumentDesigner", "10.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1601:PartialElementsMustBeDocumented", Justification="This is a form")]
    partial class frmValidate {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidate));
            this.btnClose = new System.Windows.Forms.Button();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.validationList1 = new PrileNex.ValidationList();
            this.lblResults = new System.Windows.Forms.Label();
            this.cbEnabledAutoValidation = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(462, 136);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost1.Location = new System.Drawing.Point(12, 28);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(525, 102);
            this.elementHost1.TabIndex = 2;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.validationList1;
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResults.Location = new System.Drawing.Point(18, 10);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(143, 13);
            this.lblResults.TabIndex = 3;
            this.lblResults.Text = "20 items require validation";
            // 
            // cbEnabledAutoValidation
            // 
            this.cbEnabledAutoValidation.AutoSize = true;
            this.cbEnabledAutoValidation.Location = new System.Drawing.Point(12, 140);
            this.cbEnabledAutoValidation.Name = "cbEnabledAutoValidation";
            this.cbEnabledAutoValidation.Size = new System.Drawing.Size(133, 17);
            this.cbEnabledAutoValidation.TabIndex = 4;
            this.cbEnabledAutoValidation.Text = "Enable Auto Validation";
            this.cbEnabledAutoValidation.UseVisualStyleBackColor = true;
            this.cbEnabledAutoValidation.CheckedChanged += new System.EventHandler(this.cbEnabledAutoValidation_CheckedChanged);
            // 
            // frmValidate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(549, 171);
            this.Controls.Add(this.cbEnabledAutoValidation);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.elementHost1);
            this.Controls.Add(this.btnClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmValidate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Validate Clauses";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmValidate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private PrileNex.ValidationList validationList1;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.CheckBox cbEnabledAutoValidation;
    }
}
