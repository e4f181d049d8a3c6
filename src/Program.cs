/*
 * Starts Windows Forms with the serial settings window as the main form.
 */
using System;
using System.Windows.Forms;

namespace Coil_Winder_ALVAVO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmSerial_COM());
        }
    }
}
