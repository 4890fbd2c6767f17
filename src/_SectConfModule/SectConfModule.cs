using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using _BackInfoSect;
using _TeclaConfIbTd;
using _TeclaFPSimple;

namespace _SectConfModule
{
    /// <summary>
    /// Edits the section module's settings (the module image BackInfoSectSyncro) one tile per
    /// number, twelve tiles a page. The modes are edited on Reventa and the filler byte is not
    /// shown; the section count belongs to the new firmware only. The exit key saves the image
    /// to the registry, where Reventa reads it back before sending it to the module.
    /// </summary>
    public class SectConfModule : Form
    {
        private object BIC;
        private List<FieldInfo> Campos = new List<FieldInfo>();
        private TeclaConfIbTd[] Teclas = new TeclaConfIbTd[12];
        private TeclaFPSimple teclaMas;
        private TeclaFPSimple teclaAtras;
        private CMensajesFP.Mensaje msg = new CMensajesFP.Mensaje();
        private int Page = 0;

        public SectConfModule(bool firmwareNew)
        {
            _BackInfoSectSyncro.BackInfoSectSyncro bic = new _BackInfoSectSyncro.BackInfoSectSyncro();
            bic.GetInfoFromRegistry();
            // Boxed once, so each tile edits the same copy through its field.
            BIC = bic;
            foreach (FieldInfo f in typeof(_BackInfoSectSyncro.BackInfoSectSyncro).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType.IsEnum || f.Name == "cRelleno2" || (f.Name == "cCountSections" && !firmwareNew))
                    continue;
                Campos.Add(f);
            }

            BackColor = Color.Navy;
            ClientSize = new Size(798, 455);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            for (int i = 0; i < Teclas.Length; i++)
            {
                Teclas[i] = new TeclaConfIbTd();
                Teclas[i].BackColor = Color.FromArgb(255, 255, 192);
                Teclas[i].Location = new Point(9 + (i % 4) * 197, 5 + (i / 4) * 122);
                Teclas[i].Title1Enabled = false;
                Teclas[i].Click += new EventHandler(Tecla_Click);
                Controls.Add(Teclas[i]);
            }
            teclaAtras = new TeclaFPSimple();
            teclaAtras.BackColor = Color.FromArgb(255, 255, 192);
            teclaAtras.Location = new Point(5, 379);
            teclaAtras.Click += new EventHandler(teclaAtras_Click);
            Controls.Add(teclaAtras);
            teclaMas = new TeclaFPSimple();
            teclaMas.BackColor = Color.FromArgb(255, 255, 192);
            teclaMas.Location = new Point(722, 379);
            teclaMas.Click += new EventHandler(teclaMas_Click);
            Controls.Add(teclaMas);
            ShowPage();
        }

        private int CountPages
        {
            get { return (Campos.Count + Teclas.Length - 1) / Teclas.Length; }
        }

        private void ShowPage()
        {
            Text = "Modulo " + (Page + 1) + "/" + CountPages;
            for (int i = 0; i < Teclas.Length; i++)
            {
                int n = Page * Teclas.Length + i;
                Teclas[i].Visible = n < Campos.Count;
                if (n < Campos.Count)
                {
                    Teclas[i].Title0Text = Campos[n].Name;
                    Teclas[i].Dato = Campos[n].GetValue(BIC).ToString();
                    Teclas[i].Tag = Campos[n];
                }
            }
        }

        private void Tecla_Click(object sender, EventArgs e)
        {
            TeclaConfIbTd tecla = (TeclaConfIbTd)sender;
            FieldInfo campo = (FieldInfo)tecla.Tag;
            if (tecla.EditNumber(campo.Name, tecla.Dato))
            {
                try
                {
                    // Text out of the field's range (a byte above 255, a negative number) fails
                    // here and leaves the stored value.
                    campo.SetValue(BIC, Convert.ChangeType(tecla.Dato, campo.FieldType));
                }
                catch
                {
                    msg.MostrarOK(BackInfoSect.Idioma, 75, 7);
                }
                tecla.Dato = campo.GetValue(BIC).ToString();
            }
        }

        private void teclaMas_Click(object sender, EventArgs e)
        {
            Page++;
            if (Page >= CountPages)
                Page = 0;
            ShowPage();
        }

        private void teclaAtras_Click(object sender, EventArgs e)
        {
            ((_BackInfoSectSyncro.BackInfoSectSyncro)BIC).SaveToRegistry();
            Close();
        }
    }
}
