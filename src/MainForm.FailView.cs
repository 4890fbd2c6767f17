using System;
using System.Windows.Forms;
using _BackInfoSect;

public sealed partial class MainForm : Form
{
    // The section strip's options key opens the section failure view.
    private void OnSectionsOptionsClick(object sender, EventArgs e)
    {
        // The view reads the module port itself, so the port is closed while it runs and reopened
        // only if it was open to begin with.
        bool portWasOpen = this.sectionsControl.IsPortOpen();
        if (portWasOpen)
        {
            this.sectionsControl.ClosePort();
        }
        _SectFailView.SectFailView sectFailView = new _SectFailView.SectFailView(BackInfoSect.Idioma, BackInfoSect.PortModuleSpeed, BackInfoSect.PortModuleNumber);
        sectFailView.ShowDialog();
        sectFailView.Close();
        if (portWasOpen)
        {
            this.sectionsControl.OpenPort();
        }
    }
}
