using System;
using System.Windows.Forms;


namespace FFIV_The_Lunarian_Shuffle
{
    /// <summary>
    /// Windows Forms entry point. STAThread is required for the UI thread.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RandomizerForm());
        }
    }
}
