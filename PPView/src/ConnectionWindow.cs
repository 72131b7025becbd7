/*
 * Collects a host name, a user name and a masked password; after the window closes, callers read
 * the three getters and check m_bContinue. Only Connect, or Enter, sets m_bContinue to true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// Asks for the host to connect to and the account to use. m_bContinue is true only when the
    /// user pressed Connect.
    /// </summary>
    public class ConnectionWindow : Form
    {
        /// <summary>
        /// Stays false when the window is closed from the title bar, since no handler runs then.
        /// </summary>
        public bool m_bContinue = false;

        private Label HostLabel;
        private Label UserNameLabel;
        private Label PasswordLabel;
        private TextBox HostTextBox;
        private TextBox UserNameTextBox;
        private TextBox PasswordTextBox;
        private Button ConnectButton;
        private Button CancelButton1;

        public ConnectionWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text as typed, untrimmed and possibly empty; nothing here checks it.
        /// </summary>
        public string GetHostName()
        {
            return HostTextBox.Text;
        }

        public string GetUserName()
        {
            return UserNameTextBox.Text;
        }

        public string GetPassword()
        {
            return PasswordTextBox.Text;
        }

        /// <summary>
        /// ConnectButton has no DialogResult, so m_bContinue, not ShowDialog's result, is what
        /// tells Connect from Cancel.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            m_bContinue = true;
            Close();
        }

        private void CancelButton1_Click(object sender, EventArgs e)
        {
            m_bContinue = false;
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.HostLabel = new System.Windows.Forms.Label();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.HostTextBox = new System.Windows.Forms.TextBox();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.ConnectButton = new System.Windows.Forms.Button();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // HostLabel
            // 
            this.HostLabel.AutoSize = true;
            this.HostLabel.Location = new System.Drawing.Point(12, 15);
            this.HostLabel.Name = "HostLabel";
            this.HostLabel.Text = "Host Name";
            // 
            // HostTextBox
            // 
            this.HostTextBox.Location = new System.Drawing.Point(100, 12);
            this.HostTextBox.Name = "HostTextBox";
            this.HostTextBox.Size = new System.Drawing.Size(180, 20);
            this.HostTextBox.TabIndex = 0;
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.AutoSize = true;
            this.UserNameLabel.Location = new System.Drawing.Point(12, 45);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Text = "User Name";
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new System.Drawing.Point(100, 42);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(180, 20);
            this.UserNameTextBox.TabIndex = 1;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(12, 75);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Text = "Password";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(100, 72);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(180, 20);
            this.PasswordTextBox.TabIndex = 2;
            // 
            // ConnectButton
            // 
            this.ConnectButton.Location = new System.Drawing.Point(124, 110);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.Size = new System.Drawing.Size(75, 23);
            this.ConnectButton.TabIndex = 3;
            this.ConnectButton.Text = "&Connect";
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // CancelButton1
            // 
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(205, 110);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 4;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // ConnectionWindow
            // 
            this.AcceptButton = this.ConnectButton;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(294, 145);
            this.Controls.Add(this.HostLabel);
            this.Controls.Add(this.HostTextBox);
            this.Controls.Add(this.UserNameLabel);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.PasswordTextBox);
            this.Controls.Add(this.ConnectButton);
            this.Controls.Add(this.CancelButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to Server";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
