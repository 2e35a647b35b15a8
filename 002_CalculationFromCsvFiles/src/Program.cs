/*
 * Enables visual styles, makes GDI text rendering the default and runs the CSV calculation form on
 * an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace CalculationFromCsvFiles
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormCsvFiles());
        }
    }
}
