/*
 * Start-up menu. Each button click creates and shows a new hexapod, autonomous hexapod, rover or
 * servo-setup form, and the Exit menu item ends the application.
 */
using System;
using System.Windows.Forms;

namespace Bramevel._0
{
    public partial class ChoiceForm : Form
    {
        public ChoiceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zero servos button: opens the manual servo screen; each click makes a new form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Form HexapodConfig = new HexapodConfig();
            HexapodConfig.Show();
        }

        private void RoverButton_Click(object sender, EventArgs e)
        {
            Form RoverForm = new RoverForm();
            RoverForm.Show();
        }

        /// <summary>
        /// Show is modeless, so this menu stays usable and a second click opens a second, separate
        /// window.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form HexapodForm = new HexapodForm();
            HexapodForm.Show();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Closes every open form, including any launched from here, and lets Application.Run
            // in Main return.
            Application.Exit();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Form AIForm = new AI();
            AIForm.Show();
        }
    }
}
