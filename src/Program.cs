/*
 * Runs a new FormMain in a Windows Forms message loop on a single-threaded apartment thread,
 * returning when that form closes.
 */
using System;
using System.Windows.Forms;

namespace YoutubeSearch
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
