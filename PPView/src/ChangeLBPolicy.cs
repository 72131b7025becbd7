using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PPView
{
    public partial class ChangeLBPolicy : Form
    {
        /// <summary>
        /// The order must match the values 1 to 4 that the radio button Enter handlers assign. The
        /// summary page indexes this array with value minus 1.
        /// </summary>
        public string[] szLBPolilcies = { "Fail Over", "Round-Robin", "Round-Robin with Subset", "Least Queue Depth" };
        /// <summary>
        /// Nothing in this form assigns m_szLunName or m_uiCurrentLBPolicy. The code that opens the
        /// form must set both before the summary page is shown.
        /// </summary>
        protected internal string m_szLunName;
        protected internal uint m_uiCurrentLBPolicy;
        protected internal uint m_uiSelectedLBPolicy;
     
        public ChangeLBPolicy()
        {
            InitializeComponent(); //Initializes this windows form
        }
        //====================================================================
        //Event Handler For the CANCEL Button on Page 1 i.e LB Policy page
        //Once the Cancel Button is clicked the Change LB Policy dialog is Closed
        //====================================================================
        private void CancelButton1_Click(object sender, EventArgs e)
        {
            // CancelButton1 has no DialogResult. Closing a modal form this way makes ShowDialog
            // return Cancel.
            this.Close();
        }
        //====================================================================
        //Event Handler For the HELP Button on Page 1 i.e LB Policy page
        //Once the Help Button is clicked the help topic defined below is Displayed
        //====================================================================
        private void ChangeLBPolicyHelpButton_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, HelpStrings.HelpFileName, HelpNavigator.Topic, "Changing_Load_Balance_Policy_Settings.htm");
        }
        //====================================================================
        //Event Handler For the Change LB Policy DIALOG BOX
        //When the Change LB Policy is loaded on the screen.
        //The BACK button and next buttom is initialised to appropriate values  
        //throug an function call
        //====================================================================
        private void ChangeLBPolicy_Load(object sender, EventArgs e)
        {
            BackButton.Enabled = false;
            // Called here so the path lists and buttons reflect whichever policy is already
            // checked before the path page is ever entered. Back is disabled because page 0 is
            // first.
            PathSelectionPage_Enter(sender, e);
        }
        //====================================================================
        //Event Handler for the BACK button on the Change LB Policy DIALOG
        //Once the back button is clicked the change LB Policy DIALOG will display
        //the previous page in the sequence
        //For ex if the current Page is Path Selection page then once the
        //Back button is clicked the Change LB Policy DIALOG will select Load Balance Policy page
        //NOTE The sequence of pages that will be dsiplayed on DIALOG is as follows
        //1.Load Balance Policy page
        //2.Path Selection page
        //3.Summary Page
        //====================================================================
        private void BackButton_Click(object sender, EventArgs e)
        {
            // This relies on tabControl1_SelectedIndexChanged disabling Back on page 0.
            // SelectTab(-1) would throw.
            tabControl1.SelectTab(tabControl1.SelectedIndex - 1);
        }
        //====================================================================
        //Event Handler for the NEXT button on the Change LB Policy DIALOG
        //Once the next button is clicked the change LB Policy DIALOG will display
        //the next page in the sequence
        //For ex if the current Page is Load Balance Policy page then once the
        //Next button is clicked the Change LB Policy DIALOG will select Path Selection page
        //NOTE The sequence of pages that will be dsiplayed on DIALOG is as follows
        //1.Load Balance Policy page
        //2.Path Selection page
        //3.Summary Page
        //====================================================================
        private void NextButton_Click(object sender, EventArgs e)
        {
            BackButton.Enabled = true;
            // The guard stops Next from selecting past the last page, because SelectTab throws on
            // an index that is out of range.
            if (tabControl1.SelectedIndex < tabControl1.TabCount - 1)
            {
                tabControl1.SelectTab(tabControl1.SelectedIndex + 1);
            }
        }
        //====================================================================
        //Event Handler for the SELECTION at the TAB page of the  Change LB Policy DIALOG
        //Once the selection at the tab control of the Change LB Policy DIALOG is changed
        //The BACK button and the NEXT button are initialised according
        //There are basically 3 important pages to be dispalyed on the dialog
        //1.Load Balance Policy page
        //2.Path Selection page
        //3.Summary Page
        //FOr ex if Page 1 is selected BACK button is Disabled and NEXT button is Enabled
        //FOr ex if Page 2 is selected both Back and Next buttons are Enabled
        //FOr ex if Page 3 is selected BACK button is Enabled and NEXT button is Disabled
        //====================================================================
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Next is disabled on the last page (Summary) and Back on the first. Page order comes
            // from the order the pages were added to tabControl1.
            if (tabControl1.SelectedIndex == tabControl1.TabCount - 1)
            {
                NextButton.Enabled = false;
            }
            else
            {
                NextButton.Enabled = true;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                BackButton.Enabled = false;
            }
            else
            {
                BackButton.Enabled = true;
            }
        }
        //====================================================================
        //Event Handler for the FailOver Radio Button on the Load Balance Policy page
        //Once the FailOver Radio Button is selected,
        //ALL the Selected paths except the first one are moved back to the
        //Available paths list, the first Selected path is kept
        //as it is on the Selected paths list.
        //1.The help text is appropriately changed to the description of the failover policy
        //2.m_uiSelectedLBPolicy is set to the value 1
        //3.Since the failover policy selected there can be only one path in the selected
        //paths box hence the Finish button is disabled unless exactly 1 path is in the list
        //4.The Finish button is enabled as soon as one path is in the list
        //====================================================================
        private void FailOverRadioButton_Enter(object sender, EventArgs e)
        {
            // This runs on Enter, which fires when the button gains focus. It runs again every
            // time focus returns, not only when the check state changes.
            LBHelpTextBox.Text = "Failover Policy : No load balancing. All I/Os follow the active path until it fails. Then I/Os change to a standby path.";
            m_uiSelectedLBPolicy = (uint)MPIO_LB_POLICY.MPIO_LB_FAILOVER;
            // Repeatedly moving the item at index 1 keeps only index 0. The list is Sorted, so the
            // path that stays is the first in sort order, not the first one the user picked.
            while (SelectedPathsListBox.Items.Count > 1)
            {
                AvailablePathsListBox.Items.Add(SelectedPathsListBox.Items[1]);
                SelectedPathsListBox.Items.Remove(SelectedPathsListBox.Items[1]);
            }
            // Failover needs exactly one path. An empty selected list leaves Finish disabled.
            if (1 != SelectedPathsListBox.Items.Count)
            {
                FinishButton.Enabled = false;
            }
            else
            {
                FinishButton.Enabled = true;
            }
        }
        //====================================================================
        //Event Handler for the RoundRobin Radio Button on the Load Balance Policy page
        //Once the RoundRobin Radio Button is selected,
        //ALL the other Available paths listed on the Avaialble paths list are moved to 
        //Selected paths list and displayed to the user as below
        //1.The help text is appropriately changed to the description of the RoundRobin policy
        //2.m_uiSelectedLBPolicy is set to the value 2
        //3.The Finish button is enabled 
        //====================================================================
        private void RoundRobinRadioButton_Enter(object sender, EventArgs e)
        {
            LBHelpTextBox.Text = "Round Robin Policy : I/Os follow all active paths, changing paths at the specified I/O count.(Not support if ALUA enable)";
            m_uiSelectedLBPolicy = (uint)MPIO_LB_POLICY.MPIO_LB_ROUND_ROBIN;
            // Items are copied first and the source is cleared after the loop. The collection
            // being enumerated must not change inside the foreach.
            foreach (object Item in AvailablePathsListBox.Items)
            {
                SelectedPathsListBox.Items.Add(Item);
            }
            AvailablePathsListBox.Items.Clear();
            FinishButton.Enabled = true;
        }
        //====================================================================
        //Event Handler for the RoundRobinSubset Radio Button on the Load Balance Policy page
        //Once the RoundRobinSubset Radio Button is selected,
        //1.The help text is appropriately changed to the description of the RoundRobinSubset policy
        //2.m_uiSelectedLBPolicy is set to the value 3
        //3.The Finish button is enabled if at least 1 path is in the selected paths list
        //====================================================================
        private void RoundRobinSubsetRadioButton_Enter(object sender, EventArgs e)
        {
            LBHelpTextBox.Text = "Round Robin with Subset Policy : One or more paths is designated as standby. I/Os follow all active paths, changing at a specified count.";
            m_uiSelectedLBPolicy = (uint)MPIO_LB_POLICY.MPIO_LB_ROUND_ROBIN_WITH_SUBSET;
            // This policy does not move any paths. The current selection is kept, and at least one
            // path is required.
            if (SelectedPathsListBox.Items.Count < 1)
            {
                FinishButton.Enabled = false;
            }
            else
            {
                FinishButton.Enabled = true;
            }
        }
        //====================================================================
        //Event Handler for the LeastQueueDepth Radio Button on the Load Balance Policy page
        //Once the LeastQueueDepth Radio Button is selected,
        //ALL the other Available paths listed on the Avaialble paths list are moved to 
        //Selected paths list and displayed to the user as below
        //1.The help text is appropriately changed to the description of the LeastQueueDepth policy
        //2.m_uiSelectedLBPolicy is set to the value 4
        //3.The Finish button is enabled 
        //====================================================================
        private void LeastQueueDepthRadioButton_Enter(object sender, EventArgs e)
        {
            LBHelpTextBox.Text = "Least Queue Depth Policy : I/Os follow the path with the least number of requests queued.";
            m_uiSelectedLBPolicy = (uint)MPIO_LB_POLICY.MPIO_LB_WEIGHTED_PATHS;
            foreach (object Item in AvailablePathsListBox.Items)
            {
                SelectedPathsListBox.Items.Add(Item);
            }
            AvailablePathsListBox.Items.Clear();
            FinishButton.Enabled = true;
        }
        //====================================================================
        //PATH SELECTION PAGE
        //Event Handler when the path selection page is getting on ENTER of the DIALOG
        //i.e the Load balance policy page is displayed and the user has selected one among
        //the policies supported and NEXT button is clicked, the control of the DIALOG
        //is passed to the Path selection page and if the user has Selected Roundrobin policy
        //or LeastQueueDepth policy in Load balance policy page then all the other paths 
        //are present in selected paths list box
        //In such a case the path selection pages controls are initialised as below,
        //1.The Add and Remove button are disabled
        //2.The User cannot edit the path selection page in such a case
        //3.No other controls would be enabled as well
        //4.All the paths if any in the Available paths list will move to the selected
        //paths list
        //Else the contol will have the controls all enabled and the 1st path in the Available
        //paths list is selected
        //====================================================================
        private void PathSelectionPage_Enter(object sender, EventArgs e)
        {
            // Checked can become true without that button's Enter handler ever running. This
            // branch therefore moves all paths again and locks both lists, so these policies
            // always use every path.
            if (true == RoundRobinRadioButton.Checked || true == LeastQueueDepthRadioButton.Checked)
            {
                AddButton.Enabled = false;
                RemoveButton.Enabled = false;
                SelectedPathsListBox.Enabled = false;
                AvailablePathsListBox.Enabled = false;
                foreach (object Item in AvailablePathsListBox.Items)
                {
                    SelectedPathsListBox.Items.Add(Item);
                }
                AvailablePathsListBox.Items.Clear();
            }
            else
            {
                AddButton.Enabled = true;
                RemoveButton.Enabled = true;
                SelectedPathsListBox.Enabled = true;
                AvailablePathsListBox.Enabled = true;
                if (AvailablePathsListBox.Items.Count != 0)
                {
                    // Index 0 is preselected so that Add or Remove has an item to move. The count
                    // check is needed because setting SelectedIndex to 0 on an empty list throws.
                    AvailablePathsListBox.SelectedIndex = 0;
                }
                if (SelectedPathsListBox.Items.Count != 0)
                {
                    SelectedPathsListBox.SelectedIndex = 0;
                }
            }
        }
        //====================================================================
        //PATH SELECTION PAGE
        //Event Handler when the FINISH button is clicked
        //Once the Finish Button is clicked the Change_LB Policy Dialog is Closed
        //====================================================================
        private void FinishButton_Click(object sender, EventArgs e)
        {
            // FinishButton's DialogResult is OK, so ShowDialog returns OK. This form applies
            // nothing itself; the outcome is left in m_uiSelectedLBPolicy and
            // SelectedPathsListBox.
            Close();
        }
        //====================================================================
        //PATH SELECTION PAGE
        //Event Handler when the user double clicks on any path in the Available paths list
        //Once the user double clicks on a path in the Available paths list then the path selction page turns into
        //the normal editable mode.the intended path is moved to the selected paths list and 
        //the pointer is moved on to the next available path in the Available paths list
        //====================================================================
        private void AvailablePathsListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click moves whatever item is currently selected, just as Add does. Finish
            // is recomputed even if nothing moves.
            AddButton_Click(sender, e);
        }
        //====================================================================
        //PATH SELECTION PAGE
        //Event Handler when the user double clicks on any path in the Selected paths list
        //Once the user double clicks on a path in the Selected paths list then the path selction page turns into
        //the normal editable mode.the intended path is moved to the Available paths list and 
        //the pointer is moved on to the next selected path in the selected path list
        //====================================================================
        private void SelectedPathsListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RemoveButton_Click(sender, e);
        }
        //====================================================================
        //PATH SELECTION PAGE
        //Event Handler when the Add button is clicked on the path selection page
        //Once the Add button is clicked then the path selction page turns into
        //the normal editable mode.the path at the Available paths list is selected to move into
        //the selected paths list box and the the pointer is moved onto next path
        //If the policy is failover policy then only 1 path can be added in the selected path list box
        //If the policy is Round Robin Subset only then at least 1 path should be in the the selected path list box
        //Note in the above 2 cases the Finish button is made enabled or disabled respectively
        //====================================================================
        private void AddButton_Click(object sender, EventArgs e)
        {
            // When nothing is selected, nothing moves, but the Finish state below is still
            // recomputed for the current policy.
            if (-1 != AvailablePathsListBox.SelectedIndex)
            {
                SelectedPathsListBox.Items.Add(AvailablePathsListBox.SelectedItem);
                AvailablePathsListBox.Items.Remove(AvailablePathsListBox.SelectedItem);
                // After a move, both lists go back to index 0 rather than the neighbouring item.
                // Both lists are Sorted, so the moved path lands in sort order.
                if (AvailablePathsListBox.Items.Count != 0)
                {
                    AvailablePathsListBox.SelectedIndex = 0;
                }
                if (SelectedPathsListBox.Items.Count != 0)
                {
                    SelectedPathsListBox.SelectedIndex = 0;
                }
            }
            // For Round Robin and Least Queue Depth, Finish is left as it is. In those modes the
            // lists are disabled and all paths are selected.
            if (true == FailOverRadioButton.Checked)
            {
                if (1 == SelectedPathsListBox.Items.Count)
                {
                    FinishButton.Enabled = true;
                }
                else
                {
                    FinishButton.Enabled = false;
                }
            }
            else
            {
                if (true == RoundRobinSubsetRadioButton.Checked)
                {
                    if (SelectedPathsListBox.Items.Count > 0)
                    {
                        FinishButton.Enabled = true;
                    }
                    else
                    {
                        FinishButton.Enabled = false;
                    }
                }
            }
        }
        //====================================================================
        //PATH SELECTION PAGE
        //Event Handler when the REMOVE button is clicked on the path selection page
        //Once the REMOVE button is clicked then the path selction page turns into
        //the normal editable mode.the path at the SELECTED paths list is selected 
        //to move into the Avaialble paths list box and the the pointer is moved onto next path
        //If the policy is failover policy then only 1 path can be added in the selected path list box
        //If the policy is Round Robin Subset only then at least 1 path should be in the the selected path list box
        //Note in the above 2 cases the Finish button is made enabled or disabled respectively
        //====================================================================
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // This mirrors AddButton_Click in the other direction. The Finish rules are the same:
            // exactly one path for Failover, at least one for Round Robin with Subset.
            if (-1 != SelectedPathsListBox.SelectedIndex)
            {
                AvailablePathsListBox.Items.Add(SelectedPathsListBox.SelectedItem);
                SelectedPathsListBox.Items.Remove(SelectedPathsListBox.SelectedItem);
                if (AvailablePathsListBox.Items.Count != 0)
                {
                    AvailablePathsListBox.SelectedIndex = 0;
                }
                if (SelectedPathsListBox.Items.Count != 0)
                {
                    SelectedPathsListBox.SelectedIndex = 0;
                }
            }
            if (true == FailOverRadioButton.Checked)
            {
                if (1 == SelectedPathsListBox.Items.Count)
                {
                    FinishButton.Enabled = true;
                }
                else
                {
                    FinishButton.Enabled = false;
                }
            }
            else
            {
                if (true == RoundRobinSubsetRadioButton.Checked)
                {
                    if (SelectedPathsListBox.Items.Count > 0)
                    {
                        FinishButton.Enabled = true;
                    }
                    else
                    {
                        FinishButton.Enabled = false;
                    }
                }
            }
        }
        //====================================================================
        //SUMMARY PAGE
        //Event Handler when the SUMMARY page is getting on ENTER of the Change LB policy dialog
        //All the previous page data right from the load balance selected policy and path selection data is stored to the
        //Class Object and hence diaplayed as below
        //THE Selected Load balance policy, the Device Name, the Current Load balance policy and the path selected are printed as below
        //====================================================================
        private void SummaryPage_Enter(object sender, EventArgs e)
        {
            // The page's Enter fires on every visit. Clearing first stops a second visit from
            // appending a duplicate summary.
            SummaryTextBox.Clear();
            SummaryTextBox.AppendText("Device Name\t: " + m_szLunName + "\r\n");
            // The policy value is used as a 1-based index into szLBPolilcies, so 3 gives
            // "Round-Robin with Subset". It must be 1 to 4. Because the field is uint, a value of
            // 0 wraps to uint.MaxValue and the lookup throws.
            SummaryTextBox.AppendText("Current Policy\t: " + szLBPolilcies[m_uiCurrentLBPolicy - 1] + "\r\n");
            // m_uiSelectedLBPolicy stays 0 until one of the policy radio buttons' Enter handlers
            // has run. That handler must run before this page is entered, or the same lookup
            // throws.
            SummaryTextBox.AppendText("\r\nSelected Policy\t: " + szLBPolilcies[m_uiSelectedLBPolicy - 1] + "\r\n");
            SummaryTextBox.AppendText("Selected Paths");
            // The first path goes on the "Selected Paths" line after one tab. Later paths get two
            // tabs so they line up under it, for example "Selected Paths\t: A" and then "\t\t: B".
            bool IsFirstTime = true;
            foreach (object Item in SelectedPathsListBox.Items)
            {
                if (IsFirstTime == true)
                {
                    SummaryTextBox.AppendText("\t: " + Item.ToString() + "\r\n");
                    IsFirstTime = false;
                }
                else
                {
                    SummaryTextBox.AppendText("\t\t: " + Item.ToString() + "\r\n");
                }
            }
        }
    }
}
