/*
 * Builds the main form and lets start-up go on only when a storage card and a key file match the
 * card IDs. The constructor loads settings from the registry and derives working paths from the
 * program folder. It then loops over storage-card detection and CheckKeyPrimary until a match, a
 * refusal or a missing card ends the loop. Without a match it offers a DSK choice, saves it and
 * closes the form; with one it runs CheckKeySecondary and CheckKeyTertiary to set two global flags
 * that limit the allowed work mode. Each CheckKey method shares the static _Crypto.Crypto Key and
 * IV with its Decode partner, which overwrites them before decrypting.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

using _Sound;
using _ControlCorteSections;
using _SeriInfoSect;
using _BackInfoSect;
using _BackInfoSectSyncro;
using _TeclaFP;
using _TeclaFPSimple;
using _TeclaSimTxt;
using _TeclasFPRo;
using _MasterFlowRs232Com;
using _SwicherRs232Com;
using _AreaPerimetral;
using _Tecla3Seg;
using CWinceSpecial;
using _BackInfoShpApp;

using _GetID;

public sealed partial class MainForm : Form
{
    int workTimeTick;
    bool allowMapButton;
    bool isSimulatorLoaded;
    bool cameraMovePending;
    bool isAuthorized;
    bool isCardPresent;
    Sound levelAlarmSound;
    Sound regulationAlarmSound;

    int sessionStartTick;
    double lastFrameTick;
    bool referenceDistanceNotified;
    bool capacityNotified;

    int barTicks;
    int drawTicks;
    int saveTicks;
    int gpsTicks;
    int mapButtonArmTicks;
    int sectionSendTicks;
    int ticks5s;
    int ticksPer5s;
    int ticks3s;
    int ticksPer3s;
    int menuIndex;
    int ticksPer2s;
    int ticks1500ms;
    int ticksPer1500ms;
    int ticks1s;
    int ticksPer1s;
    int ticks500ms;
    int ticksPer500ms;
    bool blinkOn;

    int ticks300ms;
    int ticksPer300ms;

    CMensajesFP.Mensaje messages;

    System.DateTime gpsDateTime;
    System.DateTime deviceTime;

    SeriInfo seriInfo;

    System.Drawing.Graphics canvas;
    int antennaType;

    float mapZoom;
    bool forceGridCheck;
    int sidePanelCountdown;

    System.ComponentModel.IContainer components;
    System.Windows.Forms.Timer pollTimer;
    ControlBarLight.ControlBarLight controlBar;
    TeclaFP gpsKey;
    TeclaFP dilutionKey;
    TeclaFP curveKey;
    TeclaFP speedKey;
    TeclaFP areaKey;
    TeclaFP timeKey;
    TeclaFP doseKey;
    FlechaGuiasFP.FlechaFP1 arrowGuide;
    TeclaFPSimple dealerKey;
    TeclaFPSimple exitKey;
    TeclaFPSimple zoomInKey;
    TeclaFPSimple zoomOutKey;
    TeclaFPSimple menuKey;
    TeclaFPSimple guideShiftKey;
    TeclaFPSimple headKey;
    TeclaFPSimple flagKey;
    TeclaFPSimple playKey;
    TeclaFPSimple cameraKey;
    TeclaFPSimple cancelGuideKey;
    Label headingLabel;
    Label northLabel;
    Label eastLabel;
    TeclasFPRo jobKey;
    TeclaFPSimple cancelHeadKey;
    AreaPerimetralFP areaPerimetral;
    Button configButton;
    Button closeCameraButton;
    Panel cameraPanel;
    Button resetButton;
    Label polygonsLabel;
    Button loadListsButton;
    Button saveListsButton;
    Button buttonF;
    Button resetSimulatorButton;
    Button playbackButton;
    Label simulatorLabel;
    Button closeMapButton;
    Panel simulatorPanel;
    CheckBox simulatorContinueCheckBox;
    CheckBox autoRefCheckBox;
    Button closeSimulatorPanelButton;
    CheckBox logButtonsCheckBox;
    System.IO.Ports.SerialPort antennaPort;
    Panel manufacturerPanel;
    Label mapPointsLabel;
    Label fpsLabel;
    Label zoomLabel;
    Panel topPanel;
    Label receiveErrorsLabel;
    Label checksumErrorsLabel;
    Label dateTimeLabel;
    Label edgeDeltaYLabel;
    Label edgeDeltaXLabel;
    PictureBox guideShiftBar;
    TeclaFPSimple lotResetKey;
    TeclaFPSimple moreKeysKey;
    TeclaFPSimple consignaModeKey;
    TeclaFPSimple speedDownKey;
    TeclaFPSimple speedUpKey;
    Panel appMapPanel;
    PictureBox mapPictureBox;
    PictureBox appZoomOutPicture;
    PictureBox appZoomInPicture;
    TeclaFPSimple appMapKey;
    PictureBox gpsImage;
    PictureBox consignaPictureBox;
    Panel consignaPanel;
    TeclaSimTxt dosisKey3;
    Label labelK;
    TeclaSimTxt dosisKey2;
    TeclaSimTxt dosisKey1;
    ControlCorteSections sectionsControl;
    Panel regulatorKeysPanel;
    TeclaFPSimple regulatorDownKey;
    TeclaFPSimple regulatorUpKey;
    Label labelL;
    Panel cutTestPanel;
    Label labelM;
    TeclaFPSimple sidePanelKey;
    Label antennaInvalidLabel;
    Panel antennaInvalidPanel;
    Label angularSpeedLabel;
    PictureBox sectionsModeIcon;
    PictureBox regulatorModeIcon;
    Panel sectionsPanel;
    Label alarmLabel;
    PictureBox tankLevelPicture;
    MasterFlowRs232Com masterFlowCom;
    SwicherRs232Com swicherPort;
    TeclaFPSimple lineGuideKey;
    TeclaFPSimple curveGuideKey;
    Tecla3Seg guideRecordKey;

    /// <summary>
    /// Instance-held section settings, filled from the registry in the constructor and written back
    /// there when the work mode forces the sections mode off.
    /// </summary>
    BackInfoSectSyncro backInfoSync = new BackInfoSectSyncro();

    int pollIntervalMs = 5000;

    public System.Drawing.Point CursorLocation;
    /// <summary>
    /// Windows CE system calls: GetSystemTime fills the SystemTime structure with the current UTC
    /// time, and the SetSystemTime import further down sets it and returns nonzero on success.
    /// </summary>
    [DllImport("coredll.dll")]
    private extern static void GetSystemTime(ref SystemTime time);

    bool isFirstRun = true;

    NmeaInput nmeaInput = new NmeaInput();

    System.Random random = new System.Random();

    CWinceSpecial.CTalkBar talkBar = new CWinceSpecial.CTalkBar();

    /// <summary>
    /// Three card-ID readers. The CheckKey methods try the ID string from each in turn, V01 first,
    /// and idProvider also decides whether the stored DSK value is accepted.
    /// </summary>
    GetID_V01.GetID idReaderV01 = new GetID_V01.GetID();
    GetID_V02.GetID idReaderV02 = new GetID_V02.GetID();
    GetID idProvider = new GetID();

    [DllImport("coredll.dll")]
    private extern static uint SetSystemTime(ref SystemTime time);

    SizeF scaleFactor = new SizeF();
    bool mapDrawReady = true;
    int mapDrawDelay = 2;

    string nmeaBuffer = String.Empty;
    /// <summary>
    /// Runs the whole start-up: layout, settings, paths, sounds, the storage-card and key check,
    /// and, when that check passes, work-mode limits and port activation. When the check fails, the
    /// constructor saves a newly chosen DSK and calls Close itself, so the form may already be
    /// closed when construction returns.
    /// </summary>
    public MainForm()
    {
        // Called before any of the control fields below is used.
        this.BuildLayout();

        this.talkBar.ShowCursorEx(false);
        this.talkBar.Hide();
        Cursor.Hide();

        // BackInfoSect
        BackInfoSect.GetInfoFromRegistry();

        // Version
        BackInfoSect.VersionAppMain = 1504;

        // BackInfoSectSyncro
        this.backInfoSync.GetInfoFromRegistry();

        BackInfoShpApp.GetInfoFromRegistry();      // Informacion Grabada en el registro

        // When the stored settings request it, the flag is cleared, factory values are loaded and
        // the result is written back to the registry, all before any path or port setting is read
        // below.
        if (BackInfoSect.ToUpdateApplication)
        {
            BackInfoSect.ToUpdateApplication = false;
            BackInfoSect.ValoresFabrica();
            BackInfoSect.SaveToRegistry();
        }

        // PathRunApplication
        BackInfoSect.PathRunApplication = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        // Both work folders sit directly under the program folder. SeriInfo further down is built
        // on PathWorksJob, so these must be set first.
        BackInfoSect.PathWorksJob = BackInfoSect.PathRunApplication + "\\" + "MyWorks";
        BackInfoSect.PathWorksApp = BackInfoSect.PathRunApplication + "\\" + "WorksApp";

        // Sonido: from the program's folder, known only from here on
        this.levelAlarmSound = new Sound(BackInfoSect.PathRunApplication + "\\" + "Sonidos\\Sonido_DesBloqueo.wav");
        this.regulationAlarmSound = new Sound(BackInfoSect.PathRunApplication + "\\" + "Sonidos\\Sonido_Bloqueo.wav");

        // Mensajes
        messages = new CMensajesFP.Mensaje();

        // Puerto COM de la antena velociadad y puerto por defecto si el valor es inadecuado.
        if (BackInfoSect.PortAntenaNumber == String.Empty || BackInfoSect.PortAntenaNumber == null || BackInfoSect.PortAntenaSpeed == 0)
        {
            // Example: a stored speed of 0 with a number of COM3 still resets both, giving COM1 at
            // 19200.
            BackInfoSect.PortAntenaNumber = "COM1";
            BackInfoSect.PortAntenaSpeed = 19200;
        }

        // Objeto que almacena la inforamcion de seriales Info cad seccion comlpeta
        this.seriInfo = new SeriInfo(BackInfoSect.PathWorksJob);

        // Each of these keys gets two items. The first speedKey, areaKey and timeKey items take
        // localized text from the language string table by index, and the rest use fixed short
        // strings.
        this.speedKey.AddItem(_GetStringIdioma.GetStringIdioma.GetString(BackInfoSect.Idioma, 202), "\u005c", "\u002f");
        this.speedKey.AddItem("\u004a", "\u006c", "\u006e");
        this.areaKey.AddItem(_GetStringIdioma.GetStringIdioma.GetString(BackInfoSect.Idioma, 459), "\u005c", "\u002b");
        this.areaKey.AddItem("\u002d", "\u006c", "\u006e");

        this.timeKey.AddItem(_GetStringIdioma.GetStringIdioma.GetString(BackInfoSect.Idioma, 251), "\u005c", "\u006d");
        this.timeKey.AddItem("\u005f", "\u006c", "\u006e");

        this.doseKey.AddItem("\u0050", "\u006c", "\u006f");
        this.doseKey.AddItem("\u0029", "\u006c", "\u006f");

        // curveKey gets only a localized title, from string index 484.
        this.curveKey.Title1Text = _GetStringIdioma.GetStringIdioma.GetString(BackInfoSect.Idioma, 484);

        // dFound carries the key-check result out of the loop. It is reset to false near the top
        // of each pass, so a retry never inherits an earlier value.
        bool dFound;

        //*** comprobar que el DSK esto este bien
        bool flagFinish = true;
        dFound = false;

        // Each pass looks for the storage card, validates the DSK and checks the key file. The
        // loop ends on a match, when the user declines to retry, or when no card folder is found.
        // Answering yes instead opens the LicenseMax dialog and tries again.
        while (flagFinish)
        {
            bool dFoundSD = false;
            // The stored drive path is tried first, then two fixed fallbacks. A fallback that
            // exists replaces DriveSD, so the file check just below and later passes use it.
            if (Directory.Exists(BackInfoSect.DriveSD))
            {
                dFoundSD = true;
            }
            else if (Directory.Exists("\u0053\u003a\u005c"))
            {
                dFoundSD = true;
                BackInfoSect.DriveSD = "\u0053\u003a\u005c";
            }
            else if (Directory.Exists("\u005c\u0053\u0044\u0043\u0061\u0072\u0064\u005f"))
            {
                dFoundSD = true;
                BackInfoSect.DriveSD = "\u005c\u0053\u0044\u0043\u0061\u0072\u0064\u005f";
            }

            // existe la SD chequeo que haya llegado bien la información
            bool dFileExists = File.Exists(BackInfoSect.DriveSD + "\u005c" + BackInfoSect.FileName);

            dFound = false;
            if (dFoundSD)
            {
                // An invalid DSK skips the key check entirely and shows message 129 before the
                // common failure prompt.
                if (this.idProvider.CheckIDValided(BackInfoSect.DSK))
                {
                    if (dFileExists)
                    {
                        // CheckKeyPrimary is reached only when the card folder, a valid DSK and
                        // the named file are all present.
                        dFound = CheckKeyPrimary();
                        if (dFound)
                        {
                            flagFinish = false;
                        }
                    }
                }
                else
                {
                    this.messages.MostrarOK(BackInfoSect.Idioma, 13, 129);
                    dFound = false;
                }

                // Every failure that reaches here (invalid DSK, missing file or mismatched key)
                // shows message 14 and then asks whether to retry.
                if (!dFound)
                {
                    this.messages.MostrarOK(BackInfoSect.Idioma, 13, 14);
                    if (this.messages.MostrarSiNo("\u0053\u0044\u0020\u0049\u006e\u0063\u006f\u0072\u0072\u0065\u0063\u0074\u0061\u0020\u0045\u0073\u002d\u0045\u006c\u0020\u0056\u0061\u006c\u006f\u0072\u0020\u0049\u006e\u0074\u0072\u006f\u0064\u0075\u0063\u0069\u0064\u006f\u0020\u0079\u0020\u0064\u0065\u0073\u0065\u0061\u0020\u0069\u006e\u0074\u0065\u006e\u0074\u0061\u0072\u006c\u006f\u003f", "\u004c\u0069\u0063\u0065\u006e\u0063\u0069\u0061\u0073"))
                    {
                        _LicenseMaxDll.LicenseMax dLicenseMax;

                        dLicenseMax = new _LicenseMaxDll.LicenseMax(BackInfoSect.Idioma);
                        dLicenseMax.ShowDialog();
                        dLicenseMax.Close();
                    }
                    else
                    {
                        flagFinish = false;
                    }
                }
            }
            else
            {
                // No card folder means no retry prompt: the loop ends with dFound false, and the
                // DSK dialog follows.
                this.messages.MostrarOK(BackInfoSect.Idioma, 13, 128);
                dFound = false;
                flagFinish = false;
            }
        }

        // On failure the user picks a DSK value, it is saved, state is reset and the form closes.
        // dFound stays false, so the block below is skipped.
        if (!dFound)
        {
            _SelectDSK.SelectDSK dSelectDSK;

            dSelectDSK = new _SelectDSK.SelectDSK(BackInfoSect.DSK);
            dSelectDSK.ShowDialog();
            BackInfoSect.DSK = dSelectDSK.ResuDSK;
            dSelectDSK.Close();

            BackInfoSect.SaveToRegistry();

            this.ResetApplicationState();
            this.Close();
        }

        if (dFound)
        {
            // Each further check runs only with a valid DSK. When it is skipped, the matching
            // GlobalState flag is not assigned here.
            if (this.idProvider.CheckIDValided(BackInfoSect.DSK))
            {
                GlobalState.IsReversed = CheckKeySecondary();
            }

            if (this.idProvider.CheckIDValided(BackInfoSect.DSK))
            {
                GlobalState.IsSilent = CheckKeyTertiary();
            }

            // Downgrades the stored work mode to Map when the flags do not allow it: MapFull needs
            // both IsReversed and IsSilent, MapFlow needs IsSilent, and MapSections needs
            // IsReversed. Example: MapFull with IsReversed true and IsSilent false becomes Map.
            // Other modes pass unchanged.
            switch (BackInfoSect.VariModeWorkSystem)
            {
                case ModeWorkSystem.MapFull:
                    if (!GlobalState.IsReversed)
                    {
                        BackInfoSect.VariModeWorkSystem = ModeWorkSystem.Map;
                    }
                    if (!GlobalState.IsSilent)
                    {
                        BackInfoSect.VariModeWorkSystem = ModeWorkSystem.Map;
                    }
                    break;
                case ModeWorkSystem.MapFlow:
                    if (!GlobalState.IsSilent)
                    {
                        BackInfoSect.VariModeWorkSystem = ModeWorkSystem.Map;
                    }
                    break;
                case ModeWorkSystem.MapSections:
                    if (!GlobalState.IsReversed)
                    {
                        BackInfoSect.VariModeWorkSystem = ModeWorkSystem.Map;
                    }
                    break;
            }

            // In Map and MapFlow the first sections mode is forced to Off, unless it is already
            // Off or SectionOFF, and the change is saved. This switch sees the downgraded mode, so
            // a MapFull that fell back to Map is handled here too.
            switch (BackInfoSect.VariModeWorkSystem)
            {
                case ModeWorkSystem.Map:
                    if (this.backInfoSync.SectionsModeWork1 != _SectClassAux.SectionsModeWork.Off && this.backInfoSync.SectionsModeWork1 != _SectClassAux.SectionsModeWork.SectionOFF)
                    {
                        this.backInfoSync.SectionsModeWork1 = _SectClassAux.SectionsModeWork.Off;
                        this.backInfoSync.SaveToRegistry();
                    }
                    break;
                case ModeWorkSystem.MapFlow:
                    if (this.backInfoSync.SectionsModeWork1 != _SectClassAux.SectionsModeWork.Off && this.backInfoSync.SectionsModeWork1 != _SectClassAux.SectionsModeWork.SectionOFF)
                    {
                        this.backInfoSync.SectionsModeWork1 = _SectClassAux.SectionsModeWork.Off;
                        this.backInfoSync.SaveToRegistry();
                    }
                    break;
            }

            // Manual speed mode starts off on every successful start-up.
            BackInfoSect.SpeedManualMode = false;

            // orden importante
            this.UpdateSectionsVisibility();
            this.ApplyConfiguration();

            GlobalState.RefreshImagesRequested = true;
            // Ports are enabled only on the success path.
            this.SetPortsEnabled(true);
        }
    }// metodo constructor

    /// <summary>
    /// Returns true when the key derived from any of the three card IDs decodes to the same text
    /// that ReadTextFromSd returns for its fixed argument. Attempts go in the order V01, V02, then
    /// idProvider, and stop at the first match. Three misses give false.
    /// </summary>
    bool CheckKeyPrimary()
    {
        int i;

        string cardIdV01;
        string cardIdV02;
        string cardIdV03;

        int attempt;
        string cryptKey;
        bool searching;

        bool valid = false;

        // Fresh 16-byte Key and IV arrays go into the shared static crypto state. DecodeKeyPrimary
        // later overwrites their contents, so they hold the card-derived values only while
        // KeyCryptored runs.
        _Crypto.Crypto.Key = new byte[16];
        _Crypto.Crypto.IV = new byte[16];

        // Each ID string needs at least 16 characters, or the indexing below throws, and nothing
        // in this method catches it.
        cardIdV01 = this.idReaderV01.GetStringCardID(BackInfoSect.DSK);
        cardIdV02 = this.idReaderV02.GetStringCardID(BackInfoSect.DSK);
        cardIdV03 = this.idProvider.GetStringCardID(BackInfoSect.DSK);

        searching = true;
        attempt = 1;
        cryptKey = String.Empty;

        while (searching)
        {
            switch (attempt)
            {
                case 1:
                    for (i = 0; i < 16; i++)
                    {
                        // Key byte i is the sum of character codes i and 15-i, cut to a byte, so
                        // Key[i] equals Key[15-i]. Example: codes 0x41 and 0xC0 add to 0x101,
                        // giving 0x01. IV holds the first 16 codes in reverse order. KeyCryptored
                        // runs on each of the 16 passes, and only the last result, made with the
                        // fully filled Key and IV, is kept.
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV01[i] + (byte)cardIdV01[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV01[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV01);
                    }
                    break;
                case 2:
                    for (i = 0; i < 16; i++)
                    {
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV02[i] + (byte)cardIdV02[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV02[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV02);
                    }
                    break;
                case 3:
                    for (i = 0; i < 16; i++)
                    {
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV03[i] + (byte)cardIdV03[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV03[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV03);
                    }
                    break;
            }

            String decoded, stored;

            decoded = DecodeKeyPrimary(cryptKey);
            stored = ReadTextFromSd("\u0020\u0020\u0020\u0020\u0020\u0020");

            // A failing read and a failing decode both give the same marker string. Excluding it
            // on both sides keeps two failures from counting as a match.
            if (stored != "\u002d\u0021" && decoded != "\u002d\u0021" && decoded == stored)
            {
                valid = true;
                searching = false;
            }

            attempt++;
            if (attempt > 3)
            {
                searching = false;
            }
        }

        // retorno
        return valid;
    }// metodo

    /// <summary>
    /// Derives a new Key and IV from cryptKey, decrypts it with KeyCryptoredByte, folds the 48
    /// decrypted bytes into 12, and appends each byte in order using one fixed format string. Any
    /// exception, such as a short or non-hex cryptKey or fewer than 48 decrypted bytes, shows a
    /// message box and returns the failure marker.
    /// </summary>
    string DecodeKeyPrimary(string cryptKey)
    {
        try
        {
            int i;

            string text;
            byte[] keyBytes;

            text = String.Empty;

            keyBytes = new byte[16];

            byte[] keyPart = new byte[16];
            byte[] ivPart = new byte[16];

            byte[] result = new byte[12];

            for (i = 0; i < 16; i++)
            {
                // The first 32 characters of cryptKey are read as 16 hex pairs. Fewer than 32
                // characters or a non-hex pair throws into the catch.
                keyBytes[i] = Convert.ToByte(cryptKey.Substring(i * 2, 2), 16);

                keyPart[i] = keyBytes[i];
                ivPart[i] = keyBytes[i];
            }

            // extraer la informacion de la clave para desencriptar
            for (i = 0; i < 16; i++)
            {
                // The Key byte is the parsed byte minus the code of character i, and the IV byte
                // is the parsed byte XOR the code of character i+16. Example: if cryptKey starts
                // with 4A, byte 0 is 0x4A and character 0 has code 0x34, so Key[0] is 0x16.
                keyPart[i] = (byte)(keyBytes[i] - (byte)cryptKey[i]);
                ivPart[i] = (byte)(keyBytes[i] ^ (byte)cryptKey[i + 16]);
            }

            for (i = 0; i < 16; i++)
            {
                // This replaces the card-derived Key and IV left by CheckKeyPrimary, and
                // KeyCryptoredByte below uses these values.
                _Crypto.Crypto.Key[i] = keyPart[i];
                _Crypto.Crypto.IV[i] = ivPart[i];
            }

            byte[] decrypted;

            byte[] block1 = new byte[12];
            byte[] block2 = new byte[12];
            byte[] block3 = new byte[12];
            byte[] block4 = new byte[12];

            // des-encriptar
            decrypted = _Crypto.Crypto.KeyCryptoredByte(cryptKey);

            // orden de la inforamcion
            for (i = 0; i < 12; i++)
            {
                // Needs at least 48 decrypted bytes, which form four consecutive 12-byte blocks.
                block1[i] = decrypted[i];
                block2[i] = decrypted[12 + i];
                block3[i] = decrypted[24 + i];
                block4[i] = decrypted[36 + i];
            }

            // calculos matematicos
            for (i = 0; i < 12; i++)
            {
                // Every step works on ints, and only the final cast keeps the low byte. This
                // equals doing each step modulo 256, because plus, minus and XOR never carry from
                // high bits into low ones. Example for one position with blocks 10, 3, 2, 1:
                // 10-3-2+1 = 6.
                result[i] = (byte)(block1[i] - block2[i] - block3[i] + block4[i]);
            }

            for (i = 0; i < 12; i++)
            {
                // Same example: 6 XOR 3 = 5.
                result[i] = (byte)(result[i] ^ block2[i]);
            }

            for (i = 0; i < 12; i++)
            {
                // Subtraction binds tighter than XOR, so this is (result - block2) XOR block3.
                // Same example: (5-3) XOR 2 = 0.
                result[i] = (byte)(result[i] - block2[i] ^ block3[i]);
            }

            // formatear el string
            text = String.Empty;

            for (i = 0; i < 12; i++)
            {
                String hexPair = String.Empty;

                // Each byte is formatted with one fixed format string and appended in block order.
                hexPair = String.Format("\u007b\u0030\u003a\u0046\u0032\u007d", result[i]);

                text = text + hexPair;
            }

            return text;
        } // try
        catch
        {
            // The primary decoder reports the failure to the user before returning the marker; the
            // secondary decoder does not.
            MessageBox.Show("\u0045\u0072\u0072\u006f\u0072");
            return "\u002d\u0021";
        } // catch
    } // metodo

    /// <summary>
    /// Same three-attempt search as CheckKeyPrimary, but with DecodeKeySecondary and a different
    /// ReadTextFromSd argument. The constructor stores its result in GlobalState.IsReversed.
    /// </summary>
    bool CheckKeySecondary()
    {
        int i;

        string cardIdV01;
        string cardIdV02;
        string cardIdV03;

        int attempt;
        string cryptKey;
        bool searching;
        bool valid = false;

        _Crypto.Crypto.Key = new byte[16];
        _Crypto.Crypto.IV = new byte[16];

        cardIdV01 = this.idReaderV01.GetStringCardID(BackInfoSect.DSK);
        cardIdV02 = this.idReaderV02.GetStringCardID(BackInfoSect.DSK);
        cardIdV03 = this.idProvider.GetStringCardID(BackInfoSect.DSK);

        searching = true;
        attempt = 1;
        cryptKey = String.Empty;

        while (searching)
        {
            switch (attempt)
            {
                case 1:
                    for (i = 0; i < 16; i++)
                    {
                        // Same symmetric Key and reversed IV as in CheckKeyPrimary, and again only
                        // the last KeyCryptored result is kept.
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV01[i] + (byte)cardIdV01[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV01[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV01);
                    }
                    break;
                case 2:
                    for (i = 0; i < 16; i++)
                    {
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV02[i] + (byte)cardIdV02[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV02[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV02);
                    }
                    break;
                case 3:
                    for (i = 0; i < 16; i++)
                    {
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV03[i] + (byte)cardIdV03[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV03[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV03);
                    }
                    break;
            }

            String decoded, stored;

            decoded = DecodeKeySecondary(cryptKey);
            stored = ReadTextFromSd("\u0020\u0020\u0020\u0020\u0020\u0020\u0020");

            // As in CheckKeyPrimary, the failure marker on either side never counts as a match.
            if (stored != "\u002d\u0021" && decoded != "\u002d\u0021" && decoded == stored)
            {
                valid = true;
                searching = false;
            }

            attempt++;
            if (attempt > 3)
            {
                searching = false;
            }
        }

        // retorno
        return valid;
    }// metodo

    /// <summary>
    /// Same parse, decrypt and format steps as DecodeKeyPrimary, with a different key split and
    /// fold. On any exception it returns the marker without a message box.
    /// </summary>
    string DecodeKeySecondary(string cryptKey)
    {
        try
        {
            int i;

            string text;
            byte[] keyBytes;

            text = String.Empty;

            keyBytes = new byte[16];

            byte[] keyPart = new byte[16];
            byte[] ivPart = new byte[16];

            byte[] result = new byte[12];

            for (i = 0; i < 16; i++)
            {
                keyBytes[i] = Convert.ToByte(cryptKey.Substring(i * 2, 2), 16);

                keyPart[i] = keyBytes[i];
                ivPart[i] = keyBytes[i];
            }

            // extraer la informacion de la clave para desencriptar
            for (i = 0; i < 16; i++)
            {
                // Key and IV bytes are both the parsed byte plus a character code, wrapping at
                // 256. Example: parsed 0xF0 plus code 0x34 is 0x124, kept as 0x24.
                keyPart[i] = (byte)(keyBytes[i] + (byte)cryptKey[i]);
                ivPart[i] = (byte)(keyBytes[i] + (byte)cryptKey[i + 16]);
            }

            for (i = 0; i < 16; i++)
            {
                _Crypto.Crypto.Key[i] = keyPart[i];
                _Crypto.Crypto.IV[i] = ivPart[i];
            }

            byte[] decrypted;

            byte[] block1 = new byte[12];
            byte[] block2 = new byte[12];
            byte[] block3 = new byte[12];
            byte[] block4 = new byte[12];

            // des-encriptar
            decrypted = _Crypto.Crypto.KeyCryptoredByte(cryptKey);

            // orden de la inforamcion
            for (i = 0; i < 12; i++)
            {
                block1[i] = decrypted[i];
                block2[i] = decrypted[12 + i];
                block3[i] = decrypted[24 + i];
                block4[i] = decrypted[36 + i];
            }

            // calculos matematicos
            for (i = 0; i < 12; i++)
            {
                // Example for one position with blocks 10, 3, 2, 1: 10+3+2-1 = 14.
                result[i] = (byte)(block1[i] + block2[i] + block3[i] - block4[i]);
            }

            for (i = 0; i < 12; i++)
            {
                // Same example: 14 XOR 10 = 4.
                result[i] = (byte)(result[i] ^ block1[i]);
            }

            for (i = 0; i < 12; i++)
            {
                // Addition binds tighter than XOR, so this is (result + block4) XOR block3. Same
                // example: (4+1) XOR 2 = 7.
                result[i] = (byte)(result[i] + block4[i] ^ block3[i]);
            }

            // formatear el string
            text = String.Empty;

            for (i = 0; i < 12; i++)
            {
                String hexPair = String.Empty;

                hexPair = String.Format("\u007b\u0030\u003a\u0046\u0032\u007d", result[i]);

                text = text + hexPair;
            }

            return text;
        } // try
        catch
        {
            return "\u002d\u0021";
        } // catch
    } // metodo

    /// <summary>
    /// Same three-attempt search again, with DecodeKeyTertiary and its own ReadTextFromSd argument.
    /// The constructor stores its result in GlobalState.IsSilent.
    /// </summary>
    bool CheckKeyTertiary()
    {
        int i;

        string cardIdV01;
        string cardIdV02;
        string cardIdV03;

        int attempt;
        string cryptKey;
        bool searching;
        bool valid = false;

        _Crypto.Crypto.Key = new byte[16];
        _Crypto.Crypto.IV = new byte[16];

        cardIdV01 = this.idReaderV01.GetStringCardID(BackInfoSect.DSK);
        cardIdV02 = this.idReaderV02.GetStringCardID(BackInfoSect.DSK);
        cardIdV03 = this.idProvider.GetStringCardID(BackInfoSect.DSK);

        searching = true;
        attempt = 1;
        cryptKey = String.Empty;

        while (searching)
        {
            switch (attempt)
            {
                case 1:
                    for (i = 0; i < 16; i++)
                    {
                        // Same card-derived Key and IV as in the other two checks, set before
                        // DecodeKeyTertiary replaces them.
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV01[i] + (byte)cardIdV01[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV01[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV01);
                    }
                    break;
                case 2:
                    for (i = 0; i < 16; i++)
                    {
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV02[i] + (byte)cardIdV02[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV02[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV02);
                    }
                    break;
                case 3:
                    for (i = 0; i < 16; i++)
                    {
                        _Crypto.Crypto.Key[i] = (byte)((byte)cardIdV03[i] + (byte)cardIdV03[15 - i]);
                        _Crypto.Crypto.IV[15 - i] = (byte)cardIdV03[i];
                        cryptKey = _Crypto.Crypto.KeyCryptored(cardIdV03);
                    }
                    break;
            }

            String decoded, stored;

            decoded = DecodeKeyTertiary(cryptKey);
            stored = ReadTextFromSd("\u0020\u0020\u0020\u0020\u0020\u0020\u0020\u0020\u0020");

            // A match on any attempt ends the loop early, and the marker on either side is never
            // accepted.
            if (stored != "\u002d\u0021" && decoded != "\u002d\u0021" && decoded == stored)
            {
                valid = true;
                searching = false;
            }

            attempt++;
            if (attempt > 3)
            {
                searching = false;
            }
        }

        // retorno
        return valid;
    }// metodo

    /// <summary>
    /// Same steps as DecodeKeyPrimary, but XOR is used for both the key and IV splits and the fold
    /// differs. Like the primary decoder, it shows a message box before returning the marker on
    /// failure.
    /// </summary>
    string DecodeKeyTertiary(string cryptKey)
    {
        try
        {
            int i;

            string text;
            byte[] keyBytes;

            text = String.Empty;

            keyBytes = new byte[16];

            byte[] keyPart = new byte[16];
            byte[] ivPart = new byte[16];

            byte[] result = new byte[12];

            for (i = 0; i < 16; i++)
            {
                keyBytes[i] = Convert.ToByte(cryptKey.Substring(i * 2, 2), 16);

                keyPart[i] = keyBytes[i];
                ivPart[i] = keyBytes[i];
            }

            // extraer la informacion de la clave para desencriptar
            for (i = 0; i < 16; i++)
            {
                // Both Key and IV bytes are the parsed byte XOR a character code. Example: 0x4A
                // XOR 0x34 = 0x7E.
                keyPart[i] = (byte)(keyBytes[i] ^ (byte)cryptKey[i]);
                ivPart[i] = (byte)(keyBytes[i] ^ (byte)cryptKey[i + 16]);
            }

            for (i = 0; i < 16; i++)
            {
                _Crypto.Crypto.Key[i] = keyPart[i];
                _Crypto.Crypto.IV[i] = ivPart[i];
            }

            byte[] decrypted;

            byte[] block1 = new byte[12];
            byte[] block2 = new byte[12];
            byte[] block3 = new byte[12];
            byte[] block4 = new byte[12];

            // des-encriptar
            decrypted = _Crypto.Crypto.KeyCryptoredByte(cryptKey);

            // orden de la inforamcion
            for (i = 0; i < 12; i++)
            {
                block1[i] = decrypted[i];
                block2[i] = decrypted[12 + i];
                block3[i] = decrypted[24 + i];
                block4[i] = decrypted[36 + i];
            }

            // calculos matematicos
            for (i = 0; i < 12; i++)
            {
                // Additive operators bind tighter than XOR, so this is (block1 - block2) XOR
                // (block3 + block4). Example with blocks 10, 3, 2, 1: 7 XOR 3 = 4.
                result[i] = (byte)(block1[i] - block2[i] ^ block3[i] + block4[i]);
            }

            for (i = 0; i < 12; i++)
            {
                // Same example: 4 XOR 10 = 14.
                result[i] = (byte)(result[i] ^ block1[i]);
            }

            for (i = 0; i < 12; i++)
            {
                // This is (result - block4) XOR block3. Same example: (14-1) XOR 2 = 15.
                result[i] = (byte)(result[i] - block4[i] ^ block3[i]);
            }

            // formatear el string
            text = String.Empty;

            for (i = 0; i < 12; i++)
            {
                String hexPair = String.Empty;

                hexPair = String.Format("\u007b\u0030\u003a\u0046\u0032\u007d", result[i]);

                text = text + hexPair;
            }

            return text;
        } // try
        catch
        {
            MessageBox.Show("\u0045\u0072\u0072\u006f\u0072");
            return "\u002d\u0021";
        } // catch
    } // metodo
}
