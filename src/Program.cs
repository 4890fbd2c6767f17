using System;
using System.Windows.Forms;

static class Program
{
    /// <summary>
    /// The start. MainForm's constructor loads the settings and checks the licence; when the
    /// check refuses, it closes the form, and the program ends without running it.
    /// </summary>
    [STAThread]
    static void Main()
    {
        MainForm mainForm = new MainForm();
        if (!mainForm.IsDisposed)
        {
            Application.Run(mainForm);
        }
    }
}
