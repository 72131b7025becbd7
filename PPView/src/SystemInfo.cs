/*
 * Shows the lines given to AddSystemInfo in a read-only, unwrapped, monospace text box that grows
 * with the window. Close or Esc returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// Shows the system information lines collected with AddSystemInfo, one line each.
    /// </summary>
    public class SystemInfo : Form
    {
        private TextBox SystemInfoTextBox;
        private Button CloseButton;

        public SystemInfo()
        {
            InitializeComponent();
        }

        public void AddSystemInfo(string szInfo)
        {
            // CRLF ends each line, as a multiline TextBox needs.
            SystemInfoTextBox.AppendText(szInfo + "\r\n");
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SystemInfoTextBox = new System.Windows.Forms.TextBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SystemInfoTextBox
            // 
            this.SystemInfoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SystemInfoTextBox.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8.25F);
            this.SystemInfoTextBox.Location = new System.Drawing.Point(12, 12);
            this.SystemInfoTextBox.Multiline = true;
            this.SystemInfoTextBox.Name = "SystemInfoTextBox";
            this.SystemInfoTextBox.ReadOnly = true;
            this.SystemInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SystemInfoTextBox.Size = new System.Drawing.Size(560, 400);
            this.SystemInfoTextBox.TabIndex = 0;
            this.SystemInfoTextBox.WordWrap = false;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseButton.Location = new System.Drawing.Point(497, 420);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 1;
            this.CloseButton.Text = "&Close";
            // 
            // SystemInfo
            // 
            this.AcceptButton = this.CloseButton;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(584, 455);
            this.Controls.Add(this.SystemInfoTextBox);
            this.Controls.Add(this.CloseButton);
            this.Name = "SystemInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
