/*
 * Builds a fixed-size About dialog whose title, product and company lines come from HelpStrings.
 * The OK button answers both Enter and Esc with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// The About box: product name, version and company.
    /// </summary>
    public class AboutBox : Form
    {
        private Label ProductNameLabel;
        private Label VersionLabel;
        private Label CompanyLabel;
        private Button OkButton;

        public AboutBox()
        {
            InitializeComponent();
            this.Text = "About " + HelpStrings.ProductName;
            ProductNameLabel.Text = HelpStrings.ProductName;
            // Version.ToString() gives all four parts, for example 1.2.0.0.
            VersionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            CompanyLabel.Text = HelpStrings.CompanyName;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ProductNameLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.CompanyLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProductNameLabel
            // 
            this.ProductNameLabel.AutoSize = true;
            this.ProductNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ProductNameLabel.Location = new System.Drawing.Point(12, 15);
            this.ProductNameLabel.Name = "ProductNameLabel";
            // 
            // VersionLabel
            // 
            this.VersionLabel.AutoSize = true;
            this.VersionLabel.Location = new System.Drawing.Point(12, 40);
            this.VersionLabel.Name = "VersionLabel";
            // 
            // CompanyLabel
            // 
            this.CompanyLabel.AutoSize = true;
            this.CompanyLabel.Location = new System.Drawing.Point(12, 65);
            this.CompanyLabel.Name = "CompanyLabel";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(187, 95);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(274, 130);
            this.Controls.Add(this.ProductNameLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.CompanyLabel);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
