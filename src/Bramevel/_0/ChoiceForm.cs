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
        /// Zero servos button; the handler does nothing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void RoverButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the manual hexapod form alongside this menu; each click makes a new form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form HexapodForm = new HexapodForm();
            HexapodForm.Show();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the autonomous mode form; each click makes a new form.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Form AIForm = new AI();
            AIForm.Show();
        }
    }
}
