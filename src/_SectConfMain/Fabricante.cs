/*
 * Shows configuration keys on two overlapping panels and edits the static BackInfoSect values in
 * place. The constructor loads those values from the registry and fills every key's text through
 * UpdateTeclas. Numeric keys open an entry box and parse the result back into BackInfoSect. Yes/no
 * keys flip a flag and redraw their text. Other keys open the port, colour or other-configuration
 * dialogs. Pressing the exit key writes everything to the registry and closes the form, and the
 * page key switches which panel is in front.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using _CPorts;
using _BackInfoSect;
using _OtherConfigurationsSect;
using CMensajesFP;
using _GetStringIdioma ;

namespace _SectConfMain
{
	/// <summary>
	/// Two-page form of configuration keys that edit the static BackInfoSect values in place.
	/// </summary>
	public class Fabricante : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used by every numeric handler's catch block to show an OK message in the current
		/// language.
		/// </summary>
		private Mensaje Mens;
		public bool UpdateSoft;
		/// <summary>
		/// Selects the visible panel: 0 is the basic page and 1 is the extras page. Only
		/// MenosMas_Click changes it.
		/// </summary>
		private int Page=0;
		private System.ComponentModel.IContainer components;
		private _TeclaConfIbTd.TeclaConfIbTd TimerBar;
		private _TeclaConfIbTd.TeclaConfIbTd TimerShp;
		private _TeclaConfIbTd.TeclaConfIbTd DesDistanceRectToPoint;
		private _TeclaConfIbTd.TeclaConfIbTd PortNumber;
		private _TeclaConfIbTd.TeclaConfIbTd GradesAverageCount;
		private _TeclaConfIbTd.TeclaConfIbTd EnableAverageVelocity;
		private _TeclaConfIbTd.TeclaConfIbTd FactorSolapamiento;
		private _TeclaConfIbTd.TeclaConfIbTd ColorNoZolapado;
		private _TeclaConfIbTd.TeclaConfIbTd VelocidadManual;
		private _TeclaConfIbTd.TeclaConfIbTd PlayExtert;
		private _TeclaConfIbTd.TeclaConfIbTd OtherConfigs;
		private _TeclaConfIbTd.TeclaConfIbTd SpeedAverageCount;
		private System.Windows.Forms.Panel PanelOpcionesBasicas;
		private _TeclaFPSimple.TeclaFPSimple MenosMas;
		private _TeclaFPSimple.TeclaFPSimple SalirTecla;
		/// <summary>
		/// Empty until the constructor loads them, and then written as the text of every yes/no
		/// key.
		/// </summary>
		private string StrSi=String.Empty;
		private string StrNo=String.Empty;
		private System.Drawing.SizeF MyTamMain = new System.Drawing.SizeF();
		private System.Drawing.SizeF MyTamActual = new System.Drawing.SizeF();
		private System.Windows.Forms.Panel PanelOpcionesExtras;
		private _TeclaConfIbTd.TeclaConfIbTd OutToModulo;
		private _TeclaConfIbTd.TeclaConfIbTd PlayStopAuto;

		/// <summary>
		/// The registry must be loaded before the language strings are read, and StrSi and StrNo
		/// must be set before UpdateTeclas uses them.
		/// </summary>
		public Fabricante()
		{
			// Must run first, because ShowPage and UpdateTeclas both read the panels and keys that
			// InitializeComponent creates.
			InitializeComponent();

			Mens = new Mensaje();

			// CARGO VALORES DE REGISTROS
			BackInfoSect.GetInfoFromRegistry();
			StrSi=GetStringIdioma.GetString(BackInfoSect.Idioma,701);
			StrNo=GetStringIdioma.GetString(BackInfoSect.Idioma,702);

			// ShowPage reads its title in BackInfoSect.Idioma, so it can only run after the
			// registry has been loaded.
			ShowPage();
			UpdateTeclas();
		} 

		/// <summary>
		/// Multiplies sizes by the factors and truncates to int, so a factor of 1.5 turns a key at
		/// Left 11 with Width 190 into Left 16 with Width 285.
		/// </summary>
		private void SetTamMainMyForm()
		{
			this.Width=(int)((MyTamMain.Width)* this.Width);
			this.Height=(int)((MyTamMain.Height)* this.Height);

			// Only direct children of the form are scaled. The form size uses MyTamMain and the
			// keys use MyTamActual, and both are zero-sized until assigned.
			foreach(Control MyControl in this.Controls) 
			{
				if(MyControl is _TeclaConfIbTd.TeclaConfIbTd) 
				{
					MyControl.Left=(int)(MyControl.Left*MyTamActual.Width);
					MyControl.Top=(int)(MyControl.Top*MyTamActual.Height);
					MyControl.Height=(int)(MyControl.Height*MyTamActual.Height);
					MyControl.Width=(int)(MyControl.Width*MyTamActual.Width);
				}

				if(MyControl is _TeclaConfIbTdCo.TeclaConfIbTdCo) 
				{
					MyControl.Left=(int)(MyControl.Left*MyTamActual.Width);
					MyControl.Top=(int)(MyControl.Top*MyTamActual.Height);
					MyControl.Height=(int)(MyControl.Height*MyTamActual.Height);
					MyControl.Width=(int)(MyControl.Width*MyTamActual.Width);
				}

				if(MyControl is _TeclaFPSimple.TeclaFPSimple) 
				{
					MyControl.Left=(int)(MyControl.Left*MyTamActual.Width);
					MyControl.Top=(int)(MyControl.Top*MyTamActual.Height);
					MyControl.Height=(int)(MyControl.Height*MyTamActual.Height);
					MyControl.Width=(int)(MyControl.Width*MyTamActual.Width);
				}
			}
		}

		/// <summary>
		/// Rewrites every key from the current BackInfoSect values. It runs after each toggle and
		/// after the other-configuration dialog, so its text always matches the static state.
		/// </summary>
		public void UpdateTeclas()
		{
			// The keys sit inside the two panels, so the panels' children are visited.
			foreach(Control MyPanel in this.Controls) 
			foreach(Control MyControl in MyPanel.Controls) 
			{
				if(MyControl is _TeclaConfIbTd.TeclaConfIbTd) 
				{
					((_TeclaConfIbTd.TeclaConfIbTd)MyControl).Idioma=BackInfoSect.Idioma;
				}
				if(MyControl is _TeclaConfIbTdCo.TeclaConfIbTdCo) 
				{
					((_TeclaConfIbTdCo.TeclaConfIbTdCo)MyControl).Idioma=BackInfoSect.Idioma;
				}
			}

			// Both timers are kept in steps of 50 and multiplied back for display, so a stored 4
			// shows as "200".
			TimerBar.Dato = (BackInfoSect.TimerBar*50).ToString();
			TimerShp.Dato = (BackInfoSect.TimerShp*50).ToString();
			// The counts show as plain integers. The distance always shows two decimals, so 1.5
			// appears as "1.50".
			GradesAverageCount.Dato = BackInfoSect.GradesAverageCount.ToString();
			SpeedAverageCount.Dato = BackInfoSect.SpeedAverageCount.ToString();
			DesDistanceRectToPoint.Dato = BackInfoSect.DesDistanceRectToPoint.ToString("0.00");
			FactorSolapamiento.Dato = BackInfoSect.FactorSolapamiento.ToString();
			if (BackInfoSect.SpeedManualEnableFuntion)
				VelocidadManual.Dato=StrSi;
			else 
			{
				VelocidadManual.Dato=StrNo;
				// Turning the function off also clears manual mode, so this refresh changes state
				// as well as the display.
				BackInfoSect.SpeedManualMode=false;
			}
			// These three toggles only change the displayed text, unlike the manual-speed branch
			// above.
			if (BackInfoSect.PlayStopExternEnable)
				PlayExtert.Dato=StrSi;
			else 
				PlayExtert.Dato=StrNo;


			if (BackInfoSect.PlayStopAutoEnable)
				PlayStopAuto.Dato=StrSi;
			else 
				PlayStopAuto.Dato=StrNo;

			if (BackInfoSect.EnableKeysModeModulo)
				OutToModulo.Dato=StrSi;
			else 
				OutToModulo.Dato=StrNo;
		}

		/// <summary>
		/// The entered text is parsed only when EditNumber returns true. Otherwise BackInfoSect is
		/// left untouched.
		/// </summary>
		private void TimerBar_Click(object sender, System.EventArgs e)
		{
			if (TimerBar.EditNumber(StringLookup.ae(1723838123),TimerBar.Dato))
			{
				try
				{
					// Integer division stores the value in steps of 50 and drops the remainder, so
					// 175 is stored as 3 and shown back as 150. A non-numeric or overflowing entry
					// throws before the assignment, leaving the stored value unchanged.
					BackInfoSect.TimerBar = System.Convert.ToInt32(TimerBar.Dato)/50;
					TimerBar.Dato = (BackInfoSect.TimerBar*50).ToString();
				}
				catch
				{
					// Every exception from the conversion ends here, so a bad entry only produces
					// the message.
					Mens.MostrarOK(BackInfoSect.Idioma,75,7);
				}
			}
		}

		/// <summary>
		/// Follows the same rule of steps of 50 as TimerBar, so an entry of 230 is stored as 4 and
		/// shown as "200".
		/// </summary>
		private void TimerShp_Click(object sender, System.EventArgs e)
		{
			if (TimerShp.EditNumber(StringLookup.ae(1723838123),TimerShp.Dato))
			{
				try
				{
					BackInfoSect.TimerShp = System.Convert.ToInt32(TimerShp.Dato)/50;
					TimerShp.Dato = (BackInfoSect.TimerShp*50).ToString();
				}
				catch
				{
					Mens.MostrarOK(BackInfoSect.Idioma,75,7);
				}
			}
		}



		/// <summary>
		/// The key text is not reformatted after parsing, so "2.5" stays as typed until the next
		/// UpdateTeclas shows it as "2.50".
		/// </summary>
		private void DesDistanceRectToPoint_Click(object sender, System.EventArgs e)
		{
			if (DesDistanceRectToPoint.EditNumber(StringLookup.ae(1723838123),DesDistanceRectToPoint.Dato))
			{
				try
				{
					// Convert.ToSingle reads the current culture, the same culture the "0.00"
					// display format uses.
					BackInfoSect.DesDistanceRectToPoint = System.Convert.ToSingle(DesDistanceRectToPoint.Dato);
				}
				catch
				{
					Mens.MostrarOK(BackInfoSect.Idioma,75,7);
				}
			}
		}

		/// <summary>
		/// An entry of 20 is stored as 15 and the key shows "15". An entry of 10 is stored and
		/// shown unchanged. Zero and negative entries are stored as given.
		/// </summary>
		private void SpeedAverageCount_Click(object sender, System.EventArgs e)
		{
			if (SpeedAverageCount.EditNumber(StringLookup.ae(1723838123),SpeedAverageCount.Dato))
			{
				try
				{
					BackInfoSect.SpeedAverageCount = System.Convert.ToInt32(SpeedAverageCount.Dato);
					// Only an upper bound of 15 is applied. The key text is rewritten only when
					// the value was clamped.
					if ((BackInfoSect.SpeedAverageCount)>15)
					{
						BackInfoSect.SpeedAverageCount=15;
						SpeedAverageCount.Dato = BackInfoSect.SpeedAverageCount.ToString();
					}
				}
				catch
				{
					Mens.MostrarOK(BackInfoSect.Idioma,75,7);
				}
			}
		}

		/// <summary>
		/// An entry of 45 is stored and shown as 30.
		/// </summary>
		private void GradesAverageCount_Click(object sender, System.EventArgs e)
		{
			if (GradesAverageCount.EditNumber(StringLookup.ae(1723838123),GradesAverageCount.Dato))
			{
				try
				{
					BackInfoSect.GradesAverageCount = System.Convert.ToInt32(GradesAverageCount.Dato);
					// Only an upper bound of 30 is applied, as with the speed count.
					if ((BackInfoSect.GradesAverageCount)>30)
					{
						BackInfoSect.GradesAverageCount=30;
						GradesAverageCount.Dato = BackInfoSect.GradesAverageCount.ToString();
					}
				}
				catch
				{
					Mens.MostrarOK(BackInfoSect.Idioma,75,7);
				}
			}
		}

		/// <summary>
		/// No range is applied, and the key keeps the text as typed.
		/// </summary>
		private void FactorSolapamiento_Click(object sender, System.EventArgs e)
		{
			if (FactorSolapamiento.EditNumber(StringLookup.ae(1723838123),FactorSolapamiento.Dato))
			{
				try
				{
					// Parsed as double and then narrowed to Single, so precision beyond float is
					// lost.
					BackInfoSect.FactorSolapamiento = (Single)System.Convert.ToDouble(FactorSolapamiento.Dato);
				}
				catch
				{
					Mens.MostrarOK(BackInfoSect.Idioma,75,7);
				}
			}
		}

		private void EnableAverageVelocity_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The dialog starts from the current port and speed. The PortNumber key's text is not
		/// changed by this handler or by UpdateTeclas.
		/// </summary>
		private void PortNumber_Click(object sender, System.EventArgs e)
		{
			PortFP MyPort = new PortFP(BackInfoSect.PortAntenaNumber,BackInfoSect.PortAntenaSpeed);
			MyPort.ShowDialog();
			// The port and speed are copied back however the dialog was closed. The colour dialog
			// below copies only when ResuIsOk is true.
			BackInfoSect.PortAntenaNumber=MyPort.ResuPort;
			BackInfoSect.PortAntenaSpeed=MyPort.ResuSpeed ;
			MyPort.Close();
			MyPort.Dispose();
		}

		/// <summary>
		/// The colour is held as a string and is replaced only when the dialog reports OK.
		/// </summary>
		private void ColorNoZolapado_Click(object sender, System.EventArgs e)
		{
			_SelectColor.SelectColor MyColor = new _SelectColor.SelectColor(BackInfoSect.ColorNoZolapado);
			MyColor.ShowDialog();
			if (MyColor.ResuIsOk==true)
				BackInfoSect.ColorNoZolapado=MyColor.ResuStringColor;
			MyColor.Close();
			MyColor.Dispose();
		}

		private void OtherConfigs_Click(object sender, System.EventArgs e)
		{
			// Saving first lets the other dialog start from this page's pending edits. Reloading
			// afterwards brings its changes back here, at the cost of re-reading every value from
			// the registry.
			BackInfoSect.SaveToRegistry();
			ConfigurationMain MyConfig = new ConfigurationMain();
			MyConfig.ShowDialog();
			MyConfig.Close();
			MyConfig.Dispose();
			BackInfoSect.GetInfoFromRegistry();
			UpdateTeclas();
		}

		private void Fabricante_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Resetting the position on every paint keeps the form pinned to the top-left corner.
			this.Location = new Point(0,0);
		}

		/// <summary>
		/// Turning the function off goes through UpdateTeclas, which also clears SpeedManualMode.
		/// </summary>
		private void VelocidadManual_Click(object sender, System.EventArgs e)
		{
			BackInfoSect.SpeedManualEnableFuntion=!BackInfoSect.SpeedManualEnableFuntion;
			UpdateTeclas();
		}

		private void PlayExtert_Click(object sender, System.EventArgs e)
		{
			BackInfoSect.PlayStopExternEnable=!BackInfoSect.PlayStopExternEnable;
			UpdateTeclas();
		}

		/// <summary>
		/// Wired to SalirTecla. The save must come before Close so that the edits are written
		/// before the form goes away.
		/// </summary>
		private void BackInfoToRegistry_Click(object sender, System.EventArgs e)
		{
			// Values edited on this page reach the registry only here or before the
			// other-configurations dialog opens.
			BackInfoSect.SaveToRegistry();
			this.Close();
		}

		private void PlayStopAuto_Click(object sender, System.EventArgs e)
		{
			BackInfoSect.PlayStopAutoEnable=!BackInfoSect.PlayStopAutoEnable;
			UpdateTeclas();
		}

		private void MenosMas_Click(object sender, System.EventArgs e)
		{
			// Page cycles 0, 1, 0. ShowPage handles only those two values.
			Page++;
			if (Page>1) 
				Page=0;
			ShowPage();
		}

		/// <summary>
		/// The window title is language string 446 followed by a page suffix. A Page value other
		/// than 0 or 1 leaves both the panel order and the title unchanged.
		/// </summary>
		private void ShowPage()
		{
			string Title;
			Title=GetStringIdioma.GetString(BackInfoSect.Idioma,446);
			switch(Page) 
			{
				case 0:
					// Both panels share the same location and size, so bringing one to the front
					// is what selects the visible page.
					PanelOpcionesBasicas.BringToFront();
					this.Text = Title + @"-FP1";
					break;
				case 1:
					PanelOpcionesExtras.BringToFront();
					this.Text = Title + @"-FP2";
					break;
			}
		}

		/// <summary>
		/// Flips the flag and shows the new state, with no other effect on BackInfoSect.
		/// </summary>
		private void OutToModulo_Click(object sender, System.EventArgs e)
		{
			// Only this key's text is refreshed here rather than calling UpdateTeclas.
			BackInfoSect.EnableKeysModeModulo=!BackInfoSect.EnableKeysModeModulo;
			if (BackInfoSect.EnableKeysModeModulo)
				OutToModulo.Dato=StrSi;
			else
				OutToModulo.Dato=StrNo;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds twelve keys on the basic panel and two on the extras panel. Both panels are 800
		/// by 370 at the origin. The exit and page keys sit on the form itself below the panels, at
		/// y 379, so they stay visible on either page. The extras keys reuse the positions of
		/// TimerBar and TimerShp, which is why only the front panel's keys can be seen. Every key
		/// starts with Idioma set to -1 until UpdateTeclas assigns the loaded language. Layout is
		/// suspended on both panels and the form while they are filled, and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fabricante));
			this.TimerBar = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TimerShp = new _TeclaConfIbTd.TeclaConfIbTd();
			this.DesDistanceRectToPoint = new _TeclaConfIbTd.TeclaConfIbTd();
			this.SpeedAverageCount = new _TeclaConfIbTd.TeclaConfIbTd();
			this.GradesAverageCount = new _TeclaConfIbTd.TeclaConfIbTd();
			this.EnableAverageVelocity = new _TeclaConfIbTd.TeclaConfIbTd();
			this.FactorSolapamiento = new _TeclaConfIbTd.TeclaConfIbTd();
			this.PortNumber = new _TeclaConfIbTd.TeclaConfIbTd();
			this.ColorNoZolapado = new _TeclaConfIbTd.TeclaConfIbTd();
			this.OtherConfigs = new _TeclaConfIbTd.TeclaConfIbTd();
			this.VelocidadManual = new _TeclaConfIbTd.TeclaConfIbTd();
			this.PlayExtert = new _TeclaConfIbTd.TeclaConfIbTd();
			this.PanelOpcionesBasicas = new System.Windows.Forms.Panel();
			this.MenosMas = new _TeclaFPSimple.TeclaFPSimple();
			this.SalirTecla = new _TeclaFPSimple.TeclaFPSimple();
			this.PanelOpcionesExtras = new System.Windows.Forms.Panel();
			this.OutToModulo = new _TeclaConfIbTd.TeclaConfIbTd();
			this.PlayStopAuto = new _TeclaConfIbTd.TeclaConfIbTd();
			this.PanelOpcionesBasicas.SuspendLayout();
			this.PanelOpcionesExtras.SuspendLayout();
			this.SuspendLayout();
			// 
			// TimerBar
			// 
			this.TimerBar.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.TimerBar.Dato = StringLookup.ae(1723834676);
			this.TimerBar.DatoColor = System.Drawing.Color.Black;
			this.TimerBar.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.TimerBar.DatoY = 55;
			this.TimerBar.Idioma = -1;
			this.TimerBar.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723837828))));
			this.TimerBar.Location = new System.Drawing.Point(11, 3);
			this.TimerBar.MargenDatoUnit = 1;
			this.TimerBar.Name = StringLookup.ae(1723837932);
			this.TimerBar.Size = new System.Drawing.Size(190, 116);
			this.TimerBar.TabIndex = 52;
			this.TimerBar.Title0Color = System.Drawing.Color.White;
			this.TimerBar.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.TimerBar.Title0Num = -1;
			this.TimerBar.Title0Text = StringLookup.ae(1723837903);
			this.TimerBar.Title0Y = 5;
			this.TimerBar.Title1Color = System.Drawing.Color.White;
			this.TimerBar.Title1Enabled = true;
			this.TimerBar.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.TimerBar.Title1Num = -1;
			this.TimerBar.Title1Text = StringLookup.ae(1723837731);
			this.TimerBar.Title1Y = 25;
			this.TimerBar.UnitColor = System.Drawing.Color.Black;
			this.TimerBar.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.TimerBar.UnitNum = -1;
			this.TimerBar.UnitText = StringLookup.ae(1723837750);
			this.TimerBar.UnitY = 72;
			this.TimerBar.Click += new System.EventHandler(this.TimerBar_Click);
			// 
			// TimerShp
			// 
			this.TimerShp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.TimerShp.Dato = StringLookup.ae(1723834676);
			this.TimerShp.DatoColor = System.Drawing.Color.Black;
			this.TimerShp.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.TimerShp.DatoY = 55;
			this.TimerShp.Idioma = -1;
			this.TimerShp.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723837757))));
			this.TimerShp.Location = new System.Drawing.Point(207, 3);
			this.TimerShp.MargenDatoUnit = 1;
			this.TimerShp.Name = StringLookup.ae(1723837797);
			this.TimerShp.Size = new System.Drawing.Size(190, 116);
			this.TimerShp.TabIndex = 53;
			this.TimerShp.Title0Color = System.Drawing.Color.White;
			this.TimerShp.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.TimerShp.Title0Num = -1;
			this.TimerShp.Title0Text = StringLookup.ae(1723837903);
			this.TimerShp.Title0Y = 5;
			this.TimerShp.Title1Color = System.Drawing.Color.White;
			this.TimerShp.Title1Enabled = true;
			this.TimerShp.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.TimerShp.Title1Num = -1;
			this.TimerShp.Title1Text = StringLookup.ae(1723837760);
			this.TimerShp.Title1Y = 25;
			this.TimerShp.UnitColor = System.Drawing.Color.Black;
			this.TimerShp.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.TimerShp.UnitNum = -1;
			this.TimerShp.UnitText = StringLookup.ae(1723837750);
			this.TimerShp.UnitY = 72;
			this.TimerShp.Click += new System.EventHandler(this.TimerShp_Click);
			// 
			// DesDistanceRectToPoint
			// 
			this.DesDistanceRectToPoint.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.DesDistanceRectToPoint.Dato = StringLookup.ae(1723834676);
			this.DesDistanceRectToPoint.DatoColor = System.Drawing.Color.Black;
			this.DesDistanceRectToPoint.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.DesDistanceRectToPoint.DatoY = 55;
			this.DesDistanceRectToPoint.Idioma = -1;
			this.DesDistanceRectToPoint.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723837773))));
			this.DesDistanceRectToPoint.Location = new System.Drawing.Point(403, 3);
			this.DesDistanceRectToPoint.MargenDatoUnit = 1;
			this.DesDistanceRectToPoint.Name = StringLookup.ae(1723837575);
			this.DesDistanceRectToPoint.Size = new System.Drawing.Size(190, 116);
			this.DesDistanceRectToPoint.TabIndex = 54;
			this.DesDistanceRectToPoint.Title0Color = System.Drawing.Color.White;
			this.DesDistanceRectToPoint.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 11F, System.Drawing.FontStyle.Bold);
			this.DesDistanceRectToPoint.Title0Num = -1;
			this.DesDistanceRectToPoint.Title0Text = StringLookup.ae(1723837676);
			this.DesDistanceRectToPoint.Title0Y = 5;
			this.DesDistanceRectToPoint.Title1Color = System.Drawing.Color.White;
			this.DesDistanceRectToPoint.Title1Enabled = true;
			this.DesDistanceRectToPoint.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 11F, System.Drawing.FontStyle.Bold);
			this.DesDistanceRectToPoint.Title1Num = -1;
			this.DesDistanceRectToPoint.Title1Text = StringLookup.ae(1723837636);
			this.DesDistanceRectToPoint.Title1Y = 25;
			this.DesDistanceRectToPoint.UnitColor = System.Drawing.Color.Black;
			this.DesDistanceRectToPoint.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.DesDistanceRectToPoint.UnitNum = -1;
			this.DesDistanceRectToPoint.UnitText = StringLookup.ae(1723837660);
			this.DesDistanceRectToPoint.UnitY = 72;
			this.DesDistanceRectToPoint.Click += new System.EventHandler(this.DesDistanceRectToPoint_Click);
			// 
			// SpeedAverageCount
			// 
			this.SpeedAverageCount.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.SpeedAverageCount.Dato = StringLookup.ae(1723834676);
			this.SpeedAverageCount.DatoColor = System.Drawing.Color.Black;
			this.SpeedAverageCount.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.SpeedAverageCount.DatoY = 55;
			this.SpeedAverageCount.Idioma = -1;
			this.SpeedAverageCount.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723837487))));
			this.SpeedAverageCount.Location = new System.Drawing.Point(599, 3);
			this.SpeedAverageCount.MargenDatoUnit = 1;
			this.SpeedAverageCount.Name = StringLookup.ae(1723837471);
			this.SpeedAverageCount.Size = new System.Drawing.Size(190, 116);
			this.SpeedAverageCount.TabIndex = 55;
			this.SpeedAverageCount.Title0Color = System.Drawing.Color.White;
			this.SpeedAverageCount.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 11F, System.Drawing.FontStyle.Bold);
			this.SpeedAverageCount.Title0Num = -1;
			this.SpeedAverageCount.Title0Text = StringLookup.ae(1723837506);
			this.SpeedAverageCount.Title0Y = 5;
			this.SpeedAverageCount.Title1Color = System.Drawing.Color.White;
			this.SpeedAverageCount.Title1Enabled = true;
			this.SpeedAverageCount.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 11F, System.Drawing.FontStyle.Bold);
			this.SpeedAverageCount.Title1Num = -1;
			this.SpeedAverageCount.Title1Text = StringLookup.ae(1723837525);
			this.SpeedAverageCount.Title1Y = 25;
			this.SpeedAverageCount.UnitColor = System.Drawing.Color.Black;
			this.SpeedAverageCount.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.SpeedAverageCount.UnitNum = -1;
			this.SpeedAverageCount.UnitText = StringLookup.ae(1723839397);
			this.SpeedAverageCount.UnitY = 72;
			this.SpeedAverageCount.Click += new System.EventHandler(this.SpeedAverageCount_Click);
			// 
			// GradesAverageCount
			// 
			this.GradesAverageCount.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.GradesAverageCount.Dato = StringLookup.ae(1723834676);
			this.GradesAverageCount.DatoColor = System.Drawing.Color.Black;
			this.GradesAverageCount.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.GradesAverageCount.DatoY = 55;
			this.GradesAverageCount.Idioma = -1;
			this.GradesAverageCount.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723839409))));
			this.GradesAverageCount.Location = new System.Drawing.Point(11, 125);
			this.GradesAverageCount.MargenDatoUnit = 1;
			this.GradesAverageCount.Name = StringLookup.ae(1723839456);
			this.GradesAverageCount.Size = new System.Drawing.Size(190, 116);
			this.GradesAverageCount.TabIndex = 56;
			this.GradesAverageCount.Title0Color = System.Drawing.Color.White;
			this.GradesAverageCount.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.GradesAverageCount.Title0Num = -1;
			this.GradesAverageCount.Title0Text = StringLookup.ae(1723837506);
			this.GradesAverageCount.Title0Y = 5;
			this.GradesAverageCount.Title1Color = System.Drawing.Color.White;
			this.GradesAverageCount.Title1Enabled = true;
			this.GradesAverageCount.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.GradesAverageCount.Title1Num = -1;
			this.GradesAverageCount.Title1Text = StringLookup.ae(1723839434);
			this.GradesAverageCount.Title1Y = 25;
			this.GradesAverageCount.UnitColor = System.Drawing.Color.Black;
			this.GradesAverageCount.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.GradesAverageCount.UnitNum = -1;
			this.GradesAverageCount.UnitText = StringLookup.ae(1723839397);
			this.GradesAverageCount.UnitY = 72;
			this.GradesAverageCount.Click += new System.EventHandler(this.GradesAverageCount_Click);
			// 
			// EnableAverageVelocity
			// 
			this.EnableAverageVelocity.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.EnableAverageVelocity.Dato = StringLookup.ae(1723834676);
			this.EnableAverageVelocity.DatoColor = System.Drawing.Color.Black;
			this.EnableAverageVelocity.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.EnableAverageVelocity.DatoY = 55;
			this.EnableAverageVelocity.Idioma = -1;
			this.EnableAverageVelocity.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723839445))));
			this.EnableAverageVelocity.Location = new System.Drawing.Point(207, 125);
			this.EnableAverageVelocity.MargenDatoUnit = 1;
			this.EnableAverageVelocity.Name = StringLookup.ae(1723839239);
			this.EnableAverageVelocity.Size = new System.Drawing.Size(190, 116);
			this.EnableAverageVelocity.TabIndex = 57;
			this.EnableAverageVelocity.Title0Color = System.Drawing.Color.White;
			this.EnableAverageVelocity.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.EnableAverageVelocity.Title0Num = -1;
			this.EnableAverageVelocity.Title0Text = StringLookup.ae(1723839332);
			this.EnableAverageVelocity.Title0Y = 5;
			this.EnableAverageVelocity.Title1Color = System.Drawing.Color.White;
			this.EnableAverageVelocity.Title1Enabled = true;
			this.EnableAverageVelocity.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.EnableAverageVelocity.Title1Num = -1;
			this.EnableAverageVelocity.Title1Text = StringLookup.ae(1723839354);
			this.EnableAverageVelocity.Title1Y = 25;
			this.EnableAverageVelocity.UnitColor = System.Drawing.Color.Black;
			this.EnableAverageVelocity.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.EnableAverageVelocity.UnitNum = -1;
			this.EnableAverageVelocity.UnitText = String.Empty;
			this.EnableAverageVelocity.UnitY = 72;
			// 
			// FactorSolapamiento
			// 
			this.FactorSolapamiento.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.FactorSolapamiento.Dato = StringLookup.ae(1723834676);
			this.FactorSolapamiento.DatoColor = System.Drawing.Color.Black;
			this.FactorSolapamiento.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.FactorSolapamiento.DatoY = 55;
			this.FactorSolapamiento.Idioma = -1;
			this.FactorSolapamiento.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723839300))));
			this.FactorSolapamiento.Location = new System.Drawing.Point(11, 247);
			this.FactorSolapamiento.MargenDatoUnit = 1;
			this.FactorSolapamiento.Name = StringLookup.ae(1723839163);
			this.FactorSolapamiento.Size = new System.Drawing.Size(190, 116);
			this.FactorSolapamiento.TabIndex = 58;
			this.FactorSolapamiento.Title0Color = System.Drawing.Color.White;
			this.FactorSolapamiento.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.FactorSolapamiento.Title0Num = -1;
			this.FactorSolapamiento.Title0Text = StringLookup.ae(1723839133);
			this.FactorSolapamiento.Title0Y = 5;
			this.FactorSolapamiento.Title1Color = System.Drawing.Color.White;
			this.FactorSolapamiento.Title1Enabled = true;
			this.FactorSolapamiento.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.FactorSolapamiento.Title1Num = -1;
			this.FactorSolapamiento.Title1Text = StringLookup.ae(1723839212);
			this.FactorSolapamiento.Title1Y = 25;
			this.FactorSolapamiento.UnitColor = System.Drawing.Color.Black;
			this.FactorSolapamiento.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.FactorSolapamiento.UnitNum = -1;
			this.FactorSolapamiento.UnitText = String.Empty;
			this.FactorSolapamiento.UnitY = 72;
			this.FactorSolapamiento.Click += new System.EventHandler(this.FactorSolapamiento_Click);
			// 
			// PortNumber
			// 
			this.PortNumber.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.PortNumber.Dato = String.Empty;
			this.PortNumber.DatoColor = System.Drawing.Color.Black;
			this.PortNumber.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.PortNumber.DatoY = 55;
			this.PortNumber.Idioma = -1;
			this.PortNumber.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723839169))));
			this.PortNumber.Location = new System.Drawing.Point(403, 125);
			this.PortNumber.MargenDatoUnit = 1;
			this.PortNumber.Name = StringLookup.ae(1723839026);
			this.PortNumber.Size = new System.Drawing.Size(190, 116);
			this.PortNumber.TabIndex = 59;
			this.PortNumber.Title0Color = System.Drawing.Color.White;
			this.PortNumber.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PortNumber.Title0Num = -1;
			this.PortNumber.Title0Text = StringLookup.ae(1723838998);
			this.PortNumber.Title0Y = 5;
			this.PortNumber.Title1Color = System.Drawing.Color.White;
			this.PortNumber.Title1Enabled = true;
			this.PortNumber.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PortNumber.Title1Num = -1;
			this.PortNumber.Title1Text = StringLookup.ae(1723834665);
			this.PortNumber.Title1Y = 25;
			this.PortNumber.UnitColor = System.Drawing.Color.Black;
			this.PortNumber.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PortNumber.UnitNum = -1;
			this.PortNumber.UnitText = String.Empty;
			this.PortNumber.UnitY = 72;
			this.PortNumber.Click += new System.EventHandler(this.PortNumber_Click);
			// 
			// ColorNoZolapado
			// 
			this.ColorNoZolapado.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.ColorNoZolapado.Dato = String.Empty;
			this.ColorNoZolapado.DatoColor = System.Drawing.Color.Black;
			this.ColorNoZolapado.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.ColorNoZolapado.DatoY = 55;
			this.ColorNoZolapado.Idioma = -1;
			this.ColorNoZolapado.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723839082))));
			this.ColorNoZolapado.Location = new System.Drawing.Point(599, 125);
			this.ColorNoZolapado.MargenDatoUnit = 1;
			this.ColorNoZolapado.Name = StringLookup.ae(1723839060);
			this.ColorNoZolapado.Size = new System.Drawing.Size(190, 116);
			this.ColorNoZolapado.TabIndex = 60;
			this.ColorNoZolapado.Title0Color = System.Drawing.Color.White;
			this.ColorNoZolapado.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.ColorNoZolapado.Title0Num = -1;
			this.ColorNoZolapado.Title0Text = StringLookup.ae(1723838905);
			this.ColorNoZolapado.Title0Y = 5;
			this.ColorNoZolapado.Title1Color = System.Drawing.Color.White;
			this.ColorNoZolapado.Title1Enabled = true;
			this.ColorNoZolapado.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.ColorNoZolapado.Title1Num = -1;
			this.ColorNoZolapado.Title1Text = StringLookup.ae(1723838856);
			this.ColorNoZolapado.Title1Y = 25;
			this.ColorNoZolapado.UnitColor = System.Drawing.Color.Black;
			this.ColorNoZolapado.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.ColorNoZolapado.UnitNum = -1;
			this.ColorNoZolapado.UnitText = String.Empty;
			this.ColorNoZolapado.UnitY = 72;
			this.ColorNoZolapado.Click += new System.EventHandler(this.ColorNoZolapado_Click);
			// 
			// OtherConfigs
			// 
			this.OtherConfigs.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.OtherConfigs.Dato = String.Empty;
			this.OtherConfigs.DatoColor = System.Drawing.Color.Black;
			this.OtherConfigs.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.OtherConfigs.DatoY = 55;
			this.OtherConfigs.Idioma = -1;
			this.OtherConfigs.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723838878))));
			this.OtherConfigs.Location = new System.Drawing.Point(207, 247);
			this.OtherConfigs.MargenDatoUnit = 1;
			this.OtherConfigs.Name = StringLookup.ae(1723838931);
			this.OtherConfigs.Size = new System.Drawing.Size(190, 116);
			this.OtherConfigs.TabIndex = 61;
			this.OtherConfigs.Title0Color = System.Drawing.Color.White;
			this.OtherConfigs.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.OtherConfigs.Title0Num = -1;
			this.OtherConfigs.Title0Text = StringLookup.ae(1723838779);
			this.OtherConfigs.Title0Y = 5;
			this.OtherConfigs.Title1Color = System.Drawing.Color.White;
			this.OtherConfigs.Title1Enabled = true;
			this.OtherConfigs.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.OtherConfigs.Title1Num = -1;
			this.OtherConfigs.Title1Text = StringLookup.ae(1723838373);
			this.OtherConfigs.Title1Y = 25;
			this.OtherConfigs.UnitColor = System.Drawing.Color.Black;
			this.OtherConfigs.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.OtherConfigs.UnitNum = -1;
			this.OtherConfigs.UnitText = String.Empty;
			this.OtherConfigs.UnitY = 72;
			this.OtherConfigs.Click += new System.EventHandler(this.OtherConfigs_Click);
			// 
			// VelocidadManual
			// 
			this.VelocidadManual.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.VelocidadManual.Dato = StringLookup.ae(1723836990);
			this.VelocidadManual.DatoColor = System.Drawing.Color.Black;
			this.VelocidadManual.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.VelocidadManual.DatoY = 55;
			this.VelocidadManual.Idioma = -1;
			this.VelocidadManual.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723838727))));
			this.VelocidadManual.Location = new System.Drawing.Point(403, 247);
			this.VelocidadManual.MargenDatoUnit = 10;
			this.VelocidadManual.Name = StringLookup.ae(1723838840);
			this.VelocidadManual.Size = new System.Drawing.Size(190, 116);
			this.VelocidadManual.TabIndex = 127;
			this.VelocidadManual.Title0Color = System.Drawing.Color.White;
			this.VelocidadManual.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.VelocidadManual.Title0Num = -1;
			this.VelocidadManual.Title0Text = StringLookup.ae(1723837022);
			this.VelocidadManual.Title0Y = 5;
			this.VelocidadManual.Title1Color = System.Drawing.Color.White;
			this.VelocidadManual.Title1Enabled = true;
			this.VelocidadManual.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.VelocidadManual.Title1Num = -1;
			this.VelocidadManual.Title1Text = StringLookup.ae(1723838628);
			this.VelocidadManual.Title1Y = 25;
			this.VelocidadManual.UnitColor = System.Drawing.Color.Black;
			this.VelocidadManual.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.VelocidadManual.UnitNum = -1;
			this.VelocidadManual.UnitText = String.Empty;
			this.VelocidadManual.UnitY = -1;
			this.VelocidadManual.Click += new System.EventHandler(this.VelocidadManual_Click);
			// 
			// PlayExtert
			// 
			this.PlayExtert.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.PlayExtert.Dato = StringLookup.ae(1723836990);
			this.PlayExtert.DatoColor = System.Drawing.Color.Black;
			this.PlayExtert.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.PlayExtert.DatoY = 55;
			this.PlayExtert.Idioma = -1;
			this.PlayExtert.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723838649))));
			this.PlayExtert.Location = new System.Drawing.Point(599, 247);
			this.PlayExtert.MargenDatoUnit = 10;
			this.PlayExtert.Name = StringLookup.ae(1723838702);
			this.PlayExtert.Size = new System.Drawing.Size(190, 116);
			this.PlayExtert.TabIndex = 128;
			this.PlayExtert.Title0Color = System.Drawing.Color.White;
			this.PlayExtert.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PlayExtert.Title0Num = -1;
			this.PlayExtert.Title0Text = StringLookup.ae(1723837022);
			this.PlayExtert.Title0Y = 5;
			this.PlayExtert.Title1Color = System.Drawing.Color.White;
			this.PlayExtert.Title1Enabled = true;
			this.PlayExtert.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PlayExtert.Title1Num = -1;
			this.PlayExtert.Title1Text = StringLookup.ae(1723838678);
			this.PlayExtert.Title1Y = 25;
			this.PlayExtert.UnitColor = System.Drawing.Color.Black;
			this.PlayExtert.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.PlayExtert.UnitNum = -1;
			this.PlayExtert.UnitText = String.Empty;
			this.PlayExtert.UnitY = -1;
			this.PlayExtert.Click += new System.EventHandler(this.PlayExtert_Click);
			// 
			// PanelOpcionesBasicas
			// 
			this.PanelOpcionesBasicas.BackColor = System.Drawing.Color.Navy;
			this.PanelOpcionesBasicas.Controls.Add(this.FactorSolapamiento);
			this.PanelOpcionesBasicas.Controls.Add(this.SpeedAverageCount);
			this.PanelOpcionesBasicas.Controls.Add(this.ColorNoZolapado);
			this.PanelOpcionesBasicas.Controls.Add(this.DesDistanceRectToPoint);
			this.PanelOpcionesBasicas.Controls.Add(this.PlayExtert);
			this.PanelOpcionesBasicas.Controls.Add(this.TimerShp);
			this.PanelOpcionesBasicas.Controls.Add(this.PortNumber);
			this.PanelOpcionesBasicas.Controls.Add(this.TimerBar);
			this.PanelOpcionesBasicas.Controls.Add(this.OtherConfigs);
			this.PanelOpcionesBasicas.Controls.Add(this.EnableAverageVelocity);
			this.PanelOpcionesBasicas.Controls.Add(this.VelocidadManual);
			this.PanelOpcionesBasicas.Controls.Add(this.GradesAverageCount);
			this.PanelOpcionesBasicas.Location = new System.Drawing.Point(0, 0);
			this.PanelOpcionesBasicas.Name = StringLookup.ae(1723835303);
			this.PanelOpcionesBasicas.Size = new System.Drawing.Size(800, 370);
			// 
			// MenosMas
			// 
			this.MenosMas.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.MenosMas.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723836578))));
			this.MenosMas.ImageBack1 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723836551))));
			this.MenosMas.Location = new System.Drawing.Point(719, 379);
			this.MenosMas.Name = StringLookup.ae(1723836644);
			this.MenosMas.Size = new System.Drawing.Size(70, 70);
			this.MenosMas.TabIndex = 130;
			this.MenosMas.Click += new System.EventHandler(this.MenosMas_Click);
			// 
			// SalirTecla
			// 
			this.SalirTecla.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.SalirTecla.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723838511))));
			this.SalirTecla.ImageBack1 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723838483))));
			this.SalirTecla.Location = new System.Drawing.Point(8, 379);
			this.SalirTecla.Name = StringLookup.ae(1723838583);
			this.SalirTecla.Size = new System.Drawing.Size(70, 70);
			this.SalirTecla.TabIndex = 131;
			this.SalirTecla.Click += new System.EventHandler(this.BackInfoToRegistry_Click);
			// 
			// PanelOpcionesExtras
			// 
			this.PanelOpcionesExtras.BackColor = System.Drawing.Color.Navy;
			this.PanelOpcionesExtras.Controls.Add(this.OutToModulo);
			this.PanelOpcionesExtras.Controls.Add(this.PlayStopAuto);
			this.PanelOpcionesExtras.Location = new System.Drawing.Point(0, 0);
			this.PanelOpcionesExtras.Name = StringLookup.ae(1723835816);
			this.PanelOpcionesExtras.Size = new System.Drawing.Size(800, 370);
			// 
			// OutToModulo
			// 
			this.OutToModulo.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.OutToModulo.Dato = StringLookup.ae(1723836990);
			this.OutToModulo.DatoColor = System.Drawing.Color.Black;
			this.OutToModulo.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.OutToModulo.DatoY = 55;
			this.OutToModulo.Idioma = -1;
			this.OutToModulo.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723838542))));
			this.OutToModulo.Location = new System.Drawing.Point(207, 3);
			this.OutToModulo.MargenDatoUnit = 10;
			this.OutToModulo.Name = StringLookup.ae(1723840432);
			this.OutToModulo.Size = new System.Drawing.Size(190, 116);
			this.OutToModulo.TabIndex = 130;
			this.OutToModulo.Title0Color = System.Drawing.Color.White;
			this.OutToModulo.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.OutToModulo.Title0Num = 238;
			this.OutToModulo.Title0Text = StringLookup.ae(1723840397);
			this.OutToModulo.Title0Y = 5;
			this.OutToModulo.Title1Color = System.Drawing.Color.White;
			this.OutToModulo.Title1Enabled = true;
			this.OutToModulo.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.OutToModulo.Title1Num = -1;
			this.OutToModulo.Title1Text = StringLookup.ae(1723840483);
			this.OutToModulo.Title1Y = 25;
			this.OutToModulo.UnitColor = System.Drawing.Color.Black;
			this.OutToModulo.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.OutToModulo.UnitNum = -1;
			this.OutToModulo.UnitText = String.Empty;
			this.OutToModulo.UnitY = -1;
			this.OutToModulo.Click += new System.EventHandler(this.OutToModulo_Click);
			// 
			// PlayStopAuto
			// 
			this.PlayStopAuto.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.PlayStopAuto.Dato = StringLookup.ae(1723836990);
			this.PlayStopAuto.DatoColor = System.Drawing.Color.Black;
			this.PlayStopAuto.DatoFont = new System.Drawing.Font(StringLookup.ae(1723835320), 28F, System.Drawing.FontStyle.Bold);
			this.PlayStopAuto.DatoY = 55;
			this.PlayStopAuto.Idioma = -1;
			this.PlayStopAuto.ImageBack0 = ((System.Drawing.Image)(resources.GetObject(StringLookup.ae(1723836933))));
			this.PlayStopAuto.Location = new System.Drawing.Point(11, 3);
			this.PlayStopAuto.MargenDatoUnit = 10;
			this.PlayStopAuto.Name = StringLookup.ae(1723837044);
			this.PlayStopAuto.Size = new System.Drawing.Size(190, 116);
			this.PlayStopAuto.TabIndex = 129;
			this.PlayStopAuto.Title0Color = System.Drawing.Color.White;
			this.PlayStopAuto.Title0Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PlayStopAuto.Title0Num = 238;
			this.PlayStopAuto.Title0Text = StringLookup.ae(1723837022);
			this.PlayStopAuto.Title0Y = 5;
			this.PlayStopAuto.Title1Color = System.Drawing.Color.White;
			this.PlayStopAuto.Title1Enabled = true;
			this.PlayStopAuto.Title1Font = new System.Drawing.Font(StringLookup.ae(1723835320), 12F, System.Drawing.FontStyle.Bold);
			this.PlayStopAuto.Title1Num = -1;
			this.PlayStopAuto.Title1Text = StringLookup.ae(1723836849);
			this.PlayStopAuto.Title1Y = 25;
			this.PlayStopAuto.UnitColor = System.Drawing.Color.Black;
			this.PlayStopAuto.UnitFont = new System.Drawing.Font(StringLookup.ae(1723835320), 14F, System.Drawing.FontStyle.Bold);
			this.PlayStopAuto.UnitNum = -1;
			this.PlayStopAuto.UnitText = String.Empty;
			this.PlayStopAuto.UnitY = -1;
			this.PlayStopAuto.Click += new System.EventHandler(this.PlayStopAuto_Click);
			// 
			// Fabricante
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Navy;
			this.ClientSize = new System.Drawing.Size(798, 455);
			this.ControlBox = false;
			this.Controls.Add(this.SalirTecla);
			this.Controls.Add(this.MenosMas);
			this.Controls.Add(this.PanelOpcionesBasicas);
			this.Controls.Add(this.PanelOpcionesExtras);
			this.Name = StringLookup.ae(1723835935);
			this.Text = StringLookup.ae(1723840497);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fabricante_Paint);
			this.PanelOpcionesBasicas.ResumeLayout(false);
			this.PanelOpcionesExtras.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
