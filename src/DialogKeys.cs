using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The OK and X keys at the foot of the selection dialogs.
/// </summary>
internal static class DialogKeys
{
    public static void AddOkCancel(Form form, int top)
    {
        Button ok = new Button();
        ok.Text = "OK";
        ok.BackColor = Color.White;
        ok.DialogResult = DialogResult.OK;
        ok.SetBounds(60, top, 120, 50);
        form.Controls.Add(ok);
        Button cancel = new Button();
        cancel.Text = "X";
        cancel.BackColor = Color.White;
        cancel.DialogResult = DialogResult.Cancel;
        cancel.SetBounds(220, top, 120, 50);
        form.Controls.Add(cancel);
    }
}
