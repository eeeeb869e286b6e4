/*
 * Runs a MainWindow as the program's main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace NetSpeed
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainWindow());
        }
    }
}
