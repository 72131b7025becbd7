/*
 * Shows a fixed-size dialog with one combo box and four number boxes, plus a help box whose text
 * follows the focused control. The caller creates the form, fills it through InitializeValues,
 * shows it modally, then reads the edited values back through GetValues. Both methods read and
 * write the controls directly, and the form keeps no other copy of the values. The combo box
 * handlers limit it to its two items and turn the period box on or off as the selection changes.
 * Cancel closes without setting OK, so the caller can tell the outcomes apart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// A modal dialog for the five path-check values. The Change button closes it with
    /// DialogResult.OK, and the current values are then read back through GetValues.
    /// </summary>
    public class TimerCounterWindow : Form
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;

        private SplitContainer splitContainer1;

        private Label ChangeMPIOCtrLabel1;

        private Button ChangeMPIOCtrHelpButton;

        /// <summary>
        /// Its DialogResult of OK closes the modal dialog on its own, so it needs no click handler.
        /// </summary>
        private Button OkButton;

        private NumericUpDown RetryIntervalUpDown;

        private Label label5;

        private NumericUpDown RetryCountUpDown;

        private Label label4;

        private NumericUpDown PDORemovePeriodUpDown;

        private Label label3;

        private NumericUpDown PathVerificationPeriodUpDown;

        private Label label2;

        /// <summary>
        /// Holds the items "0" and "1". GetValues parses its Text, not its SelectedIndex.
        /// </summary>
        private ComboBox PathVerifyEnableComboBox;

        private Label label1;

        private PictureBox pictureBox1;

        private Button CancelButton1;

        private GroupBox HelpGroupBox;

        /// <summary>
        /// Borderless multiline text shown in the top panel of the split container.
        /// </summary>
        private TextBox MPIOCntrDetailsTextBox;

        /// <summary>
        /// Timer_Load and each Enter handler overwrite this text, so it describes whichever control
        /// last took focus.
        /// </summary>
        private TextBox MPIOCntrHelpTextBox;

        /// <summary>
        /// Releases the component container first, then lets the base form free its controls.
        /// </summary>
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.MPIOCntrDetailsTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ChangeMPIOCtrLabel1 = new System.Windows.Forms.Label();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.ChangeMPIOCtrHelpButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.RetryIntervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.RetryCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.PDORemovePeriodUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.PathVerificationPeriodUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.PathVerifyEnableComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.HelpGroupBox = new System.Windows.Forms.GroupBox();
            this.MPIOCntrHelpTextBox = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryIntervalUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PDORemovePeriodUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PathVerificationPeriodUpDown)).BeginInit();
            this.HelpGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.splitContainer1.Panel1.Controls.Add(this.MPIOCntrDetailsTextBox);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.ChangeMPIOCtrLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.CancelButton1);
            this.splitContainer1.Panel2.Controls.Add(this.ChangeMPIOCtrHelpButton);
            this.splitContainer1.Panel2.Controls.Add(this.OkButton);
            this.splitContainer1.Panel2.Controls.Add(this.RetryIntervalUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.RetryCountUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.PDORemovePeriodUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.PathVerificationPeriodUpDown);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.PathVerifyEnableComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.HelpGroupBox);
            this.splitContainer1.Size = new System.Drawing.Size(461, 408);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // MPIOCntrDetailsTextBox
            // 
            this.MPIOCntrDetailsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MPIOCntrDetailsTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.MPIOCntrDetailsTextBox.Location = new System.Drawing.Point(16, 30);
            this.MPIOCntrDetailsTextBox.Multiline = true;
            this.MPIOCntrDetailsTextBox.Name = "MPIOCntrDetailsTextBox";
            this.MPIOCntrDetailsTextBox.Size = new System.Drawing.Size(376, 57);
            this.MPIOCntrDetailsTextBox.TabIndex = 3;
            this.MPIOCntrDetailsTextBox.TabStop = false;
            this.MPIOCntrDetailsTextBox.Text = "Need Text from Alex";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PPView.Properties.Resources.setup;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(398, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 50);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // ChangeMPIOCtrLabel1
            // 
            this.ChangeMPIOCtrLabel1.AutoSize = true;
            this.ChangeMPIOCtrLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChangeMPIOCtrLabel1.Location = new System.Drawing.Point(13, 13);
            this.ChangeMPIOCtrLabel1.Name = "ChangeMPIOCtrLabel1";
            this.ChangeMPIOCtrLabel1.Size = new System.Drawing.Size(139, 13);
            this.ChangeMPIOCtrLabel1.TabIndex = 0;
            this.ChangeMPIOCtrLabel1.Text = "Change MPIO Counters";
            // 
            // CancelButton1
            // 
            this.CancelButton1.Location = new System.Drawing.Point(374, 279);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 24;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = true;
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // ChangeMPIOCtrHelpButton
            // 
            this.ChangeMPIOCtrHelpButton.Location = new System.Drawing.Point(13, 279);
            this.ChangeMPIOCtrHelpButton.Name = "ChangeMPIOCtrHelpButton";
            this.ChangeMPIOCtrHelpButton.Size = new System.Drawing.Size(75, 23);
            this.ChangeMPIOCtrHelpButton.TabIndex = 22;
            this.ChangeMPIOCtrHelpButton.Text = "Help";
            this.ChangeMPIOCtrHelpButton.UseVisualStyleBackColor = true;
            this.ChangeMPIOCtrHelpButton.Click += new System.EventHandler(this.ChangeMPIOCtrHelpButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.AllowDrop = true;
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(290, 279);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 23;
            this.OkButton.Text = "Change";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // RetryIntervalUpDown
            // 
            this.RetryIntervalUpDown.Location = new System.Drawing.Point(136, 125);
            this.RetryIntervalUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.RetryIntervalUpDown.Name = "RetryIntervalUpDown";
            this.RetryIntervalUpDown.Size = new System.Drawing.Size(313, 20);
            this.RetryIntervalUpDown.TabIndex = 21;
            this.RetryIntervalUpDown.Enter += new System.EventHandler(this.RetryIntervalUpDown_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Retry Interval";
            // 
            // RetryCountUpDown
            // 
            this.RetryCountUpDown.Location = new System.Drawing.Point(136, 97);
            this.RetryCountUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.RetryCountUpDown.Name = "RetryCountUpDown";
            this.RetryCountUpDown.Size = new System.Drawing.Size(313, 20);
            this.RetryCountUpDown.TabIndex = 19;
            this.RetryCountUpDown.Enter += new System.EventHandler(this.RetryCountUpDown_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Retry Count";
            // 
            // PDORemovePeriodUpDown
            // 
            this.PDORemovePeriodUpDown.Location = new System.Drawing.Point(136, 69);
            this.PDORemovePeriodUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.PDORemovePeriodUpDown.Name = "PDORemovePeriodUpDown";
            this.PDORemovePeriodUpDown.Size = new System.Drawing.Size(313, 20);
            this.PDORemovePeriodUpDown.TabIndex = 17;
            this.PDORemovePeriodUpDown.Enter += new System.EventHandler(this.PDORemovePeriodUpDown_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "PDO Remove Period";
            // 
            // PathVerificationPeriodUpDown
            // 
            this.PathVerificationPeriodUpDown.Location = new System.Drawing.Point(136, 41);
            this.PathVerificationPeriodUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.PathVerificationPeriodUpDown.Name = "PathVerificationPeriodUpDown";
            this.PathVerificationPeriodUpDown.Size = new System.Drawing.Size(313, 20);
            this.PathVerificationPeriodUpDown.TabIndex = 15;
            this.PathVerificationPeriodUpDown.Enter += new System.EventHandler(this.PathVerificationPerionUpDown_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Path Verification Period";
            // 
            // PathVerifyEnableComboBox
            // 
            this.PathVerifyEnableComboBox.FormattingEnabled = true;
            this.PathVerifyEnableComboBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.PathVerifyEnableComboBox.Items.AddRange(new object[] {
            "0",
            "1"});
            this.PathVerifyEnableComboBox.Location = new System.Drawing.Point(136, 12);
            this.PathVerifyEnableComboBox.Name = "PathVerifyEnableComboBox";
            this.PathVerifyEnableComboBox.Size = new System.Drawing.Size(313, 21);
            this.PathVerifyEnableComboBox.TabIndex = 13;
            this.PathVerifyEnableComboBox.Enter += new System.EventHandler(this.PathVerifyEnableComboBox_Enter);
            this.PathVerifyEnableComboBox.SelectedIndexChanged += new System.EventHandler(this.PathVerifyEnableComboBox_SelectedIndexChanged);
            this.PathVerifyEnableComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PathVerifyEnableComboBox_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Path Verify Enabled";
            // 
            // HelpGroupBox
            // 
            this.HelpGroupBox.Controls.Add(this.MPIOCntrHelpTextBox);
            this.HelpGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpGroupBox.Location = new System.Drawing.Point(12, 173);
            this.HelpGroupBox.Name = "HelpGroupBox";
            this.HelpGroupBox.Size = new System.Drawing.Size(437, 85);
            this.HelpGroupBox.TabIndex = 26;
            this.HelpGroupBox.TabStop = false;
            this.HelpGroupBox.Text = "MPIO Counter Information";
            // 
            // MPIOCntrHelpTextBox
            // 
            this.MPIOCntrHelpTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.MPIOCntrHelpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MPIOCntrHelpTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.MPIOCntrHelpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MPIOCntrHelpTextBox.Location = new System.Drawing.Point(7, 20);
            this.MPIOCntrHelpTextBox.Multiline = true;
            this.MPIOCntrHelpTextBox.Name = "MPIOCntrHelpTextBox";
            this.MPIOCntrHelpTextBox.Size = new System.Drawing.Size(424, 59);
            this.MPIOCntrHelpTextBox.TabIndex = 0;
            this.MPIOCntrHelpTextBox.Text = "Help";
            // 
            // TimerCounterWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(461, 408);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerCounterWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MPIO Properties";
            this.Load += new System.EventHandler(this.Timer_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryIntervalUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PDORemovePeriodUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PathVerificationPeriodUpDown)).EndInit();
            this.HelpGroupBox.ResumeLayout(false);
            this.HelpGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public TimerCounterWindow()
        {
            // Creates every control and wires each handler below, so InitializeValues and
            // GetValues work once the constructor returns.
            InitializeComponent();
        }

        #region Private methods

        /// <summary>
        /// The combo box takes focus first, so the help text starts with its entry.
        /// </summary>
        private void Timer_Load(object sender, EventArgs e)
        {
            this.MPIOCntrHelpTextBox.Text = "To be added : Details of Path Verify Enable";
            this.PathVerifyEnableComboBox.Focus();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The NumericUpDown ranges run from 0 to UInt32.MaxValue, so every value fits.
        /// </summary>
        public void InitializeValues(UInt32 uiPathVerifyEnabled, UInt32 uiPathVerificationPeriod, UInt32 uiPDORemovePeriod,
                                     UInt32 uiRetryCount, UInt32 uiRetryInterval)
        {
            // Setting Text rather than SelectedIndex lets the box show a number other than 0 or 1.
            this.PathVerifyEnableComboBox.Text = uiPathVerifyEnabled.ToString();
            this.PathVerificationPeriodUpDown.Value = uiPathVerificationPeriod;
            this.PDORemovePeriodUpDown.Value = uiPDORemovePeriod;
            this.RetryCountUpDown.Value = uiRetryCount;
            this.RetryIntervalUpDown.Value = uiRetryInterval;
        }

        /// <summary>
        /// The incoming values of the ref parameters are ignored, and each one is overwritten.
        /// </summary>
        public void GetValues(ref UInt32 uiPathVerifyEnabled, ref UInt32 uiPathVerificationPeriod, ref UInt32 uiPDORemovePeriod,
                             ref UInt32 uiRetryCount, ref UInt32 uiRetryInterval)
        {
            // This throws FormatException unless the combo box text parses as an unsigned number.
            uiPathVerifyEnabled = Convert.ToUInt32(this.PathVerifyEnableComboBox.Text);
            // These decimal casts stay in range because each control only holds 0 to UInt32.MaxValue.
            uiPathVerificationPeriod = (UInt32)this.PathVerificationPeriodUpDown.Value;
            uiPDORemovePeriod = (UInt32)this.PDORemovePeriodUpDown.Value;
            uiRetryCount = (UInt32)this.RetryCountUpDown.Value;
            uiRetryInterval = (UInt32)this.RetryIntervalUpDown.Value;
        }

        #endregion

        #region GUI methods

        private void PathVerifyEnableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zero turns path verification off, so its period cannot be edited. Any other value
            // enables the period again.
            if (Convert.ToInt16(PathVerifyEnableComboBox.Text) == 0)
            {
                // Disabling keeps the stored Value, so GetValues still returns the period the box
                // held.
                PathVerificationPeriodUpDown.Enabled = false;
                return;
            }
            else
            {
                PathVerificationPeriodUpDown.Enabled = true;
                return;
            }

        }

        /// <summary>
        /// The top-row 0 and 1 keys report values 48 and 49. The items are "0" and "1", so
        /// subtracting 48 gives the matching index. Keypad digits and all other keys are ignored.
        /// </summary>
        private void PathVerifyEnableComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 48:
                case 49:
                    // Setting SelectedIndex raises SelectedIndexChanged. For example, key value 49
                    // gives index 1, the text becomes "1", and the period box is enabled again.
                    PathVerifyEnableComboBox.SelectedIndex = e.KeyValue - 48;
                    break;
                default:
                    break;
            };
            // Every key press is suppressed, so the text can only be one of the two items or a
            // value set by InitializeValues.
            e.SuppressKeyPress = true;
        }

        #endregion

        private void ChangeMPIOCtrHelpButton_Click(object sender, EventArgs e)
        {
            // Shows a placeholder message, and the dialog stays open.
            MessageBox.Show("Help to be added");
        }

        /// <summary>
        /// Closing a modal dialog this way leaves DialogResult as Cancel, not OK.
        /// </summary>
        private void CancelButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each Enter handler replaces the whole help text rather than adding to it.
        /// </summary>
        private void PathVerifyEnableComboBox_Enter(object sender, EventArgs e)
        {
            this.MPIOCntrHelpTextBox.Text = "To be added : Details of Path Verify Enable";
        }

        private void PathVerificationPerionUpDown_Enter(object sender, EventArgs e)
        {
            this.MPIOCntrHelpTextBox.Text = "To be added : Details of Path Verification Period";            
        }

        private void PDORemovePeriodUpDown_Enter(object sender, EventArgs e)
        {
            this.MPIOCntrHelpTextBox.Text = "To be added : Details of Path PDO Remove Period";
        }

        private void RetryCountUpDown_Enter(object sender, EventArgs e)
        {
            this.MPIOCntrHelpTextBox.Text = "To be added : Details of Retry Count";
        }

        private void RetryIntervalUpDown_Enter(object sender, EventArgs e)
        {
            this.MPIOCntrHelpTextBox.Text = "To be added : Details of Retry Interval";
        }
    }
}
