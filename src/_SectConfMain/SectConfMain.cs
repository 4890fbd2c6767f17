/*
 * Provides two small touch dialogs for a configuration menu. OffsetAntenna reloads the shared
 * settings held in the static BackInfoSect, shows the antenna X and Y offsets on two keys and lets
 * each be edited through a number pad. The edited values live only in BackInfoSect until the exit
 * key saves them. PantallaTool starts one of two helper programs found next to the running
 * assembly and closes on its exit key. Both dialogs centre themselves and copy the stored language
 * to their keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using System.Net.Sockets;
using System.IO.Ports;

namespace _SectConfMain
{
    /// <summary>
    /// Dialog for editing the antenna X and Y offsets, in metres, which are saved when the dialog
    /// closes.
    /// </summary>
    public class OffsetAntenna : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Exit key; its click saves the settings and closes the dialog.
        /// </summary>
        private _TeclaFPSimple.TeclaFPSimple teclaFPSimple1;
        private _TeclaConfIbTd.TeclaConfIbTd teclaConfIbTdX;
        private _TeclaConfIbTd.TeclaConfIbTd teclaConfIbTdY;
        /// <summary>
        /// Shows the warning when a typed Y offset is replaced by a limit.
        /// </summary>
        private CMensajesFP.Mensaje mMensajes = new CMensajesFP.Mensaje();


        /// <summary>
        /// InitializeComponent must run before Location is set, because the centring uses the Width
        /// and Height that the designer code gives the form.
        /// </summary>
        public OffsetAntenna(int Idioma)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Centers the dialog on an 800x480 screen, so a form 400 pixels wide lands at x = 200.
            this.Location = new Point((800 - this.Width) / 2, (480 - this.Height) / 2);
            // Settings are reloaded before the keys are filled in, so the dialog always shows the
            // stored offsets.
            _BackInfoSect.BackInfoSect.GetInfoFromRegistry();
            UpdateTeclas();
        }

        private void Salir_Click(object sender, System.EventArgs e)
        {
            // Edits only change the in-memory values; they are written to the registry only when
            // this key closes the dialog.
            _BackInfoSect.BackInfoSect.SaveToRegistry();
            Close();
        }

        /// <summary>
        /// The constructor calls this after reloading the settings, so the keys show the stored
        /// offsets rather than the designer's "0".
        /// </summary>
        public void UpdateTeclas()
        {
            // "F3" keeps three decimals on the keys, so 1.2 shows as "1.200".
            teclaConfIbTdX.Dato = _BackInfoSect.BackInfoSect.OffsetAntenaX.ToString("F3");
            teclaConfIbTdY.Dato = _BackInfoSect.BackInfoSect.OffsetAntenaY.ToString("F3");

            // Each key takes the language from the stored settings.
            foreach (Control c in this.Controls)
            {
                // Only TeclaConfIbTd keys take a language here, so the exit key, a TeclaFPSimple,
                // is skipped.
                if (c is _TeclaConfIbTd.TeclaConfIbTd)
                    ((_TeclaConfIbTd.TeclaConfIbTd)c).Idioma = _BackInfoSect.BackInfoSect.Idioma;
            }
        }
        private void teclaConfIbTdOffY(object sender, System.EventArgs e)
        {
            // EditNumber returns true only when a value is accepted, so a cancelled edit leaves
            // the stored offset unchanged.
            if (teclaConfIbTdY.EditNumber(CMensajesFP.TextosMens.mens122, teclaConfIbTdY.Dato))
            {
                // Convert.ToSingle reads the text in the current culture's number format.
                float val = System.Convert.ToSingle(teclaConfIbTdY.Dato);
                // Values strictly between -2.5 and -0.1 are raised to -2.5, so -1 becomes -2.5,
                // and values below -10 become -10, so -12 becomes -10; either case shows a
                // message. Anything else, such as -5, -2.5 itself or 0.3, is stored as typed.
                if ((val < -0.1) && (val > -2.5))
                {
                    _BackInfoSect.BackInfoSect.OffsetAntenaY = -2.5;
                    mMensajes.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 58, 377);
                }
                else if (val < -10)
                { _BackInfoSect.BackInfoSect.OffsetAntenaY = -10; ; mMensajes.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 58, 377); }
                else _BackInfoSect.BackInfoSect.OffsetAntenaY = val;
            }
            // The key is refreshed from the stored value even when the edit is cancelled, and
            // always with three decimals, so -2.5 shows as "-2.500".
            teclaConfIbTdY.Dato = _BackInfoSect.BackInfoSect.OffsetAntenaY.ToString("F3");

        }

        /// <summary>
        /// Unlike Y, the X offset is stored as parsed, with no limits and no reformatting of the
        /// key text.
        /// </summary>
        private void teclaConfIbTdOffX(object sender, System.EventArgs e)
        {
            if (teclaConfIbTdX.EditNumber(CMensajesFP.TextosMens.mens122, teclaConfIbTdX.Dato))
            {
                _BackInfoSect.BackInfoSect.OffsetAntenaX = System.Convert.ToDouble(teclaConfIbTdX.Dato);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetAntenna));
            this.teclaFPSimple1 = new _TeclaFPSimple.TeclaFPSimple();
            this.teclaConfIbTdX = new _TeclaConfIbTd.TeclaConfIbTd();
            this.teclaConfIbTdY = new _TeclaConfIbTd.TeclaConfIbTd();
            this.SuspendLayout();
            // 
            // teclaFPSimple1
            // 
            this.teclaFPSimple1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaFPSimple1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaFPSimple1.ImageBack0")));
            this.teclaFPSimple1.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("teclaFPSimple1.ImageBack1")));
            this.teclaFPSimple1.Location = new System.Drawing.Point(4, 125);
            this.teclaFPSimple1.Name = "teclaFPSimple1";
            this.teclaFPSimple1.Size = new System.Drawing.Size(70, 70);
            this.teclaFPSimple1.TabIndex = 37;
            this.teclaFPSimple1.Click += new System.EventHandler(this.Salir_Click);
            // 
            // teclaConfIbTdX
            // 
            this.teclaConfIbTdX.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaConfIbTdX.Dato = "0";
            this.teclaConfIbTdX.DatoColor = System.Drawing.Color.Black;
            this.teclaConfIbTdX.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdX.DatoY = 55;
            this.teclaConfIbTdX.Idioma = -1;
            this.teclaConfIbTdX.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaConfIbTdX.ImageBack0")));
            this.teclaConfIbTdX.Location = new System.Drawing.Point(4, 3);
            this.teclaConfIbTdX.MargenDatoUnit = 1;
            this.teclaConfIbTdX.Name = "teclaConfIbTdX";
            this.teclaConfIbTdX.Size = new System.Drawing.Size(190, 116);
            this.teclaConfIbTdX.TabIndex = 52;
            this.teclaConfIbTdX.Title0Color = System.Drawing.Color.White;
            this.teclaConfIbTdX.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdX.Title0Num = -1;
            this.teclaConfIbTdX.Title0Text = "";
            this.teclaConfIbTdX.Title0Y = 5;
            this.teclaConfIbTdX.Title1Color = System.Drawing.Color.White;
            this.teclaConfIbTdX.Title1Enabled = true;
            this.teclaConfIbTdX.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdX.Title1Num = -1;
            this.teclaConfIbTdX.Title1Text = "offset X";
            this.teclaConfIbTdX.Title1Y = 25;
            this.teclaConfIbTdX.UnitColor = System.Drawing.Color.Black;
            this.teclaConfIbTdX.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdX.UnitNum = 109;
            this.teclaConfIbTdX.UnitText = "m";
            this.teclaConfIbTdX.UnitY = 72;
            this.teclaConfIbTdX.Click += new System.EventHandler(this.teclaConfIbTdOffX);
            // 
            // teclaConfIbTdY
            // 
            this.teclaConfIbTdY.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaConfIbTdY.Dato = "0";
            this.teclaConfIbTdY.DatoColor = System.Drawing.Color.Black;
            this.teclaConfIbTdY.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdY.DatoY = 55;
            this.teclaConfIbTdY.Idioma = -1;
            this.teclaConfIbTdY.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaConfIbTdY.ImageBack0")));
            this.teclaConfIbTdY.Location = new System.Drawing.Point(200, 3);
            this.teclaConfIbTdY.MargenDatoUnit = 1;
            this.teclaConfIbTdY.Name = "teclaConfIbTdY";
            this.teclaConfIbTdY.Size = new System.Drawing.Size(190, 116);
            this.teclaConfIbTdY.TabIndex = 53;
            this.teclaConfIbTdY.Title0Color = System.Drawing.Color.White;
            this.teclaConfIbTdY.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdY.Title0Num = -1;
            this.teclaConfIbTdY.Title0Text = "";
            this.teclaConfIbTdY.Title0Y = 5;
            this.teclaConfIbTdY.Title1Color = System.Drawing.Color.White;
            this.teclaConfIbTdY.Title1Enabled = true;
            this.teclaConfIbTdY.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdY.Title1Num = -1;
            this.teclaConfIbTdY.Title1Text = "offset Y";
            this.teclaConfIbTdY.Title1Y = 25;
            this.teclaConfIbTdY.UnitColor = System.Drawing.Color.Black;
            this.teclaConfIbTdY.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTdY.UnitNum = 109;
            this.teclaConfIbTdY.UnitText = "m";
            this.teclaConfIbTdY.UnitY = 72;
            this.teclaConfIbTdY.Click += new System.EventHandler(this.teclaConfIbTdOffY);
            // 
            // OffsetAntenna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(394, 201);
            this.ControlBox = false;
            this.Controls.Add(this.teclaConfIbTdY);
            this.Controls.Add(this.teclaConfIbTdX);
            this.Controls.Add(this.teclaFPSimple1);
            this.ForeColor = System.Drawing.Color.Navy;
            this.Name = "OffsetAntenna";
            this.Text = "Menu config";
            this.ResumeLayout(false);
        }
        #endregion


    }



    /// <summary>
    /// Dialog with two keys that each start a helper program from the folder of the running
    /// assembly.
    /// </summary>
    public class PantallaTool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder of the running assembly, set once in the constructor and joined with a program
        /// name by each launch handler.
        /// </summary>
        private String carpeta;
        private System.ComponentModel.IContainer components;
        private _TeclaConfIbTd.TeclaConfIbTd teclaConfIbTd1;
        private _TeclaConfIbTd.TeclaConfIbTd teclaConfIbTd2;
        private _TeclaFPSimple.TeclaFPSimple teclaFPSimple1;
        private CMensajesFP.Mensaje mMensajes = new CMensajesFP.Mensaje();

        #region Windows Form Designer generated code
        public PantallaTool(int Idioma)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The helper programs are looked for next to this assembly, so they must be installed
            // in the same folder.
            carpeta = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            this.Location = new Point((800 - this.Width) / 2, (480 - this.Height) / 2);
            // Both TeclaConfIbTd and TeclaConfIbTdCo keys take the stored language.
            foreach (Control c in this.Controls)
            {
                if (c is _TeclaConfIbTd.TeclaConfIbTd)
                    ((_TeclaConfIbTd.TeclaConfIbTd)c).Idioma = _BackInfoSect.BackInfoSect.Idioma;
                if (c is _TeclaConfIbTdCo.TeclaConfIbTdCo)
                    ((_TeclaConfIbTdCo.TeclaConfIbTdCo)c).Idioma = _BackInfoSect.BackInfoSect.Idioma;
            }
        }

        /// <summary>
        /// Starts BackupRegistry.exe from carpeta when the backup key is clicked.
        /// </summary>
        private void HacerTool(object sender, System.EventArgs e)
        {
            try
            {
                // The helper is started and left running; this dialog does not wait for it to
                // exit.
                Process p = new Process();
                // The name is appended with a backslash, so carpeta must not already end in one;
                // for a folder "C:\App" the file is "C:\App\BackupRegistry.exe".
                p.StartInfo.FileName = carpeta + "\\BackupRegistry.exe";
                p.Start();

            }
            catch
            {
                // Any failure to start the helper shows a message instead of closing the dialog.
                mMensajes.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 13, 46);
            }

        }

        /// <summary>
        /// Starts LOADWIDTHSECTIONS.exe the same way as HacerTool, with its own error message.
        /// </summary>
        private void LoadSect(object sender, System.EventArgs e)
        {
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = carpeta + "\\LOADWIDTHSECTIONS.exe";
                p.Start();
            }
            catch
            {
                // A failed start shows message 43 instead of the 13 used by HacerTool.
                mMensajes.MostrarOK(_BackInfoSect.BackInfoSect.Idioma, 43, 46);
            }
        }

        /// <summary>
        /// Closing here saves nothing, because nothing in this dialog changes the settings.
        /// </summary>
        private void teclasCommon(object sender, System.EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PantallaTool));
            this.teclaConfIbTd1 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.teclaConfIbTd2 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.teclaFPSimple1 = new _TeclaFPSimple.TeclaFPSimple();
            this.SuspendLayout();
            // 
            // teclaConfIbTd1
            // 
            this.teclaConfIbTd1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaConfIbTd1.Dato = "";
            this.teclaConfIbTd1.DatoColor = System.Drawing.Color.Black;
            this.teclaConfIbTd1.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd1.DatoY = 55;
            this.teclaConfIbTd1.Idioma = -1;
            this.teclaConfIbTd1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaConfIbTd1.ImageBack0")));
            this.teclaConfIbTd1.Location = new System.Drawing.Point(3, 3);
            this.teclaConfIbTd1.MargenDatoUnit = 1;
            this.teclaConfIbTd1.Name = "teclaConfIbTd1";
            this.teclaConfIbTd1.Size = new System.Drawing.Size(190, 116);
            this.teclaConfIbTd1.TabIndex = 46;
            this.teclaConfIbTd1.Title0Color = System.Drawing.Color.White;
            this.teclaConfIbTd1.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd1.Title0Num = 79;
            this.teclaConfIbTd1.Title0Text = "Backup config";
            this.teclaConfIbTd1.Title0Y = 5;
            this.teclaConfIbTd1.Title1Color = System.Drawing.Color.White;
            this.teclaConfIbTd1.Title1Enabled = true;
            this.teclaConfIbTd1.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd1.Title1Num = 80;
            this.teclaConfIbTd1.Title1Text = "tool";
            this.teclaConfIbTd1.Title1Y = 25;
            this.teclaConfIbTd1.UnitColor = System.Drawing.Color.Black;
            this.teclaConfIbTd1.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd1.UnitNum = -1;
            this.teclaConfIbTd1.UnitText = "";
            this.teclaConfIbTd1.UnitY = 72;
            this.teclaConfIbTd1.Click += new System.EventHandler(this.HacerTool);
            // 
            // teclaConfIbTd2
            // 
            this.teclaConfIbTd2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaConfIbTd2.Dato = "";
            this.teclaConfIbTd2.DatoColor = System.Drawing.Color.Black;
            this.teclaConfIbTd2.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd2.DatoY = 55;
            this.teclaConfIbTd2.Idioma = -1;
            this.teclaConfIbTd2.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaConfIbTd2.ImageBack0")));
            this.teclaConfIbTd2.Location = new System.Drawing.Point(199, 3);
            this.teclaConfIbTd2.MargenDatoUnit = 1;
            this.teclaConfIbTd2.Name = "teclaConfIbTd2";
            this.teclaConfIbTd2.Size = new System.Drawing.Size(190, 116);
            this.teclaConfIbTd2.TabIndex = 55;
            this.teclaConfIbTd2.Title0Color = System.Drawing.Color.White;
            this.teclaConfIbTd2.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd2.Title0Num = 203;
            this.teclaConfIbTd2.Title0Text = "Load config";
            this.teclaConfIbTd2.Title0Y = 5;
            this.teclaConfIbTd2.Title1Color = System.Drawing.Color.White;
            this.teclaConfIbTd2.Title1Enabled = true;
            this.teclaConfIbTd2.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd2.Title1Num = 80;
            this.teclaConfIbTd2.Title1Text = "tool";
            this.teclaConfIbTd2.Title1Y = 25;
            this.teclaConfIbTd2.UnitColor = System.Drawing.Color.Black;
            this.teclaConfIbTd2.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.teclaConfIbTd2.UnitNum = -1;
            this.teclaConfIbTd2.UnitText = "";
            this.teclaConfIbTd2.UnitY = 72;
            this.teclaConfIbTd2.Click += new System.EventHandler(this.LoadSect);
            // 
            // teclaFPSimple1
            // 
            this.teclaFPSimple1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaFPSimple1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaFPSimple1.ImageBack0")));
            this.teclaFPSimple1.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("teclaFPSimple1.ImageBack1")));
            this.teclaFPSimple1.Location = new System.Drawing.Point(3, 125);
            this.teclaFPSimple1.Name = "teclaFPSimple1";
            this.teclaFPSimple1.Size = new System.Drawing.Size(70, 70);
            this.teclaFPSimple1.TabIndex = 56;
            this.teclaFPSimple1.Click += new System.EventHandler(this.teclasCommon);
            // 
            // PantallaTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(396, 200);
            this.ControlBox = false;
            this.Controls.Add(this.teclaFPSimple1);
            this.Controls.Add(this.teclaConfIbTd2);
            this.Controls.Add(this.teclaConfIbTd1);
            this.Name = "PantallaTool";
            this.Text = "Menu Tools";
            this.ResumeLayout(false);
        }
        #endregion


    }

}
