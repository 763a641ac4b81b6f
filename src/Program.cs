using System;
using System.Windows.Forms;

namespace Bramevel._0
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the mode menu; closing it or choosing Exit ends the application.
            Application.Run(new ChoiceForm());
            
        }
    }
}
