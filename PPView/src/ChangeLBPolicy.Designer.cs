namespace PPView
{
    partial class ChangeLBPolicy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeLBPolicy));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ChangeLBPolicyLabel1 = new System.Windows.Forms.Label();
            this.FinishButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.LBPolicyPage = new System.Windows.Forms.TabPage();
            this.LBHelpTextBox = new System.Windows.Forms.TextBox();
            this.LBPolicyGroupBox = new System.Windows.Forms.GroupBox();
            this.LeastQueueDepthRadioButton = new System.Windows.Forms.RadioButton();
            this.RoundRobinSubsetRadioButton = new System.Windows.Forms.RadioButton();
            this.RoundRobinRadioButton = new System.Windows.Forms.RadioButton();
            this.FailOverRadioButton = new System.Windows.Forms.RadioButton();
            this.PathSelectionPage = new System.Windows.Forms.TabPage();
            this.AvailablePathsListBox = new System.Windows.Forms.ListBox();
            this.SelectedPathsListBox = new System.Windows.Forms.ListBox();
            this.PathHelpTextBox = new System.Windows.Forms.TextBox();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SummaryPage = new System.Windows.Forms.TabPage();
            this.SummaryTextBox = new System.Windows.Forms.TextBox();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.ChangeLBPolicyHelpButton = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.LBPolicyPage.SuspendLayout();
            this.LBPolicyGroupBox.SuspendLayout();
            this.PathSelectionPage.SuspendLayout();
            this.SummaryPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.ChangeLBPolicyLabel1);
            this.splitContainer1.Panel2.Controls.Add(this.FinishButton);
            this.splitContainer1.Panel2.Controls.Add(this.BackButton);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.CancelButton1);
            this.splitContainer1.Panel2.Controls.Add(this.NextButton);
            this.splitContainer1.Panel2.Controls.Add(this.ChangeLBPolicyHelpButton);
            this.splitContainer1.Size = new System.Drawing.Size(459, 382);
            this.splitContainer1.SplitterDistance = 90;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(15, 28);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(375, 59);
            this.textBox1.TabIndex = 6;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "This dialog box enables you to set the Load Balance Policy for the LUN currently selected in the Tree";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(396, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // ChangeLBPolicyLabel1
            // 
            this.ChangeLBPolicyLabel1.AutoSize = true;
            this.ChangeLBPolicyLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChangeLBPolicyLabel1.Location = new System.Drawing.Point(12, 12);
            this.ChangeLBPolicyLabel1.Name = "ChangeLBPolicyLabel1";
            this.ChangeLBPolicyLabel1.Size = new System.Drawing.Size(170, 13);
            this.ChangeLBPolicyLabel1.TabIndex = 3;
            this.ChangeLBPolicyLabel1.Text = "Change Load Balance Policy";
            // 
            // FinishButton
            // 
            this.FinishButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.FinishButton.Location = new System.Drawing.Point(289, 253);
            this.FinishButton.Name = "FinishButton";
            this.FinishButton.Size = new System.Drawing.Size(75, 23);
            this.FinishButton.TabIndex = 6;
            this.FinishButton.Text = "Finish";
            this.FinishButton.UseVisualStyleBackColor = true;
            this.FinishButton.Click += new System.EventHandler(this.FinishButton_Click);
            // 
            // BackButton
            // 
            this.BackButton.Location = new System.Drawing.Point(127, 253);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(75, 23);
            this.BackButton.TabIndex = 3;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.LBPolicyPage);
            this.tabControl1.Controls.Add(this.PathSelectionPage);
            this.tabControl1.Controls.Add(this.SummaryPage);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(452, 243);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // LBPolicyPage
            // 
            this.LBPolicyPage.Controls.Add(this.LBHelpTextBox);
            this.LBPolicyPage.Controls.Add(this.LBPolicyGroupBox);
            this.LBPolicyPage.Location = new System.Drawing.Point(4, 22);
            this.LBPolicyPage.Name = "LBPolicyPage";
            this.LBPolicyPage.Padding = new System.Windows.Forms.Padding(3);
            this.LBPolicyPage.Size = new System.Drawing.Size(444, 217);
            this.LBPolicyPage.TabIndex = 0;
            this.LBPolicyPage.Text = "Load Balance Policy";
            this.LBPolicyPage.UseVisualStyleBackColor = true;
            // 
            // LBHelpTextBox
            // 
            this.LBHelpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LBHelpTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.LBHelpTextBox.ForeColor = System.Drawing.Color.Black;
            this.LBHelpTextBox.Location = new System.Drawing.Point(9, 137);
            this.LBHelpTextBox.Multiline = true;
            this.LBHelpTextBox.Name = "LBHelpTextBox";
            this.LBHelpTextBox.ReadOnly = true;
            this.LBHelpTextBox.Size = new System.Drawing.Size(428, 74);
            this.LBHelpTextBox.TabIndex = 1;
            this.LBHelpTextBox.TabStop = false;
            // 
            // LBPolicyGroupBox
            // 
            this.LBPolicyGroupBox.Controls.Add(this.LeastQueueDepthRadioButton);
            this.LBPolicyGroupBox.Controls.Add(this.RoundRobinSubsetRadioButton);
            this.LBPolicyGroupBox.Controls.Add(this.RoundRobinRadioButton);
            this.LBPolicyGroupBox.Controls.Add(this.FailOverRadioButton);
            this.LBPolicyGroupBox.Location = new System.Drawing.Point(7, 7);
            this.LBPolicyGroupBox.Name = "LBPolicyGroupBox";
            this.LBPolicyGroupBox.Size = new System.Drawing.Size(430, 123);
            this.LBPolicyGroupBox.TabIndex = 0;
            this.LBPolicyGroupBox.TabStop = false;
            this.LBPolicyGroupBox.Text = "Select Load Balance Policy";
            // 
            // LeastQueueDepthRadioButton
            // 
            this.LeastQueueDepthRadioButton.AutoSize = true;
            this.LeastQueueDepthRadioButton.Location = new System.Drawing.Point(13, 88);
            this.LeastQueueDepthRadioButton.Name = "LeastQueueDepthRadioButton";
            this.LeastQueueDepthRadioButton.Size = new System.Drawing.Size(149, 17);
            this.LeastQueueDepthRadioButton.TabIndex = 3;
            this.LeastQueueDepthRadioButton.TabStop = true;
            this.LeastQueueDepthRadioButton.Text = "Least Queue Depth Policy";
            this.LeastQueueDepthRadioButton.UseVisualStyleBackColor = true;
            this.LeastQueueDepthRadioButton.Enter += new System.EventHandler(this.LeastQueueDepthRadioButton_Enter);
            // 
            // RoundRobinSubsetRadioButton
            // 
            this.RoundRobinSubsetRadioButton.AutoSize = true;
            this.RoundRobinSubsetRadioButton.Location = new System.Drawing.Point(13, 65);
            this.RoundRobinSubsetRadioButton.Name = "RoundRobinSubsetRadioButton";
            this.RoundRobinSubsetRadioButton.Size = new System.Drawing.Size(177, 17);
            this.RoundRobinSubsetRadioButton.TabIndex = 2;
            this.RoundRobinSubsetRadioButton.TabStop = true;
            this.RoundRobinSubsetRadioButton.Text = "Round Robin with Subset Policy";
            this.RoundRobinSubsetRadioButton.UseVisualStyleBackColor = true;
            this.RoundRobinSubsetRadioButton.Enter += new System.EventHandler(this.RoundRobinSubsetRadioButton_Enter);
            // 
            // RoundRobinRadioButton
            // 
            this.RoundRobinRadioButton.AutoSize = true;
            this.RoundRobinRadioButton.Location = new System.Drawing.Point(13, 42);
            this.RoundRobinRadioButton.Name = "RoundRobinRadioButton";
            this.RoundRobinRadioButton.Size = new System.Drawing.Size(121, 17);
            this.RoundRobinRadioButton.TabIndex = 1;
            this.RoundRobinRadioButton.TabStop = true;
            this.RoundRobinRadioButton.Text = "Round Robin Pollicy";
            this.RoundRobinRadioButton.UseVisualStyleBackColor = true;
            this.RoundRobinRadioButton.Enter += new System.EventHandler(this.RoundRobinRadioButton_Enter);
            // 
            // FailOverRadioButton
            // 
            this.FailOverRadioButton.AutoSize = true;
            this.FailOverRadioButton.Location = new System.Drawing.Point(13, 19);
            this.FailOverRadioButton.Name = "FailOverRadioButton";
            this.FailOverRadioButton.Size = new System.Drawing.Size(93, 17);
            this.FailOverRadioButton.TabIndex = 0;
            this.FailOverRadioButton.TabStop = true;
            this.FailOverRadioButton.Text = "Failover Policy";
            this.FailOverRadioButton.UseVisualStyleBackColor = true;
            this.FailOverRadioButton.Enter += new System.EventHandler(this.FailOverRadioButton_Enter);
            // 
            // PathSelectionPage
            // 
            this.PathSelectionPage.Controls.Add(this.AvailablePathsListBox);
            this.PathSelectionPage.Controls.Add(this.SelectedPathsListBox);
            this.PathSelectionPage.Controls.Add(this.PathHelpTextBox);
            this.PathSelectionPage.Controls.Add(this.RemoveButton);
            this.PathSelectionPage.Controls.Add(this.AddButton);
            this.PathSelectionPage.Controls.Add(this.label3);
            this.PathSelectionPage.Controls.Add(this.label2);
            this.PathSelectionPage.Location = new System.Drawing.Point(4, 22);
            this.PathSelectionPage.Name = "PathSelectionPage";
            this.PathSelectionPage.Padding = new System.Windows.Forms.Padding(3);
            this.PathSelectionPage.Size = new System.Drawing.Size(444, 217);
            this.PathSelectionPage.TabIndex = 1;
            this.PathSelectionPage.Text = "Path Selection";
            this.PathSelectionPage.UseVisualStyleBackColor = true;
            this.PathSelectionPage.Enter += new System.EventHandler(this.PathSelectionPage_Enter);
            // 
            // AvailablePathsListBox
            // 
            this.AvailablePathsListBox.FormattingEnabled = true;
            this.AvailablePathsListBox.HorizontalScrollbar = true;
            this.AvailablePathsListBox.Location = new System.Drawing.Point(4, 33);
            this.AvailablePathsListBox.Name = "AvailablePathsListBox";
            this.AvailablePathsListBox.Size = new System.Drawing.Size(188, 121);
            this.AvailablePathsListBox.Sorted = true;
            this.AvailablePathsListBox.TabIndex = 6;
            this.AvailablePathsListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AvailablePathsListBox_MouseDoubleClick);
            // 
            // SelectedPathsListBox
            // 
            this.SelectedPathsListBox.FormattingEnabled = true;
            this.SelectedPathsListBox.HorizontalScrollbar = true;
            this.SelectedPathsListBox.Location = new System.Drawing.Point(249, 33);
            this.SelectedPathsListBox.Name = "SelectedPathsListBox";
            this.SelectedPathsListBox.Size = new System.Drawing.Size(188, 121);
            this.SelectedPathsListBox.Sorted = true;
            this.SelectedPathsListBox.TabIndex = 9;
            this.SelectedPathsListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SelectedPathsListBox_MouseDoubleClick);
            // 
            // PathHelpTextBox
            // 
            this.PathHelpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PathHelpTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.PathHelpTextBox.Location = new System.Drawing.Point(7, 166);
            this.PathHelpTextBox.Multiline = true;
            this.PathHelpTextBox.Name = "PathHelpTextBox";
            this.PathHelpTextBox.ReadOnly = true;
            this.PathHelpTextBox.Size = new System.Drawing.Size(425, 51);
            this.PathHelpTextBox.TabIndex = 8;
            this.PathHelpTextBox.TabStop = false;
            this.PathHelpTextBox.Text = "Use this tab to choose the primary path. This choice applies to the Failover and Round Robin with Subset policies only.";
            // 
            // RemoveButton
            // 
            this.RemoveButton.Location = new System.Drawing.Point(204, 97);
            this.RemoveButton.Name = "RemoveButton";
            this.RemoveButton.Size = new System.Drawing.Size(36, 23);
            this.RemoveButton.TabIndex = 8;
            this.RemoveButton.Text = "<<";
            this.RemoveButton.UseVisualStyleBackColor = true;
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(204, 68);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(36, 23);
            this.AddButton.TabIndex = 7;
            this.AddButton.Text = ">>";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(246, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Primary Path Selected";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Path Available";
            // 
            // SummaryPage
            // 
            this.SummaryPage.Controls.Add(this.SummaryTextBox);
            this.SummaryPage.Location = new System.Drawing.Point(4, 22);
            this.SummaryPage.Name = "SummaryPage";
            this.SummaryPage.Size = new System.Drawing.Size(444, 217);
            this.SummaryPage.TabIndex = 2;
            this.SummaryPage.Text = "Summary";
            this.SummaryPage.UseVisualStyleBackColor = true;
            this.SummaryPage.Enter += new System.EventHandler(this.SummaryPage_Enter);
            // 
            // SummaryTextBox
            // 
            this.SummaryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SummaryTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SummaryTextBox.Location = new System.Drawing.Point(26, 22);
            this.SummaryTextBox.Multiline = true;
            this.SummaryTextBox.Name = "SummaryTextBox";
            this.SummaryTextBox.ReadOnly = true;
            this.SummaryTextBox.Size = new System.Drawing.Size(415, 192);
            this.SummaryTextBox.TabIndex = 0;
            this.SummaryTextBox.TabStop = false;
            // 
            // CancelButton1
            // 
            this.CancelButton1.Location = new System.Drawing.Point(370, 253);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(75, 23);
            this.CancelButton1.TabIndex = 5;
            this.CancelButton1.Text = "Cancel";
            this.CancelButton1.UseVisualStyleBackColor = true;
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // NextButton
            // 
            this.NextButton.AllowDrop = true;
            this.NextButton.Location = new System.Drawing.Point(208, 253);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 4;
            this.NextButton.Text = "Next";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // ChangeLBPolicyHelpButton
            // 
            this.ChangeLBPolicyHelpButton.Location = new System.Drawing.Point(12, 253);
            this.ChangeLBPolicyHelpButton.Name = "ChangeLBPolicyHelpButton";
            this.ChangeLBPolicyHelpButton.Size = new System.Drawing.Size(75, 23);
            this.ChangeLBPolicyHelpButton.TabIndex = 2;
            this.ChangeLBPolicyHelpButton.Text = "Help";
            this.ChangeLBPolicyHelpButton.UseVisualStyleBackColor = true;
            this.ChangeLBPolicyHelpButton.Click += new System.EventHandler(this.ChangeLBPolicyHelpButton_Click);
            // 
            // ChangeLBPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 382);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChangeLBPolicy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Load Balance Policy";
            this.Load += new System.EventHandler(this.ChangeLBPolicy_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.LBPolicyPage.ResumeLayout(false);
            this.LBPolicyPage.PerformLayout();
            this.LBPolicyGroupBox.ResumeLayout(false);
            this.LBPolicyGroupBox.PerformLayout();
            this.PathSelectionPage.ResumeLayout(false);
            this.PathSelectionPage.PerformLayout();
            this.SummaryPage.ResumeLayout(false);
            this.SummaryPage.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label ChangeLBPolicyLabel1;
        private System.Windows.Forms.Button CancelButton1;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Button ChangeLBPolicyHelpButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage LBPolicyPage;
        private System.Windows.Forms.TabPage PathSelectionPage;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.TabPage SummaryPage;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox LBHelpTextBox;
        private System.Windows.Forms.TextBox PathHelpTextBox;
        private System.Windows.Forms.TextBox SummaryTextBox;
        private System.Windows.Forms.Button FinishButton;
        protected internal System.Windows.Forms.RadioButton RoundRobinSubsetRadioButton;
        protected internal System.Windows.Forms.RadioButton RoundRobinRadioButton;
        protected internal System.Windows.Forms.RadioButton FailOverRadioButton;
        protected internal System.Windows.Forms.RadioButton LeastQueueDepthRadioButton;
        protected internal System.Windows.Forms.ListBox AvailablePathsListBox;
        private System.Windows.Forms.GroupBox LBPolicyGroupBox;
        protected internal System.Windows.Forms.ListBox SelectedPathsListBox;
    }
}
