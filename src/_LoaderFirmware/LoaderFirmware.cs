/*
 * A Windows Forms screen that sends a firmware file, made of Intel HEX text records stored with a
 * .Dat extension, through a serial port to a programmer module, then reads the module's memory
 * back to verify it. The constructor opens the port, loads the localized texts, fills the
 * reference image `lineas` with a filler row, builds the two grid tables, and moves .Dat files
 * from the application folder into the destination folder. The user picks a file with BtnSelectFW,
 * which stores the name in static fields. BtnActualizar then runs Actualizar, which counts the
 * records, does a handshake and sends each record until it is acknowledged, building `lineas` as
 * it goes, and finally calls Verificar. Verificar requests a dump, compares it with `lineas`,
 * reports the result and, when enabled through PbSerieNum, fills the grids. All of this blocks the
 * UI thread, waiting on Thread.Sleep and 2000 ms serial timeouts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Reflection;
using _LoaderFirmware.Properties;
using _MensajesPro;
using _GetStringIdioma;
using _TeclaFPSimple;
using _SelectFile;
using _CargarNum;

namespace _LoaderFirmware
{
    public class LoaderFirmware : Form
    {
        #region Variables globales privadas

        /// <summary>
        /// The fields are static, so every LoaderFirmware form in the process shares one selection,
        /// and it lasts after the form closes. Only BtnSelectFW_Click sets them, and it always adds
        /// ".Dat" to the chosen name.
        /// </summary>
        private struct FileSelection
        {
            public static Boolean HasSelectedFile = false;
            public static String SelectedFile = String.Empty;
        };

        /// <summary>
        /// Static receive state, shared by all instances. ProccesMsnReceived reads HasNewMessage
        /// and MessageText from it on each timer tick.
        /// </summary>
        private struct MessageState
        {
            public static int MessageCount;
            public static int MessageLength;
            public static String MessageText;
            public static int RetryLimit = 3; //Cantidad máxima de reintentos
            public static bool IsListening = true;
            public static bool HasNewMessage = false;
            public static String LastMessage = String.Empty;
        };

        /// <summary>
        /// Filled once in the constructor from GetStringIdioma. Actualizar and Verificar build the
        /// status line from StatusText plus LoadingText or VerifyingText, and BtnSelectFW_Click
        /// builds the window title from TitleText.
        /// </summary>
        private struct LocalizedTexts
        {
            public static String TitleText;
            public static String HeaderText;
            public static String StatusText;
            public static String LoadingText;
            public static String VerifyingText;
        };

        #endregion

        #region StatusRs232

        /// <summary>
        /// timer_main_Tick updates Fail and FailAux in a window of about one second. Fail takes the
        /// value FailAux had during the last window.
        /// </summary>
        public struct TStatusRs232
        {
            internal int FailCount;
            public bool Fail;
            public bool FailAux;
            public bool NewMsn;
        }

        public TStatusRs232 StatusRs232;

        #endregion

        #region Propiedades privadas
        private bool SerieNumEnabled = false;
        private bool cerrar = false;
        private int Bauds_aux = 19200;
        private int nbits_aux = 8;
        private int nbstop_aux = 2;
        /// <summary>
        /// Reference image of what was programmed. Entry n holds the 16 bytes at addresses n*16 to
        /// n*16+15, written as 32 hex characters, and unprogrammed rows keep the string-table
        /// filler. With 16-bit record addresses only indexes up to 4095 are written, plus one more
        /// when a record runs past the last row.
        /// </summary>
        private string[] lineas = new string[65535];
        /// <summary>
        /// Holds the hex text of records sent while the extended address is 0x30. Its length limits
        /// how many characters case 0x30 can store.
        /// </summary>
        private string regex_aux = "                                                ";
        /// <summary>
        /// Address field of the first data record in the file. Verificar starts its comparison at
        /// row inicio_prog / 16 + 1.
        /// </summary>
        private int inicio_prog;
        /// <summary>
        /// Every dialog on this form goes through this one instance, either with numeric text ids
        /// or with literal strings.
        /// </summary>
        private Mensaje MessageError = new Mensaje();
        private string applicationPath;
        private string des;
        private int idioma;
        private int conj_actual;
        private int filtro_aux;
        private bool cerrado = false;
        private bool estadoBlink = false;
        private int countBlink = 0;
        private int cnttimeInvalid = 0;
        /// <summary>
        /// The table name must equal the MappingName that dtMemoryContentInit gives the grid's
        /// table style, or the DataGrid ignores the column styles. The same holds for
        /// dtConfigContent and "Config Content".
        /// </summary>
        private DataTable dtMemoryContent = new DataTable("Memory Content");
        private DataTable dtConfigContent = new DataTable("Config Content");
        #endregion

        #region Controles
        private System.ComponentModel.IContainer components;
        private TeclaFPSimple teclaCerrar;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer_main;
        private System.Windows.Forms.ProgressBar progreso;
        private System.Windows.Forms.Button BtnSelectFW;
        private System.Windows.Forms.Button BtnActualizar;
        private System.Windows.Forms.Panel panelEstado;
        private System.Windows.Forms.Label textEstado;
        private System.Windows.Forms.DataGrid dgMemoryContent;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFirmware;
        private System.Windows.Forms.TabPage tabPageMemoria;
        private System.Windows.Forms.DataGrid dgConfigContent;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
        private System.Windows.Forms.PictureBox PbSerieNum;
        #endregion

        /// <summary>
        /// Constructor: abre el puerto del módulo y carga los textos del idioma
        /// </summary>
        /// <param name="idioma"></param>
        /// <param name="PortModuleNumber"></param>
        /// <param name="PortModuleSpeed"></param>
        public LoaderFirmware(int idioma, String PortModuleNumber, int PortModuleSpeed)
        {
            // Must run first: it creates serialPort1, the timer and every control used in the rest
            // of the constructor.
            InitializeComponent();

            this.idioma = idioma;
            // Centers the form on the primary screen. For example, a form 800 pixels wide on a
            // screen 1024 pixels wide gets x = (1024 - 800) / 2 = 112.
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);

            // The folder of the running assembly. FWareControl moves .Dat files out of it, and
            // `des` below is built on it.
            applicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Destination folder for firmware files. SelectFile lists it, and Actualizar opens the
            // chosen file from it.
            des = String.Concat(applicationPath, StringTable.ad(1651336931));

            try
            {
                // SerialPort does not allow PortName to change while the port is open, so an open
                // port is closed before the settings are applied.
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                serialPort1.PortName = PortModuleNumber;
                serialPort1.BaudRate = PortModuleSpeed;
                serialPort1.Open();
                // Drops any bytes left in the buffers, so the first handshake reads only a fresh
                // reply.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            catch
            {
                // If opening fails, the form still opens. Later, in Actualizar, the handshake
                // write throws on the closed port, its catch shows the no-connection message, and
                // nothing is sent.
                MessageError.MostrarOK(this.idioma, 149, 37);
            }

            try
            {
                LocalizedTexts.TitleText = GetStringIdioma.GetString(this.idioma, 431);
                LocalizedTexts.HeaderText = GetStringIdioma.GetString(this.idioma, 316);
                LocalizedTexts.StatusText = GetStringIdioma.GetString(this.idioma, 438);
                LocalizedTexts.LoadingText = GetStringIdioma.GetString(this.idioma, 439);
                LocalizedTexts.VerifyingText = GetStringIdioma.GetString(this.idioma, 440);

                this.Text = LocalizedTexts.TitleText;
                textEstado.Text = LocalizedTexts.StatusText;
                BtnSelectFW.Text = GetStringIdioma.GetString(this.idioma, 436);
                BtnActualizar.Text = GetStringIdioma.GetString(this.idioma, 437);
                // The tab captions are the localized text wrapped on both sides by the same
                // string-table piece.
                tabPageFirmware.Text = String.Concat(StringTable.ad(1651336948), GetStringIdioma.GetString(this.idioma, 442), StringTable.ad(1651336948));
                tabPageMemoria.Text = String.Concat(StringTable.ad(1651336948), GetStringIdioma.GetString(this.idioma, 443), StringTable.ad(1651336948));
            }
            catch
            {
                MessageError.MostrarOK(StringTable.ad(1651336910), StringTable.ad(1651336924));
            }

            try
            {
                // Actualizar refills this array before each transfer, and Verificar fills its own
                // read image with the same filler. A row that was neither programmed nor read
                // therefore compares equal.
                for (int i = 0; i < 65535; i++)
                {
                    lineas[i] = StringTable.ad(1651336739);
                }
            }
            catch
            {
                MessageError.MostrarOK(StringTable.ad(1651336910), StringTable.ad(1651336728));
            }

            try
            {
                // Builds the columns of both tables and the grid styles. No rows are added here;
                // Verificar adds them.
                dtMemoryContentInit();
            }
            catch
            {
                MessageError.MostrarOK(StringTable.ad(1651336910), StringTable.ad(1651336831));
            }

            try
            {
                // A file that cannot be moved ends the moving; this empty catch hides that, and the
                // remaining files stay where they are.
                FWareControl();
            }
            catch
            {
            }
        }

        #region Metodos privados
        /// <summary>
        /// `type` is a full type name resolved by Type.GetType. Every caller here passes
        /// "System.String" with editable, non-unique columns.
        /// </summary>
        private void AddTableColumn(DataTable table, String type, String colname, bool isreadonly, bool isunique)
        {
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType(type);
            column.ColumnName = colname;
            column.ReadOnly = isreadonly;
            column.Unique = isunique;
            table.Columns.Add(column);
        }

        /// <summary>
        /// Both tables get an Address column and eight data columns, Int1 to Int8. Each data column
        /// shows 4 hex characters (2 bytes), so one table row shows one 16-byte memory row. Each
        /// grid divides its client width evenly over the 9 columns; a client area 777 pixels wide,
        /// for example, gives 86 pixels per column.
        /// </summary>
        private void dtMemoryContentInit()
        {
            // Clearing first keeps a second call from adding duplicate columns, which DataTable
            // would reject by name.
            dtMemoryContent.Columns.Clear();
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Address", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int1", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int2", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int3", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int4", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int5", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int6", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int7", false, false);
            this.AddTableColumn(this.dtMemoryContent, "System.String", "Int8", false, false);

            dgMemoryContent.RowHeadersVisible = false;

            // Removes the unmapped style that InitializeComponent added and replaces it with one
            // mapped to the table name.
            dgMemoryContent.TableStyles.Clear();

            dgMemoryContent.TableStyles.Add(new System.Windows.Forms.DataGridTableStyle());
            dgMemoryContent.TableStyles[0].MappingName = "Memory Content";

            for (int lvl_i = 0; lvl_i < 9; lvl_i++)
            {
                System.Windows.Forms.DataGridTextBoxColumn textBoxColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
                if (lvl_i == 0)
                {
                    textBoxColumnStyle.MappingName = "Address";
                    textBoxColumnStyle.HeaderText = StringTable.ad(1651337039);
                    textBoxColumnStyle.Width = dgMemoryContent.ClientSize.Width / dtMemoryContent.Columns.Count;
                }
                else
                {
                    // The cells map to the table columns "Int1".."Int8".
                    textBoxColumnStyle.MappingName = "Int" + lvl_i.ToString();
                    textBoxColumnStyle.HeaderText = String.Empty;
                    textBoxColumnStyle.Width = dgMemoryContent.ClientSize.Width / dtMemoryContent.Columns.Count;
                }
                dgMemoryContent.TableStyles[0].GridColumnStyles.Add(textBoxColumnStyle);
            }

            dtConfigContent.Columns.Clear();
            this.AddTableColumn(this.dtConfigContent, "System.String", "Address", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int1", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int2", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int3", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int4", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int5", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int6", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int7", false, false);
            this.AddTableColumn(this.dtConfigContent, "System.String", "Int8", false, false);

            // The config grid shows a single labelled row, so it hides both column and row
            // headers.
            dgConfigContent.ColumnHeadersVisible = false;
            dgConfigContent.RowHeadersVisible = false;

            dgConfigContent.TableStyles.Clear();

            dgConfigContent.TableStyles.Add(new System.Windows.Forms.DataGridTableStyle());
            dgConfigContent.TableStyles[0].MappingName = "Config Content";

            for (int lvl_j = 0; lvl_j < 9; lvl_j++)
            {
                System.Windows.Forms.DataGridTextBoxColumn textBoxColumnStyle = new System.Windows.Forms.DataGridTextBoxColumn();
                if (lvl_j == 0)
                {
                    textBoxColumnStyle.MappingName = "Address";
                    textBoxColumnStyle.HeaderText = StringTable.ad(1651337039);
                    textBoxColumnStyle.Width = dgConfigContent.ClientSize.Width / dtConfigContent.Columns.Count;
                }
                else
                {
                    textBoxColumnStyle.MappingName = "Int" + lvl_j.ToString();
                    textBoxColumnStyle.HeaderText = String.Empty;
                    textBoxColumnStyle.Width = dgConfigContent.ClientSize.Width / dtConfigContent.Columns.Count;
                }
                dgConfigContent.TableStyles[0].GridColumnStyles.Add(textBoxColumnStyle);
            }
        }

        /// <summary>
        /// Convierte un string en HEX a un valor Int
        /// </summary>
        /// <param name="strHex"></param>
        /// <returns></returns>
        private int StrHexToInt(String strHex)
        {
            // Reads only the first two characters, most significant first. A character at or above
            // 'A' (0x41) counts as 10 to 15, and anything else counts as its offset from '0'. For
            // example, "1F" gives 1, then 16 * 1 + ('F' - 'A' + 10) = 31. A string shorter than
            // two characters throws IndexOutOfRangeException.
            int intRes = 0;

            for (int i = 0; i < 2; i++)
            {
                if (strHex[i] >= 0x41)
                {
                    intRes = (16 * intRes) + strHex[i] - 0x41 + 10;
                }
                else
                {
                    intRes = (16 * intRes) + strHex[i] - 0x30;
                }
            }
            return intRes;
        }

        /// <summary>
        /// File manager
        /// </summary>
        private void FWareControl()
        {
            //Miramos si existe la carpeta de destino y si no la creamos
            if (!Directory.Exists(des))
            {
                // CreateDirectory also creates any missing parent folders of `des`.
                Directory.CreateDirectory(des);
            }
            //Movemos los archivos .Dat de la carpeta de la aplicación a la carpeta de destino
            string[] files = Directory.GetFiles(applicationPath);
            string extension;
            extension = ".Dat";
            // GetFiles returns only the files at the top level of the application folder;
            // subfolders are not searched.
            foreach (string s in files)
            {
                // Matches ".Dat", ".dat" and ".DAT".
                if ((Path.GetExtension(s) == extension) || (Path.GetExtension(s) == extension.ToLower()) || (Path.GetExtension(s) == extension.ToUpper()))
                {
                    string sourceFile = s;
                    // The file takes the ".Dat" extension that SelectFile and Actualizar look for.
                    string destinationFile = des + "\\" + Path.GetFileNameWithoutExtension(s) + extension;
                    // A file of the same name in the destination is replaced by the new one.
                    if (File.Exists(destinationFile))
                    {
                        // File.Move throws when the destination already exists, so the old copy is
                        // deleted first.
                        File.Delete(destinationFile);
                    }
                    // Once moved, the file is no longer in the application folder, so a later form
                    // finds only new .Dat files to move.
                    File.Move(sourceFile, destinationFile);
                }
            }
        }

        /// <summary>
        /// Salir boton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu1Salir_Click(System.Object sender, System.EventArgs e)
        {
            // serialPort1 was created inside `components`, so disposing the form also disposes the
            // port, even though this handler does not close it.
            this.Close();
        }

        /// <summary>
        /// Salir boton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCerrar_Click(System.Object sender, System.EventArgs e)
        {
            // Stopping the timer first keeps a tick from running while the port and the form are
            // closing.
            this.timer_main.Enabled = false;
            serialPort1.Close();
            this.Close();
        }

        /// <summary>
        /// Timer main
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_main_Tick(object sender, System.EventArgs e)
        {
            // Runs every 50 ms on the UI thread. While Actualizar or Verificar is blocking that
            // thread, no ticks are processed.
            ProccesMsnReceived();

            countBlink++;
            // The counter resets after 7 ticks, so estadoBlink flips every 7 × 50 ms = 350 ms.
            if (countBlink > 6)
            {
                countBlink = 0;
                estadoBlink = !estadoBlink;
            }

            cnttimeInvalid++;
            // Every 21 ticks (about 1050 ms), Fail takes FailAux and FailAux is set back to true.
            // Fail therefore reads true after any window in which nothing set FailAux to false.
            if (cnttimeInvalid > 20)
            {
                cnttimeInvalid = 0;
                StatusRs232.Fail = StatusRs232.FailAux;
                StatusRs232.FailAux = true;
            }
        }

        /// <summary>
        /// Boton seleccionar archivo de firmware, al hacer click abre nuevo form con lista de archivos seleccionables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelectFW_Click(Object sender, System.EventArgs e)
        {
            // Opens a modal list of the .Dat files in `des`. ShowDialog blocks until the user
            // closes it.
            SelectFile selectFile = new SelectFile(des, ".Dat", Resources.FileHexa, idioma, 226, "Firmware");
            selectFile.ShowDialog();

            // Cancelling leaves the previous selection and the title as they were.
            if (selectFile.ResuSelectFileStates == SelectFileStates.SelectFileItemSelected)
            {
                // The dialog returns the name without its extension, so ".Dat" is added back,
                // matching the names FWareControl gives moved files.
                FileSelection.SelectedFile = selectFile.ResuItemSelected + ".Dat";
                FileSelection.HasSelectedFile = true;
                // The window title shows the chosen file name between two string-table pieces.
                this.Text = LocalizedTexts.TitleText + StringTable.ad(1651337185) + FileSelection.SelectedFile + StringTable.ad(1651337209);
            }
            selectFile.Close();
        }

        /// <summary>
        /// Botón para actualizar, al hacer click llama a la función
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnActualizar_Click(Object sender, System.EventArgs e)
        {
            // The whole transfer and the verification run synchronously here, so the form does not
            // respond until Verificar returns.
            Actualizar();
        }

        /// <summary>
        /// Evento de click para el px de serie num
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PbSerieNum_MouseDown(object sender, MouseEventArgs e)
        {
            Boolean result;
            // Asks for a password through a CargarNum dialog.
            CargarNum cargarNum = new CargarNum(StringTable.ad(1651337201), StringTable.ad(1651337180));
            cargarNum.PasswordEnabled = true;
            cargarNum.ShowDialog();

            result = cargarNum.Resu;

            cargarNum.Close();

            // A correct entry makes the next Verificar fill the memory and config grids. Nothing
            // on this form sets SerieNumEnabled back to false, and a failed entry leaves it
            // unchanged.
            if (result == true)
            {
                SerieNumEnabled = true;
            }
        }

        /// <summary>
        /// Procesa el mensaje recibido del módulo
        /// </summary>
        public void ProccesMsnReceived()
        {
            if (MessageState.HasNewMessage == true)
            {
                // The flag is cleared before the text is split, so each message is handled on one
                // tick only.
                MessageState.HasNewMessage = false;
                String[] Tokens = MessageState.MessageText.Split(new[] { ',' });
            }
        }

        /// <summary>
        /// Inicialización y desinicialización del control 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // `components` owns serialPort1, so disposing the form also disposes the port.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Carga el firmware seleccionado en el módulo y luego lo verifica
        /// </summary>
        private void Actualizar()
        {
            //Inicialización de variables
            Boolean reading = true; //Variable para ver si sigue leyendo o todavía no termina
            // estado becomes true only after the handshake gets some reply byte. A timeout, or a
            // port that is not open, makes it false, and then nothing is programmed.
            Boolean estado = false;
            String linea;
            char[] linea_c;

            //Paso 1: Busqueda del archivo en la carpeta de destino
            String archivo = des + "\\" + FileSelection.SelectedFile;

            //Si el archivo no existe muestra un mensaje de error
            if (File.Exists(archivo) == false)
            {
                // A missing file shows message 366 under title 431 and sets `reading` to false,
                // which skips the transfer and the verification.
                MessageError.MostrarOK(idioma, 431, 366);
                reading = false;
            }

            if (reading == true)
            {
                //Reinicia la barra de progreso
                this.progreso.Value = 1;
                //Muestra un texto que indica en que momento esta la prog
                this.textEstado.Text = LocalizedTexts.StatusText + " - " + LocalizedTexts.LoadingText + "...";
                // Refresh paints the label at once, because the UI thread stays blocked until the
                // transfer ends and normal painting waits until then.
                this.textEstado.Refresh();
                // First pass over the file, used only to size the progress bar.
                StreamReader Lmysr = new StreamReader(archivo);
                try
                {
                    // Starting at 1 matches the starting progress value of 1. For example, a file
                    // with 100 records gives Maximum = 101, and the 100 increments in the send
                    // loop take Value from 1 to 101.
                    int i = 1;
                    //Paso 2: Contador de líneas a leer, cada línea es un bloque de 16 bytes, así que contando la cantidad de líneas es la cantidad de datos
                    while (Lmysr.Peek() != -1)
                    {
                        char[] Lchararray;
                        // Peek returned a character, so ReadLine returns a line here, not null.
                        Lchararray = Lmysr.ReadLine().ToCharArray();
                        // Empty lines are skipped.
                        if (Lchararray.Length > 0 && Lchararray[0] == ':')
                        {
                            i++;
                        }
                    }
                    this.progreso.Maximum = i;
                }
                finally
                {
                    Lmysr.Dispose();
                }


                //Paso 3: Doy el primer "Enter" para comenzar el loop con el puerto RS485 hasta que se establece la comunicación
                while (true)
                {
                    // Reset on every round, so a round that reads nothing new cannot act on the
                    // previous reply.
                    char Lskey = '\0';
                    try
                    {
                        serialPort1.DiscardInBuffer();
                        serialPort1.DiscardOutBuffer();
                        // Each round clears both buffers, sends the query and waits up to
                        // ReadTimeout (2000 ms) for a single reply character.
                        serialPort1.Write("$conn?\r");
                        Lskey = (char)serialPort1.ReadChar();
                        estado = true;
                    }
                    catch (Exception)
                    {
                        // A silent module or a port that did not open: nothing is programmed,
                        // even after an earlier reply.
                        estado = false;
                        //Si no logra establecer la comunicación muestra un mensaje de error
                        MessageError.MostrarOK(idioma, 431, 432);
                        this.progreso.Value = 0;
                        break;
                    }
                    // The loop ends only on ETX or on an exception. EOT sends "$cntinue+\r" and
                    // then waits 500 + 1500 ms before asking again. Any other reply byte waits
                    // 1500 ms and asks again.
                    if (Lskey == 0x04) //Si el modulo "programador" esta en línea y listo para recibir envía un EOT
                    {
                        serialPort1.Write("$cntinue+\r"); //Si esta listo y solo lo active entonces envía una respuesta afirmativa
                        Thread.Sleep(500);
                    }
                    else if (Lskey == 0x03) //Si el programador detecta que el equipo nuevo al otro extremo esta en linea envía un ETX y pasa a programar
                    {
                        Thread.Sleep(500);
                        break;
                    }
                    Thread.Sleep(1500);
                }

                //Paso 4: Comienza la lectura del archivo HEX y programación
                if (estado == true)
                {
                    // Holds the upper address word from the last type 04 record. Data records are
                    // stored in `lineas` when it is 0x00 and in regex_aux when it is 0x30; with
                    // any other value they are sent but not stored.
                    int extend_adree = 0;
                    // True until the first data record is seen, which sets inicio_prog.
                    Boolean buscar_inicio = true;
                    // The reference rows start from the filler again, so rows of a file loaded
                    // before on this form are not compared with the new one.
                    for (int k = 0; k < 65535; k++)
                    {
                        lineas[k] = StringTable.ad(1651336739);
                    }
                    // Second pass, which sends the records and builds the reference image.
                    StreamReader LmysrProg = new StreamReader(archivo);
                    try
                    {
                        //Comienza el loop para la lectura y programación
                        while (LmysrProg.EndOfStream == false)
                        {
                            linea = LmysrProg.ReadLine();
                            linea_c = linea.ToCharArray();
                            if (linea_c.Length > 0 && linea_c[0] == ':')
                            {
                                #region Cantidad de datos y Address
                                //Comienza la lectura del archivo .hex con la lectura de la catnidad de datos y el Address
                                int cant_parametros = this.StrHexToInt((linea[1]).ToString() + (linea[2]).ToString());
                                // Record type from characters 7 and 8. Only types 04 and 00 change
                                // local state, but every record is still sent below.
                                int typereg = this.StrHexToInt((linea[7]).ToString() + (linea[8]).ToString());
                                if (typereg == 0x04) //Si el tipo de registro en 0x04 (4) entonces busca los parametros extendidos
                                {
                                    extend_adree = this.StrHexToInt((linea[9]).ToString() + (linea[10]).ToString());
                                    // For example, the record ":020000040030CA" gives extend_adree
                                    // = 0x00 * 0x100 + 0x30 = 0x30.
                                    extend_adree = (extend_adree * 0x100) + this.StrHexToInt((linea[11]).ToString() + (linea[12]).ToString());
                                }
                                else if (typereg == 0x00) //Si el tipo de registro es 0x00(Data) entonces comienza a programar
                                {
                                    object[] LobjArr = new object[4] { linea_c[3], linea_c[4], linea_c[5], linea_c[6] };
                                    // Address field from characters 3 to 6, for example "0123" =
                                    // 291.
                                    int numero = int.Parse(string.Concat(LobjArr), System.Globalization.NumberStyles.HexNumber);
                                    // Memory row of the record's first byte. For the address 291,
                                    // nro_lineas = 291 / 16 = 18, and posicion_x = (291 - 288) * 2
                                    // = 6 hex characters into that row.
                                    int nro_lineas = numero / 16;
                                    #endregion

                                    // Two hex characters per byte. A record that runs past the end
                                    // of its row goes on at the start of the next row.
                                    int posicion_x = (numero - (16 * nro_lineas)) * 2;
                                    #region Nro. de linea

                                    //Acá busca el inicio de programa (la primer línea válida)
                                    if (buscar_inicio == true)
                                    {
                                        buscar_inicio = false;
                                        // Set by the first data record, whatever the extended
                                        // address is at that point.
                                        inicio_prog = numero;
                                    }
                                    #endregion
                                    switch (extend_adree)
                                    {
                                        #region Switch

                                        case 0x00:
                                            char[] linea_auxc = new char[32];
                                            // The working row starts from the current text of the
                                            // row, so bytes from earlier records in the same row
                                            // are kept.
                                            linea_auxc = lineas[nro_lineas].ToCharArray();

                                            // Copies 2 * count hex characters from character 9 on;
                                            // the checksum that follows is not copied. For
                                            // example, address 0x001C with 8 bytes starts at row
                                            // 1, position 24. When i = 8 it reaches position 32,
                                            // so row 1 is saved, row 2 is loaded and posicion_x
                                            // becomes -8, and bytes 4 to 7 land at positions 0 to
                                            // 7 of row 2.
                                            for (int i = 0; i < (2 * cant_parametros); i++)
                                            {
                                                if (i + posicion_x == 32)
                                                {
                                                    lineas[nro_lineas] = new string(linea_auxc);
                                                    nro_lineas++;
                                                    posicion_x -= 32;
                                                    linea_auxc = lineas[nro_lineas].ToCharArray();
                                                }
                                                linea_auxc[i + posicion_x] = linea_c[i + 9];
                                            }
                                            lineas[nro_lineas] = new string(linea_auxc);
                                            break;

                                        case 0x30:
                                            char[] linea_rex_auxc = new char[32];
                                            // Starts from the current regex_aux, so each 0x30
                                            // record replaces only the characters it covers. Its
                                            // row number is ignored, so all such records share
                                            // this one buffer.
                                            linea_rex_auxc = regex_aux.ToCharArray();

                                            // This single buffer keeps only what fits in it.
                                            for (int i = 0; i < (2 * cant_parametros) && i + posicion_x < linea_rex_auxc.Length; i++)
                                            {
                                                linea_rex_auxc[i + posicion_x] = linea_c[i + 9];
                                            }
                                            regex_aux = new string(linea_rex_auxc);
                                            break;
                                            #endregion
                                    }
                                }

                                // Every record, including type 04 and end-of-file records, is sent
                                // as raw text ending in CR and repeated until ACK (0x06) comes
                                // back, or until the device stops replying.
                                while (true)
                                {
                                    char Lskey = '\0';
                                    // Clearing before each send keeps an old reply from being
                                    // taken as the acknowledgement of this record.
                                    serialPort1.DiscardInBuffer();
                                    serialPort1.DiscardOutBuffer();
                                    serialPort1.Write(linea); //Escribe al programador la línea a programar para que éste cuando la reciba la compruebe (criterio de error)
                                    serialPort1.Write("\r");
                                    try
                                    {
                                        // Any reply other than ACK leads to a resend; a timeout
                                        // clears estado, so a device that stops replying ends
                                        // the transfer.
                                        Lskey = (char)serialPort1.ReadChar(); //Lee lo que le envía el programador
                                    }
                                    catch (TimeoutException)
                                    {
                                        // Only a timeout is caught here. Any other exception
                                        // leaves Actualizar, and the finally block still disposes
                                        // the reader.
                                        estado = false;
                                    }

                                    if (estado == false)
                                    {
                                        // Message 433 under title 431, and the progress bar goes
                                        // back to 0.
                                        MessageError.MostrarOK(idioma, 431, 433);
                                        this.progreso.Value = 0;
                                        break;
                                    }

                                    if (Lskey == 0x06) //Si el programador le envía un Ack compruba que el programador le haya enviado la línea correcta antes de leer la siguiente
                                    {
                                        break;
                                    }
                                    // A 20 ms pause before the same record is sent again.
                                    Thread.Sleep(20);
                                }
                                if (estado == false)
                                {
                                    // Carries the stop out of the per-record branch; the check
                                    // below then ends the read loop.
                                    break;
                                }

                                //Suma la cantidad de datos leidos y actualiza el valor de la barra de status
                                progreso.Value += 1;
                            }
                            // Also catches a stop for lines that are not records, so the loop ends
                            // without reading further.
                            if (estado == false)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        LmysrProg.Dispose();
                    }
                    // Reached whether the file was sent in full or the transfer stopped on a
                    // timeout, so Verificar runs in both cases.
                    this.progreso.Value = 0;
                    Verificar();
                }
            }
        }

        /// <summary>
        /// Lee la memoria del módulo, la compara con lo programado y muestra el contenido
        /// </summary>
        private void Verificar()
        {
            // Read-back image indexed the same way as `lineas`. It uses the same filler, so rows
            // that were never received compare equal to rows that were never programmed.
            String[] lineasLeidas = new String[65535];
            for (int i = 0; i < 65535; i++)
            {
                lineasLeidas[i] = StringTable.ad(1651336739);
            }
            String configLeida = "                                                ";
            // Stays 65535 if no '2' line arrives. The comparison then runs up to row 65535 / 16 -
            // 1 = 4094.
            int finMemoria = 65535;

            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();
            // A single 0x12 (DC2) byte asks the module for its memory dump.
            serialPort1.Write('\u0012'.ToString());

            Boolean fin = false;
            while (!fin)
            {
                try
                {
                    // ReadLine waits for the port's NewLine sequence, up to the 2000 ms
                    // ReadTimeout. A timeout ends the dump just as the terminator line does.
                    String linea = serialPort1.ReadLine();
                    if (linea == StringTable.ad(1651336770))
                    {
                        fin = true;
                        break;
                    }

                    // Every line carries a 4-hex-digit address in characters 2 to 5. The first
                    // character gives the line kind: '0' a memory row, '1' the config row, '2' the
                    // end address.
                    int direccion = int.Parse(linea.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                    int nro_linea = direccion / 16;
                    char[] datos = linea.ToCharArray();

                    switch (linea[0])
                    {
                        case '0':
                            char[] memoria = lineasLeidas[nro_linea].ToCharArray();
                            // Always copies a full 32-character row starting at character 9, so
                            // each '0' line must carry 16 data bytes. A shorter line throws
                            // IndexOutOfRangeException, which is not caught here.
                            for (int j = 0; j < 32; j++)
                            {
                                memoria[j] = datos[j + 9];
                            }
                            lineasLeidas[nro_linea] = new string(memoria);
                            break;

                        case '1':
                            // Each '1' line overwrites the first 32 characters, so the last one
                            // received is the one shown.
                            char[] config = configLeida.ToCharArray();
                            for (int j = 0; j < 32; j++)
                            {
                                config[j] = datos[j + 9];
                            }
                            configLeida = new string(config);
                            break;

                        case '2':
                            finMemoria = int.Parse(linea.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                            // Resizes the progress bar to the reported end address. For example,
                            // an end of 0x7FF0 gives Maximum = 32752 / 16 + 4 = 2051.
                            progreso.Maximum = finMemoria / 16 + 4;
                            textEstado.Text = LocalizedTexts.StatusText + " - " + LocalizedTexts.VerifyingText + "...";
                            textEstado.Refresh();
                            break;
                    }
                    // Every received line advances the bar, whatever its kind.
                    progreso.Value += 1;
                }
                catch (TimeoutException)
                {
                    fin = true;
                }
            }
            progreso.Value = 0;

            //Compara lo leído con lo programado
            Boolean iguales = true;
            // Compares rows inicio_prog / 16 + 1 through finMemoria / 16 - 2. For example, with
            // inicio_prog = 0 and finMemoria = 0x7FF0 this checks rows 1 to 2045, so the first row
            // and the last rows are left out. Any one differing row marks the whole image as
            // different.
            for (int k = inicio_prog / 16 + 1; k < finMemoria / 16 - 1; k++)
            {
                if (!String.Equals(lineasLeidas[k], lineas[k]))
                {
                    iguales = false;
                }
            }

            if (iguales)
            {
                // Tells the module the result with one byte, 0x0E when the images match and 0x0F
                // when they differ (below). Then the matching message, 434 or 435, is shown.
                serialPort1.Write('\u000E'.ToString());
                MessageError.MostrarOK(idioma, 431, 434);
            }
            else
            {
                serialPort1.Write('\u000F'.ToString());
                MessageError.MostrarOK(idioma, 431, 435);
            }

            textEstado.Text = LocalizedTexts.StatusText;
            textEstado.Refresh();

            if (SerieNumEnabled)
            {
                // One grid row per 16 bytes, 4096 rows in all. The rows of an earlier verification
                // are cleared first, so dir / 16 indexes the row just added.
                dtMemoryContent.Rows.Clear();
                dtConfigContent.Rows.Clear();
                // Each data cell is 4 hex characters of the row string. A row still holding the
                // filler shows the string-table placeholder in all eight cells.
                for (int dir = 0; dir < 65535; dir += 16)
                {
                    // Only the Address column is given here; the data cells are filled through
                    // `fila` below.
                    dtMemoryContent.Rows.Add(new object[] { dir.ToString(StringTable.ad(1651337126)) });
                    DataRow fila = dtMemoryContent.Rows[dir / 16];

                    if (lineasLeidas[dir / 16] != StringTable.ad(1651336739))
                    {
                        String contenido = lineasLeidas[dir / 16];
                        for (int col = 1; col <= 8; col++)
                        {
                            fila[col] = contenido.Substring((col - 1) * 4, 4);
                        }
                    }
                    else
                    {
                        for (int col = 1; col <= 8; col++)
                        {
                            fila[col] = StringTable.ad(1651337145);
                        }
                    }
                }

                // The config table has a single row, labelled in its Address column, whose cells
                // come from configLeida 4 characters at a time.
                dtConfigContent.Rows.Add(new object[0]);
                DataRow filaConfig = dtConfigContent.Rows[0];
                filaConfig[0] = StringTable.ad(1651337138);
                for (int col = 1; col <= 8; col++)
                {
                    filaConfig[col] = configLeida.Substring((col - 1) * 4, 4);
                }
            }

            // The grids are bound even when SerieNumEnabled is false. They then show the tables as
            // they were: empty on the first run, or the contents of the last filled verification.
            dgMemoryContent.DataSource = dtMemoryContent;
            dgConfigContent.DataSource = dtConfigContent;
        }

        /// <summary>
        /// Creates and lays out the controls. It sets the port's default baud rate, XOn/XOff
        /// handshaking and 2000 ms read and write timeouts, which the constructor's port name and
        /// speed then override. It also starts the 50 ms timer, whose ticks begin once the form's
        /// message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoaderFirmware));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer_main = new System.Windows.Forms.Timer();
            this.progreso = new System.Windows.Forms.ProgressBar();
            this.BtnSelectFW = new System.Windows.Forms.Button();
            this.teclaCerrar = new TeclaFPSimple();
            this.BtnActualizar = new System.Windows.Forms.Button();
            this.panelEstado = new System.Windows.Forms.Panel();
            this.textEstado = new System.Windows.Forms.Label();
            this.dgMemoryContent = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.tabPageMemoria = new System.Windows.Forms.TabPage();
            this.PbSerieNum = new System.Windows.Forms.PictureBox();
            this.dgConfigContent = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.panelEstado.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFirmware.SuspendLayout();
            this.tabPageMemoria.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.Handshake = System.IO.Ports.Handshake.XOnXOff;
            this.serialPort1.ReadTimeout = 2000;
            this.serialPort1.WriteTimeout = 2000;
            // 
            // timer_main
            // 
            this.timer_main.Enabled = true;
            this.timer_main.Interval = 50;
            this.timer_main.Tick += new System.EventHandler(this.timer_main_Tick);
            // 
            // progreso
            // 
            this.progreso.Location = new System.Drawing.Point(3, 29);
            this.progreso.Name = StringTable.ad(1651336360);
            this.progreso.Size = new System.Drawing.Size(696, 35);
            // 
            // BtnSelectFW
            // 
            this.BtnSelectFW.BackColor = System.Drawing.Color.Navy;
            this.BtnSelectFW.Font = new System.Drawing.Font(StringTable.ad(1651336373), 26F, System.Drawing.FontStyle.Bold);
            this.BtnSelectFW.ForeColor = System.Drawing.Color.White;
            this.BtnSelectFW.Location = new System.Drawing.Point(4, 3);
            this.BtnSelectFW.Name = StringTable.ad(1651336327);
            this.BtnSelectFW.Size = new System.Drawing.Size(775, 80);
            this.BtnSelectFW.TabIndex = 8;
            this.BtnSelectFW.Text = StringTable.ad(1651336342);
            this.BtnSelectFW.Click += new System.EventHandler(this.BtnSelectFW_Click);
            // 
            // teclaCerrar
            // 
            this.teclaCerrar.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.teclaCerrar.ImageBack0 = (System.Drawing.Image)resources.GetObject(StringTable.ad(1651336440));
            this.teclaCerrar.ImageBack1 = (System.Drawing.Image)resources.GetObject(StringTable.ad(1651336405));
            this.teclaCerrar.Location = new System.Drawing.Point(709, 340);
            this.teclaCerrar.Name = StringTable.ad(1651336246);
            this.teclaCerrar.Size = new System.Drawing.Size(70, 70);
            this.teclaCerrar.TabIndex = 6;
            this.teclaCerrar.Click += new System.EventHandler(this.BtnCerrar_Click);
            // 
            // BtnActualizar
            // 
            this.BtnActualizar.BackColor = System.Drawing.Color.Navy;
            this.BtnActualizar.Font = new System.Drawing.Font(StringTable.ad(1651336373), 26F, System.Drawing.FontStyle.Bold);
            this.BtnActualizar.ForeColor = System.Drawing.Color.White;
            this.BtnActualizar.Location = new System.Drawing.Point(4, 89);
            this.BtnActualizar.Name = StringTable.ad(1651336222);
            this.BtnActualizar.Size = new System.Drawing.Size(775, 80);
            this.BtnActualizar.TabIndex = 8;
            this.BtnActualizar.Text = StringTable.ad(1651336299);
            this.BtnActualizar.Click += new System.EventHandler(this.BtnActualizar_Click);
            // 
            // panelEstado
            // 
            this.panelEstado.BackColor = System.Drawing.Color.Navy;
            this.panelEstado.Controls.Add(this.textEstado);
            this.panelEstado.Controls.Add(this.progreso);
            this.panelEstado.Location = new System.Drawing.Point(3, 342);
            this.panelEstado.Name = StringTable.ad(1651336307);
            this.panelEstado.Size = new System.Drawing.Size(702, 68);
            // 
            // textEstado
            // 
            this.textEstado.Font = new System.Drawing.Font(StringTable.ad(1651336373), 14F, System.Drawing.FontStyle.Regular);
            this.textEstado.ForeColor = System.Drawing.Color.White;
            this.textEstado.Location = new System.Drawing.Point(3, 1);
            this.textEstado.Name = StringTable.ad(1651336262);
            this.textEstado.Size = new System.Drawing.Size(696, 26);
            this.textEstado.Text = StringTable.ad(1651336274);
            // 
            // dgMemoryContent
            // 
            this.dgMemoryContent.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dgMemoryContent.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dgMemoryContent.Location = new System.Drawing.Point(3, 43);
            this.dgMemoryContent.Name = StringTable.ad(1651336610);
            this.dgMemoryContent.Size = new System.Drawing.Size(781, 366);
            this.dgMemoryContent.TabIndex = 9;
            this.dgMemoryContent.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageFirmware);
            this.tabControl1.Controls.Add(this.tabPageMemoria);
            this.tabControl1.Font = new System.Drawing.Font(StringTable.ad(1651336373), 14F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(3, 0);
            this.tabControl1.Name = StringTable.ad(1651336584);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(792, 452);
            this.tabControl1.TabIndex = 11;
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.BackColor = System.Drawing.Color.White;
            this.tabPageFirmware.Controls.Add(this.BtnSelectFW);
            this.tabPageFirmware.Controls.Add(this.teclaCerrar);
            this.tabPageFirmware.Controls.Add(this.panelEstado);
            this.tabPageFirmware.Controls.Add(this.BtnActualizar);
            this.tabPageFirmware.Location = new System.Drawing.Point(4, 36);
            this.tabPageFirmware.Name = StringTable.ad(1651336602);
            this.tabPageFirmware.Size = new System.Drawing.Size(784, 412);
            this.tabPageFirmware.Text = StringTable.ad(1651336683);
            // 
            // tabPageMemoria
            // 
            this.tabPageMemoria.BackColor = System.Drawing.Color.White;
            this.tabPageMemoria.Controls.Add(this.PbSerieNum);
            this.tabPageMemoria.Controls.Add(this.dgConfigContent);
            this.tabPageMemoria.Controls.Add(this.dgMemoryContent);
            this.tabPageMemoria.Location = new System.Drawing.Point(4, 36);
            this.tabPageMemoria.Name = StringTable.ad(1651336698);
            this.tabPageMemoria.Size = new System.Drawing.Size(784, 412);
            this.tabPageMemoria.Text = StringTable.ad(1651336651);
            // 
            // PbSerieNum
            // 
            this.PbSerieNum.Image = (System.Drawing.Image)resources.GetObject(StringTable.ad(1651336664));
            this.PbSerieNum.Location = new System.Drawing.Point(743, 1);
            this.PbSerieNum.Name = StringTable.ad(1651336486);
            this.PbSerieNum.Size = new System.Drawing.Size(40, 40);
            this.PbSerieNum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbSerieNum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PbSerieNum_MouseDown);
            // 
            // dgConfigContent
            // 
            this.dgConfigContent.ForeColor = System.Drawing.Color.Black;
            this.dgConfigContent.Location = new System.Drawing.Point(3, 4);
            this.dgConfigContent.Name = StringTable.ad(1651336502);
            this.dgConfigContent.Size = new System.Drawing.Size(734, 34);
            this.dgConfigContent.TabIndex = 9;
            this.dgConfigContent.TableStyles.Add(this.dataGridTableStyle2);
            // 
            // LoaderFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(798, 455);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Name = StringTable.ad(1651336451);
            this.Text = StringTable.ad(1651336558);
            this.panelEstado.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageFirmware.ResumeLayout(false);
            this.tabPageMemoria.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
