/*
 * Lets the user read, toggle and resend the receiver's per-constellation enable flags over a
 * serial port. Bytes from the DataReceived thread and from the 100 ms UI timer go into one shared
 * buffer under a lock on Ubx. There UBX frames are cut out and ProcesarFrame moves EstadoUbx
 * forward. Frame handling only sets Refrescar, and the timer redraws the tiles and retries or
 * gives up unanswered requests. The order is poll, read the blocks, toggle, send CFG-GNSS, then
 * send CFG-CFG after its ACK.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using _GetStringIdioma;
using _TeclaConfIbTd;
using _TeclaFPSimple;

namespace _UbloxConfGnss
{
    /// <summary>
    /// Sets the constellations of the u-blox receiver on the antenna port. On opening it asks the
    /// receiver for its UBX-CFG-GNSS blocks and shows one tile per constellation; a tile turns
    /// its constellation on or off. The send tile writes CFG-GNSS and, once the receiver
    /// acknowledges it, CFG-CFG to keep the setting in the receiver's memory.
    /// </summary>
    public class UbloxConfGnss : Form
    {
        /// <summary>
        /// Leyendo waits for the poll answer, and Enviando and Guardando wait for the ACKs of
        /// CFG-GNSS and CFG-CFG. The other states only decide what the send tile shows.
        /// </summary>
        private enum Estado { Leyendo, Listo, Enviando, Guardando, Guardado, Rechazado, SinRespuesta }

        /// <summary>
        /// Indexed by gnssId: id 6 shows GLONASS, and an id of 7 or more shows its number.
        /// </summary>
        private static readonly string[] NombreGnss = { "GPS", "SBAS", "Galileo", "BeiDou", "IMES", "QZSS", "GLONASS" };
        private UbxFrameBuilder Ubx = new UbxFrameBuilder();
        private SerialPort Port;
        private Timer TimerPoll;
        private int Idioma;
        /// <summary>
        /// Count of valid bytes at the start of Ubx.ReceiveBuffer.
        /// </summary>
        private int CountReceive = 0;
        /// <summary>
        /// Counts 100 ms ticks since the last send; Enviar resets it.
        /// </summary>
        private int TicksWait = 0;
        private Estado EstadoUbx = Estado.Leyendo;
        /// <summary>
        /// Set under the lock when a frame changes what the tiles show. The timer clears it and
        /// redraws on the UI thread.
        /// </summary>
        private bool Refrescar = false;
        private string StrSi;
        private string StrNo;
        private TeclaConfIbTd[] Teclas = new TeclaConfIbTd[8];
        private TeclaConfIbTd teclaEnviar;
        private TeclaFPSimple teclaSalir;
        private CMensajesFP.Mensaje msg = new CMensajesFP.Mensaje();

        public UbloxConfGnss(int idioma, string portName, int baud)
        {
            Idioma = idioma;
            StrSi = GetStringIdioma.GetString(idioma, 701);
            StrNo = GetStringIdioma.GetString(idioma, 702);
            BackColor = Color.Navy;
            ClientSize = new Size(798, 455);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            Text = "GNSS";
            for (int i = 0; i < Teclas.Length; i++)
            {
                Teclas[i] = new TeclaConfIbTd();
                Teclas[i].BackColor = Color.FromArgb(255, 255, 192);
                // Places four tiles per row, 197 px apart, with rows 122 px apart: tile 5 sits at
                // (206, 127).
                Teclas[i].Location = new Point(9 + (i % 4) * 197, 5 + (i / 4) * 122);
                Teclas[i].Title1Enabled = false;
                Teclas[i].Visible = false;
                Teclas[i].Tag = i;
                Teclas[i].Click += new EventHandler(Tecla_Click);
                Controls.Add(Teclas[i]);
            }
            teclaEnviar = new TeclaConfIbTd();
            teclaEnviar.BackColor = Color.FromArgb(255, 255, 192);
            teclaEnviar.Location = new Point(9, 249);
            teclaEnviar.Title0Text = "CFG-GNSS";
            teclaEnviar.Title1Enabled = false;
            teclaEnviar.Click += new EventHandler(teclaEnviar_Click);
            Controls.Add(teclaEnviar);
            teclaSalir = new TeclaFPSimple();
            teclaSalir.BackColor = Color.FromArgb(255, 255, 192);
            teclaSalir.Location = new Point(5, 379);
            teclaSalir.Click += new EventHandler(teclaSalir_Click);
            Controls.Add(teclaSalir);

            Port = new SerialPort(portName, baud);
            Port.DataReceived += new SerialDataReceivedEventHandler(Port_DataReceived);
            try
            {
                Port.Open();
            }
            catch
            {
                // The form stays open with a closed port. Enviar and the timer check IsOpen, so
                // nothing is sent or read.
                msg.MostrarOK(idioma, 149, 37);
            }
            TimerPoll = new Timer();
            TimerPoll.Interval = 100;
            TimerPoll.Tick += new EventHandler(TimerPoll_Tick);
            TimerPoll.Enabled = true;
            Pedir();
        }

        /// <summary>CFG-GNSS with no payload asks the receiver for its blocks.</summary>
        private void Pedir()
        {
            Ubx.BuildHeader(Clase.CFG, ID.CFG_GNSS, 0);
            Enviar(0);
        }

        /// <summary>
        /// Writes len + 8 bytes: six header bytes, the payload and two checksum bytes, so a 60-byte
        /// payload sends 68 bytes.
        /// </summary>
        private void Enviar(Int16 len)
        {
            if (!Port.IsOpen)
                return;
            Ubx.WriteChecksum();
            TicksWait = 0;
            Port.Write(Ubx.OutgoingBuffer, 0, len + 8);
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The timer also calls this method, and the clicks edit the same buffers, so all of
            // them take this lock.
            lock (Ubx)
            {
                int n = Port.BytesToRead;
                // If the new bytes don't fit, everything buffered is dropped: with 480 bytes held
                // and 30 arriving, parsing restarts with only the 30 new bytes.
                if (CountReceive + n > Ubx.ReceiveBuffer.Length)
                    CountReceive = 0;
                // Read can return fewer bytes than asked for, so the count grows by what was
                // actually read.
                CountReceive += Port.Read(Ubx.ReceiveBuffer, CountReceive, Math.Min(n, Ubx.ReceiveBuffer.Length - CountReceive));
                byte[] b = Ubx.ReceiveBuffer;
                while (CountReceive >= 8)
                {
                    int len = b[4] | (b[5] << 8);
                    if (b[0] != 0xB5 || b[1] != 0x62 || len > b.Length - 8 || len > Ubx.ParsedFrame.Payload.Length)
                    {
                        // NMEA and noise between frames: drop a byte and look again.
                        Quitar(1);
                        continue;
                    }
                    // Keeps an incomplete frame and waits for more bytes.
                    if (CountReceive < len + 8)
                        break;
                    // On a bad checksum only one byte is dropped, so a real frame that starts
                    // inside the rejected bytes is still found.
                    if (Ubx.CalculateChecksum(b) == (Int16)(b[6 + len] | (b[7 + len] << 8)))
                    {
                        Ubx.ParsedFrame.MsgClass = b[2];
                        Ubx.ParsedFrame.MsgId = b[3];
                        Ubx.ParsedFrame.Length = len;
                        Array.Copy(b, 6, Ubx.ParsedFrame.Payload, 0, len);
                        Ubx.FrameCount++;
                        ProcesarFrame();
                        Quitar(len + 8);
                    }
                    else
                        Quitar(1);
                }
            }
        }

        /// <summary>
        /// Shifts the unread bytes down by n so the next candidate frame starts at index 0.
        /// </summary>
        private void Quitar(int n)
        {
            Array.Copy(Ubx.ReceiveBuffer, n, Ubx.ReceiveBuffer, 0, CountReceive - n);
            CountReceive -= n;
        }

        /// <summary>
        /// Runs inside the lock on either the serial thread or the UI thread, so it changes state
        /// and sets Refrescar but touches no control.
        /// </summary>
        private void ProcesarFrame()
        {
            UbxFrameBuilder.UbxFrame f = Ubx.ParsedFrame;
            byte[] p = f.Payload;
            // Taken only while Leyendo, so later CFG-GNSS answers don't overwrite the user's
            // toggles.
            if (f.MsgClass == (byte)Clase.CFG && f.MsgId == (byte)ID.CFG_GNSS && f.Length >= 4 && EstadoUbx == Estado.Leyendo)
            {
                GnssConfig c = Ubx.GnssConfig;
                c.msgVer = p[0];
                c.HardwareTrackChannels = p[1];
                c.numTrkChUse = p[2];
                // Takes the smallest of the announced count, the eight slots and the blocks the
                // bytes hold. Announcing 7 with a 36-byte payload gives (36 - 4) / 8 = 4 blocks.
                c.numConfigBlocks = (byte)Math.Min(Math.Min((int)p[3], c.Blocks.Length), (f.Length - 4) / 8);
                for (int i = 0; i < c.numConfigBlocks; i++)
                {
                    int o = 4 + 8 * i;
                    c.Blocks[i].gnssId = p[o];
                    c.Blocks[i].resTrkCh = p[o + 1];
                    c.Blocks[i].maxTrkCh = p[o + 2];
                    c.Blocks[i].reserved1 = p[o + 3];
                    // Bit 0 of these flags is the enable bit that the tiles show and toggle.
                    c.Blocks[i].flags = BitConverter.ToUInt32(p, o + 4);
                }
                EstadoUbx = Estado.Listo;
                Refrescar = true;
            }
            else if (f.MsgClass == (byte)Clase.ACK && f.Length >= 2 && p[0] == (byte)Clase.CFG)
            {
                // A NAK for any CFG message ends in Rechazado, whatever the state.
                if (f.MsgId == (byte)ID.ACK_NAK)
                    EstadoUbx = Estado.Rechazado;
                else if (p[1] == (byte)ID.CFG_GNSS && EstadoUbx == Estado.Enviando)
                {
                    // Accepted: keep it. CFG-CFG: clear nothing, save all, load nothing, to
                    // battery-backed RAM, flash, EEPROM and SPI flash.
                    Ubx.BuildHeader(Clase.CFG, ID.CFG_CFG, 13);
                    // The buffer still holds the CFG-GNSS payload, so all 13 payload bytes are
                    // zeroed first.
                    Array.Clear(Ubx.OutgoingBuffer, 6, 13);
                    // The payload starts at byte 6, so bytes 10 and 11 are the low half of the
                    // save mask and byte 18 is the last payload byte.
                    Ubx.OutgoingBuffer[10] = 0xFF;
                    Ubx.OutgoingBuffer[11] = 0xFF;
                    Ubx.OutgoingBuffer[18] = 0x17;
                    EstadoUbx = Estado.Guardando;
                    Enviar(13);
                }
                else if (p[1] == (byte)ID.CFG_CFG && EstadoUbx == Estado.Guardando)
                    EstadoUbx = Estado.Guardado;
                Refrescar = true;
            }
        }

        private void TimerPoll_Tick(object sender, EventArgs e)
        {
            // Picks up bytes the event has left waiting.
            if (Port.IsOpen && Port.BytesToRead > 0) Port_DataReceived(Port, null);
            lock (Ubx)
            {
                TicksWait++;
                // Only the waiting states time out; Listo and the result states stay as they are.
                if (TicksWait > 20 && (EstadoUbx == Estado.Leyendo || EstadoUbx == Estado.Enviando || EstadoUbx == Estado.Guardando))
                {
                    // 2 s without an answer: the poll is asked again, a send is given up.
                    if (EstadoUbx == Estado.Leyendo)
                        Pedir();
                    else
                    {
                        EstadoUbx = Estado.SinRespuesta;
                        teclaEnviar.Dato = "";
                    }
                    Text = "GNSS " + GetStringIdioma.GetString(Idioma, 316);
                    TicksWait = 0;
                }
                if (Refrescar)
                {
                    Refrescar = false;
                    Text = "GNSS";
                    UpdateTeclas();
                }
            }
        }

        private void UpdateTeclas()
        {
            GnssConfig c = Ubx.GnssConfig;
            for (int i = 0; i < Teclas.Length; i++)
            {
                Teclas[i].Visible = i < c.numConfigBlocks;
                if (i < c.numConfigBlocks)
                {
                    int id = c.Blocks[i].gnssId;
                    Teclas[i].Title0Text = id < NombreGnss.Length ? NombreGnss[id] : id.ToString();
                    Teclas[i].Dato = (c.Blocks[i].flags & 1) != 0 ? StrSi : StrNo;
                }
            }
            // The send tile shows progress or the last answer; Listo and SinRespuesta leave it
            // blank.
            switch (EstadoUbx)
            {
                case Estado.Enviando:
                case Estado.Guardando:
                    teclaEnviar.Dato = "...";
                    break;
                case Estado.Guardado:
                    teclaEnviar.Dato = "ACK";
                    break;
                case Estado.Rechazado:
                    teclaEnviar.Dato = "NAK";
                    break;
                default:
                    teclaEnviar.Dato = "";
                    break;
            }
        }

        private void Tecla_Click(object sender, EventArgs e)
        {
            lock (Ubx)
            {
                int i = (int)((TeclaConfIbTd)sender).Tag;
                // Only the local copy changes; the receiver gets it when the send tile is pressed.
                Ubx.GnssConfig.Blocks[i].flags ^= 1;
                UpdateTeclas();
            }
        }

        private void teclaEnviar_Click(object sender, EventArgs e)
        {
            lock (Ubx)
            {
                GnssConfig c = Ubx.GnssConfig;
                // Sending is refused only before the blocks are read or when none were read.
                if (EstadoUbx == Estado.Leyendo || c.numConfigBlocks == 0)
                    return;
                // Four header bytes plus eight per block, so 7 blocks give 60.
                Int16 len = (Int16)(4 + 8 * c.numConfigBlocks);
                Ubx.BuildHeader(Clase.CFG, ID.CFG_GNSS, len);
                byte[] o = Ubx.OutgoingBuffer;
                o[6] = c.msgVer;
                o[7] = c.HardwareTrackChannels;
                o[8] = c.numTrkChUse;
                o[9] = c.numConfigBlocks;
                for (int i = 0; i < c.numConfigBlocks; i++)
                {
                    int n = 10 + 8 * i;
                    o[n] = c.Blocks[i].gnssId;
                    o[n + 1] = c.Blocks[i].resTrkCh;
                    o[n + 2] = c.Blocks[i].maxTrkCh;
                    o[n + 3] = c.Blocks[i].reserved1;
                    BitConverter.GetBytes(c.Blocks[i].flags).CopyTo(o, n + 4);
                }
                // Set before sending because the ACK handler accepts the answer only in Enviando.
                EstadoUbx = Estado.Enviando;
                Enviar(len);
                UpdateTeclas();
            }
        }

        private void teclaSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            TimerPoll.Enabled = false;
            if (Port.IsOpen)
                Port.Close();
            base.OnClosed(e);
        }
    }
}
