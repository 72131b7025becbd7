using System;
using System.Drawing;
using System.Windows.Forms;

namespace PPView
{
    /// <summary>
    /// The start-up splash. ShowSplash shows it before the main window is created and keeps it
    /// up for the given time; the main window's OnLoad takes it down with Fadeout.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen m_Splash = null;

        private Label ProductNameLabel;

        public SplashScreen()
        {
            InitializeComponent();
            ProductNameLabel.Text = HelpStrings.ProductName;
        }

        /// <summary>
        /// Shows the splash and waits dMilliseconds before returning to the caller.
        /// </summary>
        public static void ShowSplash(int dMilliseconds)
        {
            m_Splash = new SplashScreen();
            m_Splash.Show();
            m_Splash.Refresh();
            Application.DoEvents();
            System.Threading.Thread.Sleep(dMilliseconds);
        }

        /// <summary>
        /// Closes the splash if one is shown.
        /// </summary>
        public static void Fadeout()
        {
            if (m_Splash != null)
            {
                m_Splash.Close();
                m_Splash = null;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ProductNameLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ProductNameLabel
            // 
            this.ProductNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.ProductNameLabel.Name = "ProductNameLabel";
            this.ProductNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.ProductNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
