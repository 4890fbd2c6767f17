/// <summary>
/// Sends a byte image to a device over a serial port in 12-byte blocks, each as a checksummed text
/// sentence, and rebuilds the device's echoes into a second array that is compared with the image.
/// A WinForms timer drives the work: each tick polls for received bytes, handles any pending
/// validated sentence, and every third tick updates the title and resends the current block. The
/// serial handler splits incoming text into lines, checks each checksum and hands matching
/// sentences to the timer through static SharedState fields. Once the rebuilt copy matches the
/// image, ResuOk is set, a closing sentence is written, and the form closes on the next tick.
/// ResourceStrings and StringResolver supply a lazily created resource manager and strings looked
/// up by integer id.
/// </summary>
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings {
	private static global::System.Resources.ResourceManager resourceManager;
	private static global::System.Globalization.CultureInfo culture;

	internal ResourceStrings() {
	}

	internal static global::System.Resources.ResourceManager GetResourceManager() {
		// Created on the first call and reused by later calls.
		if( object.ReferenceEquals( resourceManager, null ) ) {
			global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager( StringResolver.GetString( -1324388025 ), typeof( ResourceStrings ).Assembly );
			resourceManager = temp;
		}
		return resourceManager;
	}

	internal static global::System.Globalization.CultureInfo GetCulture() {
		return culture;
	}

	internal static void SetCulture( global::System.Globalization.CultureInfo value ) {
		culture = value;
	}
}

internal static partial class StringResolver {

	/// <summary>Table of cached strings.</summary>
	private static global::System.Collections.Generic.Dictionary<int, string> cache;

	static StringResolver() {
		cache = new global::System.Collections.Generic.Dictionary<int, string>( 16 );
	}

	/// <summary>Gets the string.</summary>
	/// <param name="id">The string identifier.</param>
	/// <returns>The string.</returns>
	[global::System.Runtime.CompilerServices.MethodImplAttribute( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
	internal static string GetString( int id ) {
		string value;
		// Lookups are serialized on the dictionary itself; a cached id returns at once, otherwise
		// the value comes from Decrypt(id, true), still inside the lock.
		lock( cache ) {
			if( cache.TryGetValue( id, out value ) ) {
				return value;
			}
			return Decrypt( id, true );
		}
	}
}

namespace _SyncDeviceToModuloEE {

	/// <summary>Writes a data image to the module block by block and verifies the echoed data.</summary>
	public class SyncDeviceToModuleEE
		: global::System.Windows.Forms.Form {

		private global::System.ComponentModel.IContainer components;
		private global::_TeclaFPSimple.TeclaFPSimple closeKey;
		private global::System.IO.Ports.SerialPort serialPort;
		private global::System.Windows.Forms.Timer timer;
		private global::System.Windows.Forms.ProgressBar progressBar;
		private string textSyncing;
		private string textNoResponse;
		private global::CMensajesFP.Mensaje messages;
		private int blockCount;
		private int lastBlockSize;
		private bool hasPartialBlock;
		private int currentBlock;
		private byte[] blockBuffer1;
		private byte[] blockBuffer2;
		private byte[] expectedData;
		private byte[] receivedData;
		public bool ResuOk;
		private int language;
		private bool finished;
		private int closeCountdown;
		private bool blinkState;
		private int sendTicks;
		private int phaseTicks;
		private string rxBuffer;

		public SyncDeviceToModuleEE( string PortModuleNumber, int PortModuleSpeed, int Idioma, byte[] ArrayEe ) {
			textSyncing = string.Empty;
			textNoResponse = string.Empty;
			blockBuffer1 = new byte[12];
			blockBuffer2 = new byte[12];
			closeCountdown = 2;
			InitializeComponent();
			// Centers the form on the primary screen using its designer size.
			this.Location = new global::System.Drawing.Point( ( global::System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width ) / 2, ( global::System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - this.Height ) / 2 );
			language = Idioma;
			messages = new global::CMensajesFP.Mensaje();
			textSyncing = global::_GetStringIdioma.GetStringIdioma.GetString( Idioma, 455 );
			textNoResponse = global::_GetStringIdioma.GetStringIdioma.GetString( Idioma, 316 );
			serialPort.PortName = PortModuleNumber;
			serialPort.BaudRate = PortModuleSpeed;
			// If the port fails to open, only the title changes and the form keeps running; every
			// later write checks IsOpen and is skipped.
			try {
				serialPort.Open();
				serialPort.DiscardInBuffer();
				serialPort.DiscardOutBuffer();
			} catch {
				this.Text = StringResolver.GetString( -1324388020 );
			}
			// The image is copied, so the comparison uses the bytes as they were at construction;
			// receivedData starts zero-filled at the same length.
			expectedData = new byte[ArrayEe.Length];
			ArrayEe.CopyTo( expectedData, 0 );
			receivedData = new byte[ArrayEe.Length];
			ComputeBlocks();
			// The timer starts last, so the block counts exist before the first tick.
			timer.Enabled = true;
		}

		/// <summary>The same transfer with the caller's own syncing and no-response texts.</summary>
		public SyncDeviceToModuleEE( string PortModuleNumber, int PortModuleSpeed, int Idioma, string TextSyncing, string TextNoResponse, byte[] ArrayEe )
			: this( PortModuleNumber, PortModuleSpeed, Idioma, ArrayEe ) {
			// The chained constructor has already loaded language texts; these assignments replace
			// them.
			textSyncing = TextSyncing;
			textNoResponse = TextNoResponse;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager( typeof( SyncDeviceToModuleEE ) );
			closeKey = new global::_TeclaFPSimple.TeclaFPSimple();
			serialPort = new global::System.IO.Ports.SerialPort( components );
			timer = new global::System.Windows.Forms.Timer();
			progressBar = new global::System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			closeKey.BackColor = global::System.Drawing.Color.FromArgb( 255, 255, 192 );
			closeKey.ImageBack0 = (global::System.Drawing.Image)resources.GetObject( StringResolver.GetString( -1324387973 ) );
			closeKey.ImageBack1 = (global::System.Drawing.Image)resources.GetObject( StringResolver.GetString( -1324388069 ) );
			closeKey.Location = new global::System.Drawing.Point( 251, 7 );
			closeKey.Name = StringResolver.GetString( -1324388037 );
			closeKey.Size = new global::System.Drawing.Size( 60, 60 );
			closeKey.TabIndex = 112;
			closeKey.Click += new global::System.EventHandler( closeKey_Click );
			serialPort.BaudRate = 19200;
			serialPort.DataReceived += new global::System.IO.Ports.SerialDataReceivedEventHandler( serialPort_DataReceived );
			timer.Tick += new global::System.EventHandler( timer_Tick );
			progressBar.Location = new global::System.Drawing.Point( 3, 7 );
			progressBar.Name = StringResolver.GetString( -1324387890 );
			progressBar.Size = new global::System.Drawing.Size( 240, 60 );
			this.AutoScaleDimensions = new global::System.Drawing.SizeF( 96f, 96f );
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = global::System.Drawing.Color.Navy;
			this.ClientSize = new global::System.Drawing.Size( 316, 70 );
			this.ControlBox = false;
			this.Controls.Add( progressBar );
			this.Controls.Add( closeKey );
			this.Name = StringResolver.GetString( -1324387869 );
			this.Text = StringResolver.GetString( -1324387848 );
			this.ResumeLayout( false );
		}

		private void ComputeBlocks() {
			// Example: 30 bytes gives 2 full blocks plus 6 left over, so blockCount becomes 3 with
			// a 6-byte last block; 24 bytes gives exactly 2 blocks and no partial one.
			blockCount = expectedData.Length / 12;
			lastBlockSize = expectedData.Length % 12;
			currentBlock = 0;
			hasPartialBlock = false;
			if( lastBlockSize > 0 ) {
				blockCount++;
				hasPartialBlock = true;
			}
			// The maximum is a byte count because ProcessResponse sets the value to the number of
			// bytes checked.
			progressBar.Maximum = expectedData.Length;
		}

		private void closeKey_Click( object sender, global::System.EventArgs e ) {
			// Stops ticks first so no poll or resend runs while the port closes and the form
			// shuts.
			timer.Enabled = false;
			if( serialPort.IsOpen ) {
				serialPort.Close();
			}
			this.Close();
		}

		private void timer_Tick( object sender, global::System.EventArgs e ) {
			// Mono never raises DataReceived, so the timer reads what has arrived.
			if( serialPort.IsOpen && serialPort.BytesToRead > 0 ) { serialPort_DataReceived( serialPort, null ); }
			if( !finished ) {
				// Counts ticks since the last valid sentence, which the serial handler resets;
				// past 15 it is held at 16 and the no-response blink is turned on.
				SharedState.idleTicks++;
				if( SharedState.idleTicks > 15 ) {
					SharedState.idleTicks = 16;
					SharedState.blinkEnabled = true;
				}
				ProcessResponse();
				phaseTicks++;
				if( phaseTicks >= 2 ) {
					phaseTicks = 0;
				}
				sendTicks++;
				// On every third tick the title is refreshed and the current block is sent again;
				// the same block repeats until a response moves currentBlock on.
				if( sendTicks >= 3 ) {
					sendTicks = 0;
					blinkState = !blinkState;
					if( SharedState.blinkEnabled ) {
						if( blinkState ) {
							// While blinking, the title alternates between the no-response text
							// and empty on each send.
							this.Text = textNoResponse;
						} else {
							this.Text = string.Empty;
						}
					} else {
						this.Text = textSyncing;
					}
					SendBlock();
				}
			}
			// Checked again rather than with else, so the countdown starts in the same tick that
			// detects success; from 2 it reaches 0 on the following tick.
			if( finished ) {
				closeCountdown--;
				if( closeCountdown == 0 ) {
					timer.Enabled = false;
					if( serialPort.IsOpen ) {
						serialPort.Close();
					}
					this.Close();
				}
			}
		}

		private void SendBlock() {
			string[] parts;
			string sentence = string.Empty;
			int i;
			string hexData = string.Empty;
			int size = 12;
			// An empty image has no block to send.
			if( blockCount == 0 ) {
				return;
			}
			// Only the final block of an image with a remainder is short; for 30 bytes, block 2
			// sends 6 bytes from offset 24.
			if( hasPartialBlock && currentBlock == blockCount - 1 ) {
				size = lastBlockSize;
			}
			for( i = 0; i < size; i++ ) {
				hexData += string.Format( StringResolver.GetString( -1324387943 ), expectedData[currentBlock * 12 + i] );
			}
			int offset = currentBlock * 12;
			// The sentence is assembled as prefix, size, separator, offset, separator, data and a
			// closing part; the checksum is then computed over that text and appended with a
			// trailing string.
			parts = new string[7];
			parts[0] = StringResolver.GetString( -1324387932 );
			parts[1] = string.Format( StringResolver.GetString( -1324387943 ), size );
			parts[2] = StringResolver.GetString( -1324387909 );
			parts[3] = string.Format( StringResolver.GetString( -1324387943 ), offset );
			parts[4] = StringResolver.GetString( -1324387909 );
			parts[5] = hexData;
			parts[6] = StringResolver.GetString( -1324388285 );
			sentence = string.Concat( parts );
			sentence = sentence + global::_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar( sentence ) + StringResolver.GetString( -1324388278 );
			if( serialPort.IsOpen ) {
				serialPort.Write( sentence );
			}
		}

		private void ProcessResponse() {
			// The flag is cleared first so each stored sentence is handled once.
			if( SharedState.hasPendingSentence ) {
				SharedState.hasPendingSentence = false;
				string sentence = SharedState.pendingSentence;
				int i, j;
				string reply;
				string[] fields;
				int verified;
				bool allMatch;
				fields = sentence.Split( new char[] { ',' } );
				try {
					// The fourth field holds the byte count and the fifth the offset, both in base
					// 16, and the sixth holds two hex digits per byte; a count of "0C" at offset
					// "18" fills bytes 24 to 35.
					int count = global::System.Convert.ToInt32( fields[3], 16 );
					int offset = global::System.Convert.ToInt32( fields[4], 16 );
					for( i = 0; i < count; i++ ) {
						// A bad field, an offset past the array or short data throws into the
						// empty catch, leaving currentBlock unchanged so that block is sent again;
						// bytes written before the throw stay.
						receivedData[offset + i] = global::System.Convert.ToByte( fields[5].Substring( i * 2, 2 ), 16 );
					}
					allMatch = true;
					verified = 0;
					// verified counts bytes up to and including the first mismatch; a mismatch at
					// index 24 shows 25, and a full match shows the whole length.
					for( j = 0; j < receivedData.Length; j++ ) {
						verified++;
						if( receivedData[j] != expectedData[j] ) {
							allMatch = false;
							break;
						}
					}
					progressBar.Value = verified;
					if( allMatch ) {
						// Success is reported only once every echoed byte matches the image.
						ResuOk = true;
						finished = true;
						reply = StringResolver.GetString( -1324388271 );
						reply = reply + global::_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar( reply ) + StringResolver.GetString( -1324388278 );
						if( serialPort.IsOpen ) {
							serialPort.Write( reply );
						}
					} else {
						// On any mismatch the next block is chosen, wrapping to 0 after the last,
						// whichever block the echo covered.
						currentBlock++;
						if( currentBlock >= blockCount ) {
							currentBlock = 0;
						}
					}
				} catch {
				}
			}
		}

		private void serialPort_DataReceived( object sender, global::System.IO.Ports.SerialDataReceivedEventArgs e ) {
			try {
				string[] lines;
				int i;
				byte[] buffer;
				string command = string.Empty;
				string talker = string.Empty;
				string text = string.Empty;
				// Reads everything currently buffered; this runs both from the port event and from
				// the timer poll.
				int available = serialPort.BytesToRead;
				buffer = new byte[available];
				serialPort.Read( buffer, 0, available );
				text = global::System.Text.Encoding.UTF8.GetString( buffer, 0, buffer.Length );
				rxBuffer += text;
				// The last split piece has no newline yet, so it is kept in rxBuffer for the next
				// call; with no newline at all the whole text stays buffered.
				lines = rxBuffer.Split( new char[] { '\n' } );
				if( lines.Length > 1 ) {
					rxBuffer = lines[lines.Length - 1];
					for( i = 0; i < lines.Length - 1; i++ ) {
						byte checksum = global::_FuncionesRS232.CFuncionesRS232.ChecksumNMEAExtract( lines[i] );
						// A line counts only if the checksum it carries equals one generated from
						// its own text; others just raise nmeaErrorCount.
						if( checksum == byte.Parse( global::_FuncionesRS232.CFuncionesRS232.ChecksumNMEAGenerar( lines[i] ), global::System.Globalization.NumberStyles.HexNumber ) ) {
							// Any valid sentence, whatever its command, counts as the module
							// responding and stops the blink.
							SharedState.idleTicks = 0;
							SharedState.blinkEnabled = false;
							string[] fields = lines[i].Split( new char[] { ',' } );
							// Only the expected talker and command pair is handed on; a later
							// match before the next tick overwrites an unprocessed one.
							talker = fields[1];
							command = fields[2];
							if( talker == StringResolver.GetString( -1324388249 ) && command == StringResolver.GetString( -1324388242 ) ) {
								// The sentence is stored before the flag, so the timer never
								// reads the flag ahead of its sentence.
								SharedState.pendingSentence = lines[i];
								SharedState.hasPendingSentence = true;
							}
						} else {
							SharedState.nmeaErrorCount++;
						}
					}
				}
			} catch {
				// Counts failures such as a valid line with fewer than three fields.
				SharedState.exceptionCount++;
			}
		}

		private void SetControlsVisible( bool visible ) {
			foreach( global::System.Windows.Forms.Control control in this.Controls ) {
				control.Visible = visible;
			}
		}

		private void SetActive( bool active ) {
			if( active ) {
				if( !serialPort.IsOpen ) {
					serialPort.Open();
				}
			} else if( serialPort.IsOpen ) {
				serialPort.Close();
			}
			timer.Enabled = active;
			SetControlsVisible( active );
		}

		/// <summary>State shared between the serial port handler and the timer.</summary>
		private struct SharedState {
			/// <summary>Sentences received with a bad checksum.</summary>
			public static int nmeaErrorCount;
			/// <summary>Errors while reading the received data.</summary>
			public static int exceptionCount;
			public static int maxRetries = 3;
			public static bool isReady = true;
			/// <summary>A valid response sentence is waiting to be processed.</summary>
			public static bool hasPendingSentence = false;
			/// <summary>Last valid response sentence.</summary>
			public static string pendingSentence;
			/// <summary>Timer ticks without a valid sentence from the module.</summary>
			public static int idleTicks = 0;
			/// <summary>Module doesn't respond.</summary>
			public static bool blinkEnabled = false;
		}
	}
}
