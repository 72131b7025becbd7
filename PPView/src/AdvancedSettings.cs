/*
 * Presents a modal dialog with an MPIO Parameters tab and a General tab. A caller loads the MPIO
 * values with InitializeValues, shows the form, and after an OK result reads them back with
 * GetValues. The General tab's up-downs are internal, and no method here loads or reads them.
 * Every edit, whether a key press or a value change, enables the Apply button and sets a per-tab
 * change flag through the shared MPIOParametersChanged and GeneralParametersChanged handlers. Load
 * then disables Apply again. Apply range-checks the two period fields before closing with OK,
 * while Cancel closes through the form's CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// Modal dialog for MPIO and general settings. The caller fills the MPIO fields with
    /// InitializeValues and reads them with GetValues after an OK result.
    /// </summary>
    public class AdvancedSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Defaults used only by DefaultButton_Click. PATH_VERIFICATION_PERIOD, PDO_REMOVE_PERIOD
        /// and REFRESH_INTERVAL are in seconds.
        /// </summary>
        bool              PATH_VERIFY_ENABLED               = true;        
        /// <summary>
        /// Default path verification period; 30 lies inside the 0 to 100 range that OkButton_Click
        /// accepts.
        /// </summary>
        uint              PATH_VERIFICATION_PERIOD          = 30;        
        /// <summary>
        /// 120 is the highest PDO remove period OkButton_Click accepts, so the restored default
        /// passes the PDO check.
        /// </summary>
        uint              PDO_REMOVE_PERIOD                 = 120;
        /// <summary>
        /// The retry defaults go into up-downs that InitializeComponent disables and nothing in
        /// this class enables, so the user cannot edit them by hand.
        /// </summary>
        uint              RETRY_COUNT                       = 10;
        uint              RETRY_INTERVAL                    = 1;
        /// <summary>
        /// Must stay within RoundRobinCount's 1 to 10000 range, or the assignment in
        /// DefaultButton_Click throws ArgumentOutOfRangeException.
        /// </summary>
        uint              ROUND_ROBIN_COUNT                 = 100;        
        /// <summary>
        /// Must stay within RefreshRate's 1 to 120 range for the same reason.
        /// </summary>
        uint              REFRESH_INTERVAL                  = 15;

        /// <summary>
        /// Tell the caller which tab's settings changed. They are only ever set to true.
        /// </summary>
        public bool       bMPIOParamChanged                 = false; 
        /// <summary>
        /// Set by GeneralParametersChanged; no member here resets it.
        /// </summary>
        public bool       bGeneralParamChanged              = false;
        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it, which is why Dispose checks
        /// it before disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.TextBox MPIOCntrDetailsTextBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label ChangeMPIOCtrLabel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button ChangeMPIOCtrHelpButton;
        private System.Windows.Forms.Button CancelButton1;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage MPIOParameterTab;
        private System.Windows.Forms.TabPage GeneralTab;
        private System.Windows.Forms.TextBox MPIOCntrHelpTextBox;
        private System.Windows.Forms.NumericUpDown RetryIntervalUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown RetryCountUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown PDORemovePeriodUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox PathVerificationCheck;
        private System.Windows.Forms.NumericUpDown PathVerificationPeriodUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox HelpGroupBox;
        /// <summary>
        /// Shared details pane on the MPIO tab: Load and each up-down's Enter handler overwrite its
        /// text, so it shows help for the field entered last.
        /// </summary>
        private System.Windows.Forms.TextBox MPIOParameterHelpText;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox RoundRobinHelpTest;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Internal, and not handled by InitializeValues or GetValues; inside this class only
        /// DefaultButton_Click and the Help button use it.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown RoundRobinCount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox RefreshHelpText;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Also internal and outside InitializeValues and GetValues; its 1 to 120 range limits any
        /// value assigned to it.
        /// </summary>
        internal System.Windows.Forms.NumericUpDown RefreshRate;

        public AdvancedSettings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Loads current values before the dialog is shown. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException for a value outside the control's Minimum and Maximum.
        /// </summary>
        public void InitializeValues(bool bPathVerifyEnabled, 
                                        uint uiPathVerificationPeriod,
                                        uint uiPDORemovePeriod,
                                        uint uiRetryCount,
                                        uint uiRetryInterval)
        {
            // Each assignment that changes a value raises ValueChanged or CheckedChanged and sets
            // bMPIOParamChanged; Load disables Apply again when the form is shown.
            PathVerificationCheck.Checked      = bPathVerifyEnabled;
            // A uint converts implicitly to decimal. A value such as 150 fits the 10000 maximum
            // and loads, but Apply then rejects it until it is lowered to 100 or less.
            PathVerificationPeriodUpDown.Value = uiPathVerificationPeriod;            
            PDORemovePeriodUpDown.Value        = uiPDORemovePeriod;            
            // These two fields are disabled, so the loaded values come back through GetValues
            // unchanged unless DefaultButton_Click overwrites them.
            RetryCountUpDown.Value             = uiRetryCount;            
            RetryIntervalUpDown.Value          = uiRetryInterval;          
        }

        /// <summary>
        /// Reads the MPIO tab values back into the caller's variables.
        /// </summary>
        public void GetValues(ref bool bPathVerifyEnabled,
                              ref uint uiPathVerificationPeriod,
                              ref uint uiPDORemovePeriod,
                              ref uint uiRetryCount,
                              ref uint uiRetryInterval)
        {
            // Reported even when unchecked; the period below is still returned from the disabled
            // field.
            bPathVerifyEnabled       = PathVerificationCheck.Checked;
            // An explicit decimal-to-uint cast throws OverflowException for negative values, so
            // this relies on OkButton_Click rejecting them first.
            uiPathVerificationPeriod = (uint) PathVerificationPeriodUpDown.Value;
            uiPDORemovePeriod        = (uint) PDORemovePeriodUpDown.Value;
            uiRetryCount             = (uint) RetryCountUpDown.Value;
            uiRetryInterval          = (uint) RetryIntervalUpDown.Value;
        }

        private void PathVerifyEnableComboBox_Enter(Object Sender, System.EventArgs e)
        {
            MPIOParameterHelpText.Text = @"Path verification monitors any failed paths and automatically resumes using them if they become active again.";
            
        }

        /// <summary>
        /// The text quotes a default of 30, which must match PATH_VERIFICATION_PERIOD.
        /// </summary>
        private void PathVerificationPerionUpDown_Enter(object sender, System.EventArgs e)
        {
            MPIOParameterHelpText.Text = "With Path Verification enabled, the status of the existing paths will be verified periodically. " +
                "The Path Verification Period defines the interval between each path status check. The default interval is 30 seconds.";
       }

        private void PDORemovePeriodUpDown_Enter(object sender, System.EventArgs e)
        {
            MPIOParameterHelpText.Text = "PDO Remove Period defines the time after which the MPIO disk " +
                "would be removed from the system after failure of all the available paths.";
        }

        private void RetryCountUpDown_Enter(object sender, System.EventArgs e)
        {
            // Clearing the pane stops the previous field's help from lingering beside the retry
            // fields, which have no text of their own.
            MPIOParameterHelpText.Text = "";
        }

        private void RetryIntervalUpDown_Enter(object sender, System.EventArgs e)
        {
            MPIOParameterHelpText.Text = "";
        }

        /// <summary>
        /// The period is editable only while verification is checked. The change enables Apply.
        /// </summary>
        private void PathVerificationCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling the period field does not clear its value: GetValues still returns it and
            // OkButton_Click still range-checks it.
            PathVerificationPeriodUpDown.Enabled = PathVerificationCheck.Checked;	
            // Not reverted if the user toggles back, so Apply stays enabled once any change has
            // happened.
            OkButton.Enabled = true;
            bMPIOParamChanged = true;
        }

        /// <summary>
        /// Restores defaults only for the visible tab: index 0 is MPIO Parameters, otherwise
        /// General.
        /// </summary>
        private void DefaultButton_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex follows the order in which InitializeComponent adds the tabs, MPIO
            // Parameters first. Reordering the tabs changes which set this method resets.
            if (tabControl1.SelectedIndex == 0)
            {
                // If this turns verification back on, CheckedChanged re-enables the period field;
                // if it was already on, no event fires.
                PathVerificationCheck.Checked        = PATH_VERIFY_ENABLED;
                // Assigning Value raises ValueChanged, so restoring defaults enables Apply and
                // sets the matching change flag.
                PathVerificationPeriodUpDown.Value  = PATH_VERIFICATION_PERIOD;            
                PDORemovePeriodUpDown.Value         = PDO_REMOVE_PERIOD;            
                RetryCountUpDown.Value              = RETRY_COUNT;            
                // Assigning a Value equal to the current one raises no ValueChanged. So when every
                // field already holds its default, Apply keeps its current state.
                RetryIntervalUpDown.Value           = RETRY_INTERVAL;
            }
            else
            {
                RoundRobinCount.Value              = ROUND_ROBIN_COUNT;
                RefreshRate.Value                  = REFRESH_INTERVAL;
            }
        }

        /// <summary>
        /// Opens a help topic for the current tab, picked by which up-down has focus; anything else
        /// falls back to the second topic of that tab.
        /// </summary>
        private void ChangeMPIOCtrHelpButton_Click(object sender, System.EventArgs e)
        {
            // The file comes from HelpStrings.HelpFileName, and each topic name below must exist
            // in that file.
            if (tabControl1.SelectedIndex == 0)
            {
                if (PDORemovePeriodUpDown.Focused)
                {
                    Help.ShowHelp(this, HelpStrings.HelpFileName, HelpNavigator.Topic, "Changing_PDO_Removal_Settings.htm"); 
                }
                else
                {
                    Help.ShowHelp(this, HelpStrings.HelpFileName, HelpNavigator.Topic, "Changing_Path_Verification_Settings.htm"); 
                }
            }
            else
            {
                if (RoundRobinCount.Focused) 
                {
                    Help.ShowHelp(this, HelpStrings.HelpFileName, HelpNavigator.Topic, "Changing_Round_Robin_Count_Setting.htm"); 
                }
                else
                {
                    Help.ShowHelp(this, HelpStrings.HelpFileName, HelpNavigator.Topic, "Performance_Tab_Refresh_Rate_Setting.htm"); 
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires only when the value changes, so the period field's enabled state is
        /// synced here as well. Apply starts disabled even after values were assigned in code.
        /// </summary>
        private void AdvancedSettings_Load(object sender, System.EventArgs e)
        {
            PathVerificationPeriodUpDown.Enabled = PathVerificationCheck.Checked;
            // Only the button is reset here; bMPIOParamChanged keeps whatever the assignments in
            // InitializeValues set it to.
            OkButton.Enabled = false;
            PathVerificationCheck.Focus();
            // Stays in the pane until another MPIO field's Enter handler overwrites it.
            MPIOParameterHelpText.Text = "Path verification monitors any failed paths and automatically resumes using them if they become " +
                "active again. This feature automates failback when you have chosen Failover for the load balancing policy. " +
                "The period is numbered in seconds. 30 is the default value.";            
        }

        /// <summary>
        /// Attached to ValueChanged on all four MPIO up-downs. The checkbox uses its own handler
        /// because it must also toggle the period field.
        /// </summary>
        private void MPIOParametersChanged(object sender, System.EventArgs e)
        {
            OkButton.Enabled = true;
            bMPIOParamChanged = true;
        }

        /// <summary>
        /// Attached to ValueChanged on RoundRobinCount and RefreshRate.
        /// </summary>
        private void GeneralParametersChanged(object sender, System.EventArgs e)
        {
            OkButton.Enabled = true;
            bGeneralParamChanged = true;
        }

        /// <summary>
        /// KeyDown handlers enable Apply as soon as a key is pressed, before the typed text is
        /// committed and ValueChanged fires.
        /// </summary>
        private void MPIOParametersChanged(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Overload resolution by delegate type binds each KeyEventHandler for KeyDown to this
            // version and each EventHandler for ValueChanged to the one above.
            OkButton.Enabled = true;
            bMPIOParamChanged = true;
        }

        private void GeneralParametersChanged(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OkButton.Enabled = true;
            bGeneralParamChanged = true;
        }

        /// <summary>
        /// Apply handler. The period fields are checked against narrower bounds than their up-down
        /// ranges; on failure the field gets focus and the dialog stays open.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // The up-down Maximum is 10000, so values above 100 can reach this check.
            if (PathVerificationPeriodUpDown.Value < 0 || PathVerificationPeriodUpDown.Value > 100)
            {
                // Example: a period of 150 lands here. The message shows, focus returns to the
                // field, and the PDO check below is not reached until this one passes.
                MessageBox.Show("Invalid Path Verification Period Specified.\nPath Verification Period can range from 0 - 100.",
                                "Advanced Settings");
                PathVerificationPeriodUpDown.Focus();
                return;
            }

            // The up-down allows up to 12000, so typed values from 121 to 12000 are stopped only
            // by this check.
            if (PDORemovePeriodUpDown.Value < 0 || PDORemovePeriodUpDown.Value > 120)
            {
                MessageBox.Show("Invalid PDO Remove Period Specified.\nPDO Remove Period can range from 0 - 120.",
                                "Advanced Settings");
                PDORemovePeriodUpDown.Focus();
                return;
            }
            // DialogResult is set before Close so ShowDialog returns OK only after both range
            // checks pass.
            DialogResult = DialogResult.OK;
            // Close on a form shown with ShowDialog hides it rather than disposing it, so the
            // caller can still call GetValues after ShowDialog returns.
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSettings));
            this.MPIOCntrDetailsTextBox = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ChangeMPIOCtrLabel1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.MPIOParameterTab = new System.Windows.Forms.TabPage();
            this.HelpGroupBox = new System.Windows.Forms.GroupBox();
            this.MPIOParameterHelpText = new System.Windows.Forms.TextBox();
            this.PathVerificationCheck = new System.Windows.Forms.CheckBox();
            this.PathVerificationPeriodUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.RetryIntervalUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.RetryCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.PDORemovePeriodUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.GeneralTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RefreshHelpText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.RefreshRate = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RoundRobinHelpTest = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.RoundRobinCount = new System.Windows.Forms.NumericUpDown();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ChangeMPIOCtrHelpButton = new System.Windows.Forms.Button();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.MPIOCntrHelpTextBox = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.MPIOParameterTab.SuspendLayout();
            this.HelpGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PathVerificationPeriodUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryIntervalUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryCountUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PDORemovePeriodUpDown)).BeginInit();
            this.GeneralTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshRate)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RoundRobinCount)).BeginInit();
            this.SuspendLayout();
            // 
            // MPIOCntrDetailsTextBox
            // 
            this.MPIOCntrDetailsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MPIOCntrDetailsTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.MPIOCntrDetailsTextBox.Location = new System.Drawing.Point(16, 30);
            this.MPIOCntrDetailsTextBox.Multiline = true;
            this.MPIOCntrDetailsTextBox.Name = "MPIOCntrDetailsTextBox";
            this.MPIOCntrDetailsTextBox.Size = new System.Drawing.Size(268, 46);
            this.MPIOCntrDetailsTextBox.TabIndex = 3;
            this.MPIOCntrDetailsTextBox.TabStop = false;
            this.MPIOCntrDetailsTextBox.Text = "This dialog box enables you to make settings to the MPIO. Click on each tab to vie" +
                "w or change settings.";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.DefaultButton);
            this.splitContainer1.Panel2.Controls.Add(this.OkButton);
            this.splitContainer1.Panel2.Controls.Add(this.ChangeMPIOCtrHelpButton);
            this.splitContainer1.Panel2.Controls.Add(this.CancelButton1);
            this.splitContainer1.Size = new System.Drawing.Size(353, 432);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(290, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // ChangeMPIOCtrLabel1
            // 
            this.ChangeMPIOCtrLabel1.AutoSize = true;
            this.ChangeMPIOCtrLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChangeMPIOCtrLabel1.Location = new System.Drawing.Point(13, 13);
            this.ChangeMPIOCtrLabel1.Name = "ChangeMPIOCtrLabel1";
            this.ChangeMPIOCtrLabel1.Size = new System.Drawing.Size(114, 13);
            this.ChangeMPIOCtrLabel1.TabIndex = 0;
            this.ChangeMPIOCtrLabel1.Text = "Advanced Settings";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.MPIOParameterTab);
            this.tabControl1.Controls.Add(this.GeneralTab);
            this.tabControl1.Location = new System.Drawing.Point(3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(350, 285);
            this.tabControl1.TabIndex = 37;
            // 
            // MPIOParameterTab
            // 
            this.MPIOParameterTab.Controls.Add(this.HelpGroupBox);
            this.MPIOParameterTab.Controls.Add(this.PathVerificationCheck);
            this.MPIOParameterTab.Controls.Add(this.PathVerificationPeriodUpDown);
            this.MPIOParameterTab.Controls.Add(this.label1);
            this.MPIOParameterTab.Controls.Add(this.RetryIntervalUpDown);
            this.MPIOParameterTab.Controls.Add(this.label5);
            this.MPIOParameterTab.Controls.Add(this.RetryCountUpDown);
            this.MPIOParameterTab.Controls.Add(this.label4);
            this.MPIOParameterTab.Controls.Add(this.PDORemovePeriodUpDown);
            this.MPIOParameterTab.Controls.Add(this.label3);
            this.MPIOParameterTab.Location = new System.Drawing.Point(4, 22);
            this.MPIOParameterTab.Name = "MPIOParameterTab";
            this.MPIOParameterTab.Padding = new System.Windows.Forms.Padding(3);
            this.MPIOParameterTab.Size = new System.Drawing.Size(342, 259);
            this.MPIOParameterTab.TabIndex = 0;
            this.MPIOParameterTab.Text = "MPIO Parameters";
            this.MPIOParameterTab.UseVisualStyleBackColor = true;
            // 
            // HelpGroupBox
            // 
            this.HelpGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpGroupBox.Controls.Add(this.MPIOParameterHelpText);
            this.HelpGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HelpGroupBox.Location = new System.Drawing.Point(6, 187);
            this.HelpGroupBox.Name = "HelpGroupBox";
            this.HelpGroupBox.Size = new System.Drawing.Size(328, 66);
            this.HelpGroupBox.TabIndex = 32;
            this.HelpGroupBox.TabStop = false;
            this.HelpGroupBox.Text = "Details";
            // 
            // MPIOParameterHelpText
            // 
            this.MPIOParameterHelpText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MPIOParameterHelpText.BackColor = System.Drawing.SystemColors.Control;
            this.MPIOParameterHelpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MPIOParameterHelpText.Cursor = System.Windows.Forms.Cursors.Default;
            this.MPIOParameterHelpText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.MPIOParameterHelpText.Location = new System.Drawing.Point(9, 20);
            this.MPIOParameterHelpText.Multiline = true;
            this.MPIOParameterHelpText.Name = "MPIOParameterHelpText";
            this.MPIOParameterHelpText.Size = new System.Drawing.Size(313, 40);
            this.MPIOParameterHelpText.TabIndex = 0;
            // 
            // PathVerificationCheck
            // 
            this.PathVerificationCheck.AutoSize = true;
            this.PathVerificationCheck.Location = new System.Drawing.Point(18, 20);
            this.PathVerificationCheck.Name = "PathVerificationCheck";
            this.PathVerificationCheck.Size = new System.Drawing.Size(139, 17);
            this.PathVerificationCheck.TabIndex = 2;
            this.PathVerificationCheck.Text = "Enable Path Verification";
            this.PathVerificationCheck.UseVisualStyleBackColor = true;
            this.PathVerificationCheck.CheckedChanged += new System.EventHandler(this.PathVerificationCheck_CheckedChanged);
            // 
            // PathVerificationPeriodUpDown
            // 
            this.PathVerificationPeriodUpDown.Location = new System.Drawing.Point(182, 38);
            this.PathVerificationPeriodUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.PathVerificationPeriodUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.PathVerificationPeriodUpDown.Name = "PathVerificationPeriodUpDown";
            this.PathVerificationPeriodUpDown.Size = new System.Drawing.Size(144, 20);
            this.PathVerificationPeriodUpDown.TabIndex = 3;
            this.PathVerificationPeriodUpDown.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.PathVerificationPeriodUpDown.Enter += new System.EventHandler(this.PathVerificationPerionUpDown_Enter);
            this.PathVerificationPeriodUpDown.ValueChanged += new System.EventHandler(this.MPIOParametersChanged);
            this.PathVerificationPeriodUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MPIOParametersChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Path Verification Period";
            // 
            // RetryIntervalUpDown
            // 
            this.RetryIntervalUpDown.Enabled = false;
            this.RetryIntervalUpDown.Location = new System.Drawing.Point(182, 133);
            this.RetryIntervalUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.RetryIntervalUpDown.Name = "RetryIntervalUpDown";
            this.RetryIntervalUpDown.Size = new System.Drawing.Size(144, 20);
            this.RetryIntervalUpDown.TabIndex = 6;
            this.RetryIntervalUpDown.Enter += new System.EventHandler(this.RetryIntervalUpDown_Enter);
            this.RetryIntervalUpDown.ValueChanged += new System.EventHandler(this.MPIOParametersChanged);
            this.RetryIntervalUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MPIOParametersChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Retry Interval";
            // 
            // RetryCountUpDown
            // 
            this.RetryCountUpDown.Enabled = false;
            this.RetryCountUpDown.Location = new System.Drawing.Point(182, 105);
            this.RetryCountUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.RetryCountUpDown.Name = "RetryCountUpDown";
            this.RetryCountUpDown.Size = new System.Drawing.Size(144, 20);
            this.RetryCountUpDown.TabIndex = 5;
            this.RetryCountUpDown.Enter += new System.EventHandler(this.RetryCountUpDown_Enter);
            this.RetryCountUpDown.ValueChanged += new System.EventHandler(this.MPIOParametersChanged);
            this.RetryCountUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MPIOParametersChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Retry Count";
            // 
            // PDORemovePeriodUpDown
            // 
            this.PDORemovePeriodUpDown.Location = new System.Drawing.Point(182, 77);
            this.PDORemovePeriodUpDown.Maximum = new decimal(new int[] {
            12000,
            0,
            0,
            0});
            this.PDORemovePeriodUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.PDORemovePeriodUpDown.Name = "PDORemovePeriodUpDown";
            this.PDORemovePeriodUpDown.Size = new System.Drawing.Size(144, 20);
            this.PDORemovePeriodUpDown.TabIndex = 4;
            this.PDORemovePeriodUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.PDORemovePeriodUpDown.Enter += new System.EventHandler(this.PDORemovePeriodUpDown_Enter);
            this.PDORemovePeriodUpDown.ValueChanged += new System.EventHandler(this.MPIOParametersChanged);
            this.PDORemovePeriodUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MPIOParametersChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(157, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "PDO Remove Period (Seconds)";
            // 
            // GeneralTab
            // 
            this.GeneralTab.Controls.Add(this.groupBox1);
            this.GeneralTab.Controls.Add(this.groupBox2);
            this.GeneralTab.Location = new System.Drawing.Point(4, 22);
            this.GeneralTab.Name = "GeneralTab";
            this.GeneralTab.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralTab.Size = new System.Drawing.Size(342, 259);
            this.GeneralTab.TabIndex = 1;
            this.GeneralTab.Text = "General";
            this.GeneralTab.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.RefreshHelpText);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.RefreshRate);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox1.Location = new System.Drawing.Point(3, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 87);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Refresh Rate";
            // 
            // RefreshHelpText
            // 
            this.RefreshHelpText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshHelpText.BackColor = System.Drawing.SystemColors.Control;
            this.RefreshHelpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RefreshHelpText.Cursor = System.Windows.Forms.Cursors.Default;
            this.RefreshHelpText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.RefreshHelpText.Location = new System.Drawing.Point(15, 49);
            this.RefreshHelpText.Multiline = true;
            this.RefreshHelpText.Name = "RefreshHelpText";
            this.RefreshHelpText.ReadOnly = true;
            this.RefreshHelpText.Size = new System.Drawing.Size(315, 32);
            this.RefreshHelpText.TabIndex = 27;
            this.RefreshHelpText.Text = "Refresh Rate refers to the number of seconds between refreshes of the data report" +
                "ed on the Performance tab.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Seconds";
            // 
            // RefreshRate
            // 
            this.RefreshRate.Location = new System.Drawing.Point(15, 19);
            this.RefreshRate.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.RefreshRate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RefreshRate.Name = "RefreshRate";
            this.RefreshRate.Size = new System.Drawing.Size(69, 20);
            this.RefreshRate.TabIndex = 16;
            this.RefreshRate.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.RefreshRate.ValueChanged += new System.EventHandler(this.GeneralParametersChanged);
            this.RefreshRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GeneralParametersChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.RoundRobinHelpTest);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.RoundRobinCount);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.groupBox2.Location = new System.Drawing.Point(3, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 87);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Round Robin Count";
            // 
            // RoundRobinHelpTest
            // 
            this.RoundRobinHelpTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RoundRobinHelpTest.BackColor = System.Drawing.SystemColors.Control;
            this.RoundRobinHelpTest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RoundRobinHelpTest.Cursor = System.Windows.Forms.Cursors.Default;
            this.RoundRobinHelpTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.RoundRobinHelpTest.Location = new System.Drawing.Point(15, 49);
            this.RoundRobinHelpTest.Multiline = true;
            this.RoundRobinHelpTest.Name = "RoundRobinHelpTest";
            this.RoundRobinHelpTest.ReadOnly = true;
            this.RoundRobinHelpTest.Size = new System.Drawing.Size(315, 32);
            this.RoundRobinHelpTest.TabIndex = 27;
            this.RoundRobinHelpTest.Text = "Round Robin Count refers to the number of I/Os allowed on each path until the I/O" +
                " switches to the next path.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(90, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "I/Os per Path";
            // 
            // RoundRobinCount
            // 
            this.RoundRobinCount.Location = new System.Drawing.Point(15, 19);
            this.RoundRobinCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.RoundRobinCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RoundRobinCount.Name = "RoundRobinCount";
            this.RoundRobinCount.Size = new System.Drawing.Size(69, 20);
            this.RoundRobinCount.TabIndex = 15;
            this.RoundRobinCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.RoundRobinCount.ValueChanged += new System.EventHandler(this.GeneralParametersChanged);
            this.RoundRobinCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GeneralParametersChanged);
            // 
            // DefaultButton
            // 
            this.DefaultButton.AllowDrop = true;
            this.DefaultButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DefaultButton.Location = new System.Drawing.Point(93, 305);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(78, 23);
            this.DefaultButton.TabIndex = 18;
            this.DefaultButton.Text = "Default";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.AllowDrop = true;
            this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OkButton.Location = new System.Drawing.Point(177, 305);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(78, 23);
            this.OkButton.TabIndex = 19;
            this.OkButton.Text = "Apply";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ChangeMPIOCtrHelpButton
            // 
            this.ChangeMPIOCtrHelpButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ChangeMPIOCtrHelpButton.Location = new System.Drawing.Point(12, 305);
            this.ChangeMPIOCtrHelpButton.Name = "ChangeMPIOCtrHelpButton";
            this.ChangeMPIOCtrHelpButton.Size = new System.Drawing.Size(75, 23);
            this.ChangeMPIOCtrHelpButton.TabIndex = 17;
            this.ChangeMPIOCtrHelpButton.Text = "Help";
            this.ChangeMPIOCtrHelpButton.UseVisualStyleBackColor = true;
            this.ChangeMPIOCtrHelpButton.Click += new System.EventHandler(this.ChangeMPIOCtrHelpButton_Click);
            // 
            // CancelButton1
            // 
            this.CancelButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton1.Location = new System.Drawing.Point(261, 305);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(78, 23);
            this.CancelButton1.TabIndex = 20;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.textBox1.Location = new System.Drawing.Point(6, 20);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(368, 59);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Help";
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
            // AdvancedSettings
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new System.Drawing.Size(353, 432);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Settings";
            this.Load += new System.EventHandler(this.AdvancedSettings_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.MPIOParameterTab.ResumeLayout(false);
            this.MPIOParameterTab.PerformLayout();
            this.HelpGroupBox.ResumeLayout(false);
            this.HelpGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PathVerificationPeriodUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryIntervalUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RetryCountUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PDORemovePeriodUpDown)).EndInit();
            this.GeneralTab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RefreshRate)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RoundRobinCount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
