/*
 * Runs the periodic work of the main form from one timer tick handler. Each tick polls the antenna
 * and sections serial ports, then advances a set of tick counters. When a counter reaches its
 * limit, it resets to zero and runs its block: GPS position and speed, setpoint and app map,
 * blinking and info labels, job saving and CSV logging, map-draw enabling, alarms and clock,
 * capacity and key-file checks, guidance bar, section messages, and the OpenGL frame. Blocks pass
 * work to each other through GlobalState flags: one block sets a request, and a later block or
 * tick consumes and clears it. The handler ends by servicing request flags on every tick: module
 * version and sync dialogs, play, regulator and section mode changes, and serial frames.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using _BackInfoSect;
using _BackInfoShpApp;
using _Banderas;
using _ControlCorteSections;
using _Curvas;
using _FuncionesRS232;
using _GetVersionModuloForm;
using _Gps;
using _Malla;
using _MachinesFP;
using _MapCsv;
using _MapJob;
using _MasterFlowRs232Com;
using _GarlaRel;
using _OpenGL;
using _SectClassAux;
using _ShpApp;
using _SwicherRs232Com;
using _SyncDeviceToModuloEE;
using _VirtualAntenna;

public sealed partial class MainForm : Form
{
		/// <summary>
		/// The blocks run in a fixed order within one tick, and each counter grows by one per tick,
		/// so every period here is a number of ticks. A block that runs later in the same tick sees
		/// values that earlier blocks set, such as GlobalState.Speed and MachineState.Position.
		/// </summary>
		private void OnMainTimerTick(object sender, EventArgs e)
		{
			// The port raises no DataReceived here: the handler runs when bytes wait.
			if (this.antennaPort.IsOpen && this.antennaPort.BytesToRead > 0)
			{
				// The shared serial handler is called directly with the port as sender, so any
				// waiting antenna bytes are read before the GPS block below looks at the
				// new-sentence flags.
				this.OnSerialDataReceived(this.antennaPort, null);
			}
			// The sections port is read on every tick. The 300 ms block below processes a received
			// message once StatusRs232.NewMsn is set.
			this.sectionsControl.ReadPort();
			this.gpsTicks++;
			// The GPS block runs once every TimerRMCandVTG ticks. With a setting of 2 it runs on
			// every second tick, because gpsTicks counts 1, 2, resets, then counts 1, 2 again.
			if (this.gpsTicks >= BackInfoSect.TimerRMCandVTG)
			{
				this.gpsTicks = 0;
				if (Gps.SimulatorEnable)
				{
					// In simulator mode the input and signal flags are forced on each pass, so
					// later blocks such as the guide bar enable and the GPS clock treat the
					// simulator as a live fix.
					this.nmeaInput.IsActive = true;
					this.nmeaInput.HasNewData = true;
					Gps.IsSignAvailable = true;
					if (GlobalState.IsStarted)
					{
						this.ProcessSimulatorFile();
						if (GlobalState.UseVirtualAntenna)
						{
							// The second argument is true while the machine is not stopped.
							VirtualAntenna.UpdatePoint(Gps.PointCurrentUtmRelativeFiltered, false == GlobalState.IsStopped);
							if (VirtualAntenna.Status.IsValid)
							{
								// If the virtual antenna result is not valid, MachineState keeps
								// the position and heading from the last valid pass.
								MachineState.Position = VirtualAntenna.ResuPoint;
								MachineState.Heading = VirtualAntenna.ResuAzimutGrade;
							}
						}
						else
						{
							MachineState.Position = Gps.PointCurrentUtmRelativeFiltered;
							MachineState.Heading = Gps.Grados;
						}
					}
					// Clearing SimulatorRestartArmed makes this start happen only once per run. It is armed
					// again at simulator end of file.
					if (GlobalState.Speed > 1f && GlobalState.SimulatorRestartArmed)
					{
						GlobalState.SimulatorRestartArmed = false;
						StartMapping();
					}
				}
				else
				{
					if (this.nmeaInput.IsRmcNew && Gps.IsSignAvailable)
					{
						// The flag is cleared before processing, so each RMC sentence is handled
						// at most once. Without a signal the sentence stays flagged and waits.
						this.nmeaInput.IsRmcNew = false;
						Gps.ProcessMsnRMC(this.nmeaInput.Rmc);
						if (GlobalState.UseVirtualAntenna)
						{
							VirtualAntenna.UpdatePoint(Gps.PointCurrentUtmRelativeFiltered, false == GlobalState.IsStopped);
							if (VirtualAntenna.Status.IsValid)
							{
								MachineState.Position = VirtualAntenna.ResuPoint;
								MachineState.Heading = VirtualAntenna.ResuAzimutGrade;
							}
						}
						else
						{
							MachineState.Position = Gps.PointCurrentUtmRelativeFiltered;
							MachineState.Heading = Gps.Grados;
						}
					}
					// VTG is processed whether or not a signal is available, unlike RMC above.
					if (this.nmeaInput.IsVtgNew)
					{
						this.nmeaInput.IsVtgNew = false;
						Gps.ProcessMsnVTG(this.nmeaInput.Vtg);
					}
				}
				// GlobalState.Speed is set only here, once per GPS block, and every later block in
				// this handler reads it.
				if (BackInfoSect.SpeedManualMode)
				{
					GlobalState.Speed = BackInfoSect.SpeedManualValue;
				}
				else
				{
					GlobalState.Speed = Gps.Speed;
				}
			}
			this.ticks300ms++;
			if (this.ticks300ms >= this.ticksPer300ms)
			{
				this.ticks300ms = 0;
				// The job key's map name is rotated on every pass of this block.
				this.jobKey.RotateNameMap();
				if (BackInfoSect.VariModeConsigna == ModeConsigna.Manual)
				{
					GlobalState.Setpoint = this.seriInfo.MainInfoCompu.LoteMap.DosisManual;
				}
				else
				{
					// The dose is read from the colour of the displayed map image at the machine's
					// pixel, and GetDosisFromColorV2 turns that ARGB value into the setpoint. The
					// copied bitmap is disposed on each pass.
					Bitmap bitmap = new Bitmap(this.mapPictureBox.Image);
					GlobalState.Setpoint = ShpApp.GetDosisFromColorV2(bitmap.GetPixel(ShpApp.PositionMachine.X, ShpApp.PositionMachine.Y).ToArgb());
					bitmap.Dispose();
				}
				if (GlobalState.IsAppMapLoaded && this.appMapPanel.Visible)
				{
					if (ShpApp.ToReferenceToGps)
					{
						// While the map follows the GPS, MaquinaShow flips on each pass, so the
						// machine marker blinks on the app map.
						ShpApp.MaquinaShow = !ShpApp.MaquinaShow;
						ShpApp.DrawPolygonsGrfLight(MachineState.Position, MachineState.Heading);
					}
					else
					{
						ShpApp.MaquinaShow = false;
						ShpApp.DrawPolygonsGrfLight();
					}
					this.mapPictureBox.Refresh();
				}
				if (this.sectionsControl.StatusRs232.NewMsn)
				{
					// A module message read by ReadPort is only processed here, so it can wait up
					// to one period of this block.
					this.sectionsControl.ProccesMsnReceived();
				}
			}
			this.ticks500ms++;
			if (this.ticks500ms >= this.ticksPer500ms)
			{
				this.ticks500ms = 0;
				// blinkOn flips on every pass, so the On and Off images below alternate as a
				// blink.
				this.blinkOn = !this.blinkOn;
				if (GlobalState.UseVirtualAntenna)
				{
					if (VirtualAntenna.Status.IsValid)
					{
						// Angular speed is recomputed only while the antenna status is valid, and
						// is forced to 0 otherwise so later users do not read a stale value.
						VirtualAntenna.UpdateSpeedAngular();
					}
					else
					{
						VirtualAntenna.SpeedAngular = 0f;
					}
				}
				if (!this.allowMapButton)
				{
					// Counting from 0, mapButtonArmTicks reaches 4 on the fourth pass, and
					// allowMapButton is set then. The counter is not reset here.
					this.mapButtonArmTicks++;
					if (this.mapButtonArmTicks > 3)
					{
						this.allowMapButton = true;
					}
				}
				if (!this.mapDrawReady)
				{
					// mapDrawDelay counts down once per pass. mapDrawReady is set on the pass where it
					// would go below zero, so a start of 2 takes 3 passes.
					this.mapDrawDelay--;
					if (this.mapDrawDelay < 0)
					{
						this.mapDrawDelay = 0;
						this.mapDrawReady = true;
					}
				}
				if (BackInfoSect.EnableInfoFabricante)
				{
					// These manufacturer info labels are refreshed only when EnableInfoFabricante
					// is set.
					this.headingLabel.Text = "ARumbo:" + MachineState.Heading.ToString("###0.00");
					this.northLabel.Text = "NS:" + MachineState.Position.Y.ToString("##########0.00");
					this.eastLabel.Text = "EW:" + MachineState.Position.X.ToString("##########0.00");
					this.polygonsLabel.Text = $"ActPol:{(MapJob.DiscrPolygonActives).ToString()}/{(MapJob.DiscrPolygonAll).ToString()}";
					this.mapPointsLabel.Text = $"(→) {(MapJob.CountPointMap()).ToString()}";
					this.zoomLabel.Text = $"Zomm:{(BackInfoSect.Zoom).ToString("###0.00")}";
					this.checksumErrorsLabel.Text = "GpsMs:" + this.nmeaInput.ChecksumErrors.ToString();
					this.receiveErrorsLabel.Text = "GsaMs:" + this.nmeaInput.ReceiveErrors.ToString();
					this.edgeDeltaXLabel.Text = "Derro:" + Gps.PointSpeedEdgeDelta.X.ToString("###0.00");
					this.edgeDeltaYLabel.Text = "DErro:" + Gps.PointSpeedEdgeDelta.Y.ToString("###0.00");
				}
				if (CurvaClass.IsProcessCurve || CurvaClass.IsProcessLine)
				{
					if (this.blinkOn)
					{
						// The guide key image blinks only while a curve or line is being recorded.
						// When recording stops, the last image set here stays.
						this.guideRecordKey.ImageBack0 = ImageResources.CurveProcessOn();
					}
					else
					{
						this.guideRecordKey.ImageBack0 = ImageResources.CurveProcessOff();
					}
				}
				if (CurvaClass.IsProcessHead && GlobalState.IsWorkOpen)
				{
					if (this.blinkOn)
					{
						this.headKey.ImageBack0 = ImageResources.HeadProcessOn();
					}
					else
					{
						this.headKey.ImageBack0 = ImageResources.HeadProcessOff();
					}
				}
				// The same tick count is handed to each key so they share one time reference for
				// this pass.
				this.doseKey.TimerCurrent = Environment.TickCount;
				this.speedKey.TimerCurrent = Environment.TickCount;
				this.dosisKey1.TimerCurrent = Environment.TickCount;
				this.dosisKey2.TimerCurrent = Environment.TickCount;
				this.dosisKey3.TimerCurrent = Environment.TickCount;
				this.guideRecordKey.TimerCurrent = Environment.TickCount;
				if (BackInfoSect.EnablePanelCorteVirtualInfoTest)
				{
					if (GlobalState.UseVirtualAntenna)
					{
						this.angularSpeedLabel.Text = VirtualAntenna.SpeedAngular.ToString("###0.000");
					}
					else
					{
						this.angularSpeedLabel.Text = MapJob.SpeedAngularFromMap.ToString("###0.000");
					}
				}
			}
			this.ticks1s++;
			if (this.ticks1s >= this.ticksPer1s)
			{
				this.ticks1s = 0;
				if (this.masterFlowCom.EnableUseFlow)
				{
					// The flow module is sent the current speed once per second when it is in use.
					this.masterFlowCom.UpdateSpeed(GlobalState.Speed);
				}
				// IsMoving (speed above 2) gates the regulation check and the critical-level
				// sound.
				if (GlobalState.Speed > 2f)
				{
					GlobalState.IsMoving = true;
				}
				else
				{
					GlobalState.IsMoving = false;
				}
				if (this.sidePanelKey.Visible)
				{
					// The side panel stays visible for sidePanelCountdown more passes, then hides.
					if (this.sidePanelCountdown == 0)
					{
						this.sidePanelKey.Visible = false;
					}
					else
					{
						this.sidePanelCountdown--;
					}
				}
				// SaveRequested is raised periodically by the TimerSaveMapshp block. It is cleared here,
				// so the job is saved at most once per raise.
				if (GlobalState.SaveRequested && GlobalState.IsWorkOpen)
				{
					GlobalState.SaveRequested = false;
					// Before saving, the header records how many simulator messages have been
					// read, so the job stores its place in the simulator file.
					if (this.isSimulatorLoaded)
					{
						MapJob.MainFileHeader.OffsetSimulator = Gps.SimulatorMsnCount;
					}
					MapJob.SaveListsToFileV1(true);
					// The GPS correction values are copied into seriInfo, then seriInfo is saved
					// to the job file after the map lists.
					this.seriInfo.MainInfoCompu.Varios.CorrectionAcum = Gps.CorrectionAcum;
					this.seriInfo.MainInfoCompu.Varios.PointSpeedEdgeDelta = Gps.PointSpeedEdgeDelta;
					this.seriInfo.Save(BackInfoSect.FileToJob);
				}
				// true is passed to Malla.CheckPoint only once, on the first pass after
				// forceGridCheck is set.
				if (this.forceGridCheck)
				{
					this.forceGridCheck = false;
					Malla.CheckPoint(MachineState.Position, true);
				}
				else
				{
					Malla.CheckPoint(MachineState.Position, false);
				}
				if (this.cameraMovePending)
				{
					// The camera window move is done once, on the first pass after
					// cameraMovePending is set.
					this.talkBar.CamaraMoveWindow(0, 0, 800, 442);
					this.cameraMovePending = false;
				}
				this.RefreshDisplays(false);
				if (this.isSimulatorLoaded)
				{
					Gps.GetInfoStreamSimulator(out long position, out long length);
					// The read position is turned into a whole percentage with integer division.
					// Position 250 of length 1000 gives 25, and 999 of 1000 gives 99.
					int percent = (int)(position * 100L / length);
					this.simulatorLabel.Text = "Msn(%)" + percent.ToString("###0") + "%";
					// At the end of the simulator file, the job closes and its counters reset.
					// SimulatorRestartArmed is set so that mapping starts again once speed passes 1.
					if (BackInfoSect.SimulatorContinue && Gps.SimulatorEventEndFile)
					{
						Gps.SimulatorEventEndFile = false;
						// Before the job closes, the simulator is read forward up to an RMC
						// sentence.
						ProcessSimulatorUntilRmc();
						MapJob.CloseMap();
						this.seriInfo.MainInfoCompu.LoteMap.Fertilizante = 0f;
						this.seriInfo.MainInfoCompu.LoteMap.Tiempo = 0f;
						MapJob.ClearHectares();
						StopMapping();
						GlobalState.SimulatorRestartArmed = true;
						this.forceGridCheck = true;
						GlobalState.RefreshImagesRequested = true;
					}
				}
				if (GlobalState.IsMapping && GlobalState.Speed > this.seriInfo.MainInfoCompu.LoteMap.SpeedMaxima)
				{
					// The lot keeps the highest speed seen while mapping, checked once per second.
					this.seriInfo.MainInfoCompu.LoteMap.SpeedMaxima = GlobalState.Speed;
				}
				if (this.areaPerimetral.Visible && GlobalState.Speed > 1f)
				{
					// The perimeter area is updated only while its panel is visible and the
					// machine moves above speed 1.
					this.areaPerimetral.UpdateInfo(MachineState.Position, MachineState.Heading);
				}
				if (BackInfoSect.TypeOfGuie == TypesPoint.TypeCuves.CURVE_GUIE)
				{
					CurvaClass.CheckIfInCurveReference();
				}
				// doseKey shows its selected image only when the module is enabled and its RS232
				// status has not failed.
				if (this.sectionsControl.UEnableModulo)
				{
					if (this.sectionsControl.StatusRs232.Fail)
					{
						this.doseKey.SelectImage = false;
					}
					else
					{
						this.doseKey.SelectImage = true;
					}
				}
				else
				{
					this.doseKey.SelectImage = false;
				}
				if (GlobalState.IsWorkOpen && MapJob.NewDataWasAdded)
				{
					// The flag is cleared first, so each batch of new map data adds one CSV line.
					MapJob.NewDataWasAdded = false;
					// Coordinates are written with six decimals, with no digit grouping.
					string xText = Gps.PointCurrentGradesAbolute.X.ToString("##########0.000000");
					string yText = Gps.PointCurrentGradesAbolute.Y.ToString("##########0.000000");
					float width;
					if (GlobalState.SectionsInUse)
					{
						width = 0f;
						// Sums the lengths of sections whose bit is set in SectionsBits. With bits 0
						// and 2 set and lengths 3 and 3, the width is 6.
						for (short section = 0; section < BackInfoSect.SectionsCount; section = (short)(section + 1))
						{
							if (CFuncionesRS232.IsBitSet(GlobalState.SectionsBits, section))
							{
								width += BackInfoSect.SectionsLength[section];
							}
						}
					}
					else
					{
						width = (float)BackInfoSect.AnchoLabor;
					}
					// A width below 0.1 becomes 0.05, so with every section off (sum 0) the line
					// still records 0.05.
					if (width < 0.1f)
					{
						width = 0.05f;
					}
					// Each line holds x;y;time;speed;width;applied dose, in that order.
					MapCsv.AddLine(xText + ";" + yText + ";" + this.gpsDateTime.ToString() + ";" + GlobalState.Speed.ToString("###0.00") + ";" + width.ToString("##0.00") + ";" + GlobalState.AppliedDose.ToString("###0.0"));
				}
			}
			this.ticks1500ms++;
			if (this.ticks1500ms >= this.ticksPer1500ms)
			{
				this.ticks1500ms = 0;
				// The wider work drawing distance is used only when the shape count is above the
				// threshold and speed is above 3. Small maps and slow or stopped machines use the
				// stop distance.
				if (ShpApp.InfoMap.CountShapes > BackInfoShpApp.ThresholdPolygonsChangeMethod)
				{
					if (GlobalState.Speed > 3f)
					{
						ShpApp.MaxDistanceToDraw = BackInfoShpApp.MaxDistanceToDrawWork;
					}
					else
					{
						ShpApp.MaxDistanceToDraw = BackInfoShpApp.MaxDistanceToDrawStop;
					}
				}
				else
				{
					ShpApp.MaxDistanceToDraw = BackInfoShpApp.MaxDistanceToDrawStop;
				}
				if (this.sectionsControl.InfoModule.ReguladoraAuto)
				{
					// The regulator label mirrors the module's auto flag every pass of this block.
					this.sectionsControl.labelInfoReg.Text = "Auto";
				}
				else
				{
					this.sectionsControl.labelInfoReg.Text = "Manual";
				}
				if (GlobalState.IsWorkOpen)
				{
					// The sign of the direction is refreshed only while a job is open.
					Gps.GetSignDirection();
				}
				if (this.nmeaInput.IsGgaNew)
				{
					// GGA and GSA sentences are processed here, at this block's slower rate, not
					// in the GPS block.
					this.nmeaInput.IsGgaNew = false;
					Gps.ProcessMsnGGA(this.nmeaInput.Gga);
				}
				if (this.nmeaInput.IsGsaNew)
				{
					this.nmeaInput.IsGsaNew = false;
					Gps.ProcessMsnGSA(this.nmeaInput.Gsa);
				}
				// IsAppMapLoaded and IsMapping switch the map to follow the GPS once, and force an image
				// refresh.
				if (GlobalState.IsAppMapLoaded && GlobalState.IsMapping && !ShpApp.ToReferenceToGps)
				{
					ShpApp.ToReferenceToGps = true;
					GlobalState.RefreshImagesRequested = true;
				}
				// DrawMapEnabled is recomputed on every pass. It ends true only when mapDrawReady and IsWorkOpen
				// hold, and either the virtual antenna is not running or its status is valid. It
				// gates the map drawing in the TimerShp block.
				GlobalState.DrawMapEnabled = false;
				if (this.mapDrawReady && GlobalState.IsWorkOpen)
				{
					if (GlobalState.UseVirtualAntenna)
					{
						if (VirtualAntenna.Status.IsValid)
						{
							GlobalState.DrawMapEnabled = true;
							// Visible is written only when it has to change, so the panel is not
							// set again on every pass.
							if (this.antennaInvalidPanel.Visible)
							{
								this.antennaInvalidPanel.Visible = false;
							}
						}
						else if (!this.antennaInvalidPanel.Visible)
						{
							this.antennaInvalidPanel.Visible = true;
						}
					}
					else
					{
						GlobalState.DrawMapEnabled = true;
					}
				}
			}
			this.ticks3s++;
			if (this.ticks3s >= this.ticksPer3s)
			{
				this.ticks3s = 0;
				// VersionRequested and SyncRequested are set together here, so the module version check and the
				// sync run in the same later tick.
				if (GlobalState.ModuleCheckRequested)
				{
					// The check request is cleared here so that one request produces one version
					// check and one sync.
					GlobalState.ModuleCheckRequested = false;
					GlobalState.VersionRequested = true;
					GlobalState.SyncRequested = true;
				}
				if (Gps.IsSignAvailable)
				{
					try
					{
						// Before a valid fix the date fields can be out of range, and the DateTime
						// constructor then throws. The empty catch leaves gpsDateTime at its
						// previous value.
						this.gpsDateTime = new DateTime(Gps.TimeAnio, Gps.TimeMes, Gps.TimeDia, Gps.TimeHora, Gps.TimeMin, Gps.TimeSeg);
						this.gpsDateTime = this.gpsDateTime.AddHours(BackInfoSect.HoraAjusteGPS);
					}
					catch
					{
					}
					// Fields use "#0" or plain ToString, so values below 10 show one digit without
					// zero padding.
					this.dateTimeLabel.Text = this.gpsDateTime.Day.ToString() + "/" + this.gpsDateTime.Month.ToString() + "/" + this.gpsDateTime.Year.ToString() + " " + this.gpsDateTime.Hour.ToString("#0") + ":" + this.gpsDateTime.Minute.ToString("#0") + ":" + this.gpsDateTime.Second.ToString("#0");
				}
				else
				{
					this.dateTimeLabel.Text = "σ½";
				}
				if (GlobalState.IsWorkOpen && GlobalState.IsStarted)
				{
					MapJob.UpdateDiscriminate();
				}
				// The && binds tighter than ||. The block runs when isCardPresent is false and a
				// signal is available, or whenever HoraToUpdateDevice asks for it.
				if (!this.isCardPresent && Gps.IsSignAvailable || BackInfoSect.HoraToUpdateDevice)
				{
					BackInfoSect.HoraToUpdateDevice = false;
					SystemTime systemTime = default(SystemTime);
					try
					{
						this.deviceTime = new DateTime(Gps.TimeAnio, Gps.TimeMes, Gps.TimeDia, Gps.TimeHora, Gps.TimeMin, Gps.TimeSeg);
						// The device clock uses its own hour offset, HoraAjusteDevice, apart from
						// the GPS label offset.
						this.deviceTime = this.deviceTime.AddHours(BackInfoSect.HoraAjusteDevice);
						// Fields not assigned below, such as DayOfWeek, keep the values read back by
						// GetSystemTime.
						GetSystemTime(ref systemTime);
						systemTime.Year = Convert.ToUInt16(this.deviceTime.Year);
						systemTime.Month = Convert.ToUInt16(this.deviceTime.Month);
						systemTime.Day = Convert.ToUInt16(this.deviceTime.Day);
						systemTime.Hour = Convert.ToUInt16(this.deviceTime.Hour);
						systemTime.Minute = Convert.ToUInt16(this.deviceTime.Minute);
						systemTime.Second = Convert.ToUInt16(this.deviceTime.Second);
						systemTime.Milliseconds = 0;
						SetSystemTime(ref systemTime);
						// isCardPresent is set only after SetSystemTime is reached. A failed
						// conversion leaves it false, so the clock is tried again on the next pass
						// while a signal is available.
						this.isCardPresent = true;
					}
					catch
					{
					}
				}
				// The GPS point is updated once per pass of this block.
				Gps.UpdatePointEach3Sencod();
				bool playAlarm = false;
				// These flags are cleared on each pass and recomputed below, so the alarm label
				// and sounds show only this pass's state.
				RegulationFlags.OutOfTolerance = false;
				ReloadFlags.LevelLow = false;
				ReloadFlags.LevelCritical = false;
				if (GlobalState.IsMapping && (GlobalState.IsModuleSystem || this.masterFlowCom.EnableUseFlow))
				{
					if (RegulationFlags.YesEnable && (this.sectionsControl.InfoModule.ReguladoraAuto || this.masterFlowCom.EnableUseFlow) && GlobalState.IsMoving)
					{
						float deviation = Math.Abs(GlobalState.Setpoint - GlobalState.AppliedDose);
						// The deviation is a percentage of the setpoint. For setpoint 100 and
						// applied dose 88, it is 12. With a tolerance of 10, that sounds the
						// regulation alarm.
						deviation = deviation / GlobalState.Setpoint * 100f;
						if (deviation > BackInfoSect.RegPorcentToleranceRegulation)
						{
							this.regulationAlarmSound.Play();
							RegulationFlags.OutOfTolerance = true;
						}
					}
					if (ReloadFlags.YesEnable)
					{
						if (this.backInfoSync.LevelTank < BackInfoSect.RegLevelMinimumTank)
						{
							// LevelLow uses the configured minimum, while LevelCritical uses the
							// fixed level 10, so a tank at level 8 with minimum 20 sets both.
							ReloadFlags.LevelLow = true;
						}
						if (this.backInfoSync.LevelTank < 10)
						{
							ReloadFlags.LevelCritical = true;
						}
					}
					// The low-level sound is skipped when the regulation alarm already sounded
					// this pass. The critical level (below 10) sounds only while IsMoving is set,
					// which needs speed above 2.
					if ((ReloadFlags.LevelSoundEnabled && ReloadFlags.LevelLow && !RegulationFlags.OutOfTolerance) || (ReloadFlags.LevelCritical && GlobalState.IsMoving))
					{
						playAlarm = true;
					}
					if (ReloadFlags.LevelNoticePending && ReloadFlags.LevelLow)
					{
						// LevelNoticePending is cleared, so the low-level message shows once. It
						// also turns off the low-level sound, but not the critical-level sound.
						ReloadFlags.LevelNoticePending = false;
						this.messages.MostrarOK(BackInfoSect.Idioma, 70, 399);
						ReloadFlags.LevelSoundEnabled = false;
					}
				}
				if (ControlCorteSections.Fail.SomeFail && (this.sectionsControl.UEnableModulo || this.masterFlowCom.EnableUseFlow))
				{
					// A section failure sounds the level alarm sound whenever the module or flow
					// control is enabled, even when not mapping.
					playAlarm = true;
				}
				if (playAlarm)
				{
					this.levelAlarmSound.Play();
				}
				// With a section failure, the label shows only the section failure text. Otherwise
				// the regulation and level texts are put together in that order.
				if (!RegulationFlags.OutOfTolerance && !ReloadFlags.LevelLow && !ControlCorteSections.Fail.SomeFail)
				{
					this.alarmLabel.Visible = false;
				}
				else
				{
					this.alarmLabel.Visible = true;
					// The text is emptied first so the level text does not add onto an earlier
					// pass's text.
					this.alarmLabel.Text = string.Empty;
					if (ControlCorteSections.Fail.SomeFail)
					{
						this.alarmLabel.Text = AlarmTexts.SectionFailure;
					}
					else
					{
						if (RegulationFlags.OutOfTolerance)
						{
							this.alarmLabel.Text = "ARegulacion: " + AlarmTexts.Regulation;
						}
						if (ReloadFlags.LevelLow)
						{
							this.alarmLabel.Text = this.alarmLabel.Text + "ANivel: " + AlarmTexts.Level;
						}
					}
				}
			}
			this.ticks5s++;
			if (this.ticks5s >= this.ticksPer5s)
			{
				this.ticks5s = 0;
				// Both stop checks below run only while a job is open and started.
				if (GlobalState.IsWorkOpen && GlobalState.IsStarted)
				{
					if (!Gps.ReferenceDistanceOk && !this.referenceDistanceNotified)
					{
						// The chained assignment sets both IsStarted and IsMapping to false.
						// referenceDistanceNotified latches, so this message appears only once.
						GlobalState.IsStarted = (GlobalState.IsMapping = false);
						GlobalState.SaveRequested = true;
						MapJob.PlayMapeo = false;
						Gps.PlayMapeo = false;
						this.messages.MostrarOK(BackInfoSect.Idioma, 20, 168);
						this.referenceDistanceNotified = true;
					}
					// capacityNotified latches, so the capacity message appears only once.
					if (MapJob.LimitCapacityReached && !this.capacityNotified)
					{
						GlobalState.IsMapping = false;
						GlobalState.IsStarted = (GlobalState.IsMapping = false);
						GlobalState.SaveRequested = true;
						MapJob.PlayMapeo = false;
						Gps.PlayMapeo = false;
						this.messages.MostrarOK(BackInfoSect.Idioma, 20, 132);
						this.capacityNotified = true;
					}
				}
				// The main file must be present, and each pass it is found resets the count. On
				// the fourth missing pass in a row (count above 3), the timer is disabled, a
				// message shows, the state is reset and the form closes.
				bool fileExists = File.Exists(BackInfoSect.DriveSD + TextLookup.Get(283609575));
				if (!fileExists)
				{
					this.fileChecks.MainMissingCount++;
					if (this.fileChecks.MainMissingCount > 3)
					{
						this.pollTimer.Enabled = false;
						this.messages.MostrarOK(BackInfoSect.Idioma, 13, 14);
						ResetApplicationState();
						base.Close();
					}
				}
				else
				{
					this.fileChecks.MainMissingCount = 0;
				}
				// The work mode decides which key files must be present. MapFull checks both,
				// MapFlow only the second and MapSections only the first, and other modes check
				// neither.
				switch (BackInfoSect.VariModeWorkSystem)
				{
				case ModeWorkSystem.MapFull:
					fileExists = File.Exists(BackInfoSect.DriveSD + TextLookup.Get(283610162));
					if (!fileExists)
					{
						this.fileChecks.FirstKeyMissingCount++;
						if (this.fileChecks.FirstKeyMissingCount > 3)
						{
							this.pollTimer.Enabled = false;
							this.messages.MostrarOK(BackInfoSect.Idioma, 58, 383);
							ResetApplicationState();
							base.Close();
						}
					}
					else
					{
						this.fileChecks.FirstKeyMissingCount = 0;
					}
					fileExists = File.Exists(BackInfoSect.DriveSD + TextLookup.Get(283610148));
					if (!fileExists)
					{
						this.fileChecks.SecondKeyMissingCount++;
						if (this.fileChecks.SecondKeyMissingCount > 3)
						{
							this.pollTimer.Enabled = false;
							this.messages.MostrarOK(BackInfoSect.Idioma, 58, 384);
							ResetApplicationState();
							base.Close();
						}
					}
					else
					{
						this.fileChecks.SecondKeyMissingCount = 0;
					}
					break;
				case ModeWorkSystem.MapFlow:
					fileExists = File.Exists(BackInfoSect.DriveSD + TextLookup.Get(283610148));
					if (!fileExists)
					{
						this.fileChecks.SecondKeyMissingCount++;
						if (this.fileChecks.SecondKeyMissingCount > 3)
						{
							this.pollTimer.Enabled = false;
							this.messages.MostrarOK(BackInfoSect.Idioma, 58, 384);
							ResetApplicationState();
							base.Close();
						}
					}
					else
					{
						this.fileChecks.SecondKeyMissingCount = 0;
					}
					break;
				case ModeWorkSystem.MapSections:
					fileExists = File.Exists(BackInfoSect.DriveSD + TextLookup.Get(283610162));
					if (!fileExists)
					{
						this.fileChecks.FirstKeyMissingCount++;
						if (this.fileChecks.FirstKeyMissingCount > 3)
						{
							this.pollTimer.Enabled = false;
							this.messages.MostrarOK(BackInfoSect.Idioma, 58, 383);
							ResetApplicationState();
							base.Close();
						}
					}
					else
					{
						this.fileChecks.FirstKeyMissingCount = 0;
					}
					break;
				}
				if (Gps.IsSignAvailable && GlobalState.IsMapping && GlobalState.IsWorkOpen)
				{
					// The int tick difference is converted to float and added as hours, so 5000 ms
					// adds about 0.00139 h.
					float elapsedMs = Environment.TickCount - this.workTimeTick;
					this.workTimeTick = Environment.TickCount;
					this.seriInfo.MainInfoCompu.LoteMap.Tiempo = this.seriInfo.MainInfoCompu.LoteMap.Tiempo + elapsedMs / 3600000f;
				}
				else
				{
					// A pause (no signal, or not working) is not counted when work resumes.
					this.workTimeTick = Environment.TickCount;
				}
				// Hectares are updated on every pass of this block, whether or not a job is open.
				MapJob.UpdateHectares();
			}
			this.saveTicks++;
			// This only raises SaveRequested. The save itself happens in the one-second block, so
			// it can run up to one second after the raise.
			if (this.saveTicks >= BackInfoSect.TimerSaveMapshp)
			{
				this.saveTicks = 0;
				if (GlobalState.IsWorkOpen)
				{
					GlobalState.SaveRequested = true;
				}
			}
			this.barTicks++;
			if (this.barTicks >= BackInfoSect.TimerBar)
			{
				this.barTicks = 0;
				// The bar distance is taken from the real antenna position or from the machine
				// position, depending on BarLightWithAntReal.
				if (BackInfoSect.BarLightWithAntReal)
				{
					Gps.UpdateDistanceToRectAB0(Gps.PointCurrentUtmRelativeFiltered);
				}
				else
				{
					Gps.UpdateDistanceToRectAB0(MachineState.Position);
				}
				// Guidance is enabled only while NMEA input is active and a signal is available.
				this.controlBar.EnabledGuia = this.nmeaInput.IsActive && Gps.IsSignAvailable;
				if (double.IsNaN(Gps.DistanciaBar) || double.IsInfinity(Gps.DistanciaBar))
				{
					// A NaN or infinite distance becomes 0, so the bar and arrow get a finite
					// value.
					Gps.DistanciaBar = 0.0;
				}
				this.controlBar.PaintBar(Gps.DistanciaBar, Gps.SignBar);
				this.arrowGuide.UpdateDrawInfo(Gps.DistanciaBar, Gps.SignBar);
			}
			this.sectionSendTicks++;
			if (this.sectionSendTicks >= BackInfoSect.TimerUpdateCorteAll)
			{
				this.sectionSendTicks = 0;
				if (GlobalState.IsStarted)
				{
					// The mapping state is checked before sections are sent, and only while
					// started.
					CheckMappingState();
				}
				if (this.sectionsControl.UEnableModulo)
				{
					// The sections message depends on the synced send mode. AutoSimple and
					// True_GNSS take the active sections from the map, and the manual modes take
					// them from the sections control.
					switch (this.backInfoSync.SectionsModeWork1)
					{
					case SectionsModeWork.ManualFull:
						// In manual send mode, nothing is sent unless IsModuleSystem is set.
						if (false == GlobalState.IsModuleSystem)
						{
							break;
						}
						this.sectionsControl.SendMsnToSyncroManual(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint);
						break;
					case SectionsModeWork.ManualSimple:
						if (false == BackInfoSect.ForceSectionVirtualSpecial)
						{
							// ManualSimple without ForceSectionVirtualSpecial takes the section
							// bits from the manual state. With it, the sections are set from the
							// map first.
							GlobalState.SectionsBits = this.sectionsControl.UpdateGetSectionsManual();
							this.sectionsControl.SendMsnToSyncroManual(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint);
							break;
						}
						this.sectionsControl.UpdateSetSectionsVirtual(GlobalState.IsMapping, MapJob.GetSectionsActiveV0());
						GlobalState.SectionsBits = MapJob.GetSectionsBitsActive();
						this.sectionsControl.SendMsnToSyncroManual(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint);
						break;
					case SectionsModeWork.AutoSimple:
					{
						bool sendSections = true;
						// When the dose is below 0.1 and the setting allows it, all sections are
						// sent closed and SectionsBits becomes 0. The regular send below is skipped.
						if (GlobalState.Setpoint < 0.1f && BackInfoShpApp.SectionOffWithFlowEnable)
						{
							this.sectionsControl.SendMsnToSyncroAuto(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint, MapJob.GetSectionsActiveAllZero());
							GlobalState.SectionsBits = 0;
							sendSections = false;
						}
						if (true != sendSections)
						{
							break;
						}
						this.sectionsControl.SendMsnToSyncroAuto(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint, MapJob.GetSectionsActiveV0());
						GlobalState.SectionsBits = MapJob.GetSectionsBitsActive();
						break;
					}
					case SectionsModeWork.Test:
						// Test and Calibration send the same test message. The casts drop
						// fractions, so speed 7.8 is sent as 7 and setpoint 120.6 as 120.
						this.sectionsControl.SendMsnTest(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorUp, false, (byte)GlobalState.Speed, (short)GlobalState.Setpoint, 100);
						break;
					case SectionsModeWork.Calibration:
						this.sectionsControl.SendMsnTest(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorUp, false, (byte)GlobalState.Speed, (short)GlobalState.Setpoint, 100);
						break;
					case SectionsModeWork.True_GNSS:
						// ForceSectionVirtualSpecial switches True_GNSS to the manual send path.
						if (BackInfoSect.ForceSectionVirtualSpecial)
						{
							GlobalState.SectionsBits = this.sectionsControl.UpdateGetSectionsManual();
							this.sectionsControl.SendMsnToSyncroManual(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint);
							break;
						}
						this.sectionsControl.SendMsnToSyncroAuto(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint, MapJob.GetSectionsActiveV0());
						GlobalState.SectionsBits = MapJob.GetSectionsBitsActive();
						break;
					}
				}
				else if (this.backInfoSync.SectionsModeWork1 == SectionsModeWork.True_GNSS)
				{
					if (BackInfoSect.ForceSectionVirtualSpecial)
					{
						GlobalState.SectionsBits = this.sectionsControl.UpdateGetSectionsManual();
						this.sectionsControl.SendMsnToSyncroManual(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint);
					}
					else
					{
						this.sectionsControl.SendMsnToSyncroAuto(GlobalState.IsMapping, GlobalState.IsRegulatorUp, GlobalState.IsRegulatorDown, GlobalState.Speed, GlobalState.Setpoint, MapJob.GetSectionsActiveV0());
						GlobalState.SectionsBits = MapJob.GetSectionsBitsActive();
					}
				}
			}
			this.drawTicks++;
			if (this.drawTicks >= BackInfoSect.TimerShp)
			{
				this.drawTicks = 0;
				if (BackInfoSect.EnableInfoFabricante)
				{
					double frameMs = Environment.TickCount - this.lastFrameTick;
					this.lastFrameTick = Environment.TickCount;
					// FPS is worked out from the milliseconds between draws. For example, 50 ms
					// gives 1000 / 50 = 20.
					this.fpsLabel.Text = "FPS:" + Math.Round(1000.0 / frameMs, 2) + "~";
				}
				// Without IsWorkOpen, the heading is forced to 0 for drawing and for the speeds
				// passed to MapJob.
				if (!GlobalState.IsWorkOpen)
				{
					MachineState.Heading = 0f;
				}
				// DrawHeading follows the GPS only while the machine is not stopped, so a stopped
				// machine keeps its last drawn heading. A reversed virtual antenna then uses the
				// inverted heading in its place.
				if (!GlobalState.IsStopped)
				{
					GlobalState.DrawHeading = Gps.Grados;
				}
				if (GlobalState.UseVirtualAntenna && VirtualAntenna.Status.IsReverse)
				{
					GlobalState.DrawHeading = Gps.GradosInvert;
				}
				// The camera is moved before the model view opens, and the view is closed before
				// Refresh. The machine is drawn even when DrawMapEnabled is false.
				OpenGl.MoveCamara(MachineState.Position.X, MachineState.Position.Y, this.mapZoom, GlobalState.DrawHeading);
				OpenGl.OpenModelView();
				if (GlobalState.DrawMapEnabled)
				{
					if (GlobalState.UseVirtualAntenna)
					{
						// With the virtual antenna, MapJob gets the antenna's azimuth in radians.
						// Otherwise it gets the machine heading.
						MapJob.UpdateSpeeds(GlobalState.Speed, VirtualAntenna.SpeedAngular, VirtualAntenna.ResuAzimutRad);
					}
					else
					{
						MapJob.UpdateSpeeds(GlobalState.Speed, VirtualAntenna.SpeedAngular, MachineState.Heading);
					}
					if (GlobalState.SectionsInUse)
					{
						MapJob.ProcessSects.UpdateSectionsPaint(GlobalState.SectionsBits);
					}
					else
					{
						// byte.MaxValue sets all eight bits, so every section is painted when
						// sections are not in use.
						MapJob.ProcessSects.UpdateSectionsPaint(byte.MaxValue);
					}
					MapJob.PointCurrentRelative = MachineState.Position;
					CurvaClass.PointCurrentRelative = MachineState.Position;
					CurvaClass.Grados = MachineState.Heading;
					CurvaClass.CheckChangeSegemntAndThreeParallel();
					if (CurvaClass.NewChangeOfSegment)
					{
						CurvaClass.NewChangeOfSegment = false;
						// The guide line is reloaded from the curve's current segment only when a
						// segment change was flagged, and the flag is cleared first.
						Gps.LoadNewRect(CurvaClass.SegmentPointA, CurvaClass.SegmentPointB, CurvaClass.SegmentTrajectoryG, CurvaClass.SegmentTrajectoryR);
					}
					Malla.Draw();
					MapJob.DrawAllPolygones(MachineState.Heading);
					CurvaClass.DrawCurveInProcess();
					CurvaClass.DrawThreeParalell();
					CurvaClass.DrawGuieHead();
					CurvaClass.DrawGuieCurve();
					CurvaClass.DrawGuieLine();
					Bandera.DrawFlag(MachineState.Heading);
				}
				MachineFP.DrawMachine(MachineState.Position.X, MachineState.Position.Y, MachineState.Heading, GlobalState.DrawHeading);
				OpenGl.CloseModelView();
				base.Refresh();
			}
			// Any block or request can set RefreshImagesRequested. It is serviced once here, at
			// the end of the tick.
			if (GlobalState.RefreshImagesRequested)
			{
				GlobalState.RefreshImagesRequested = false;
				RefreshImages();
			}
			if (this.sectionsControl.UEnableModulo)
			{
				bool versionChecked = false;
				if (GlobalState.VersionRequested)
				{
					GlobalState.VersionRequested = false;
					versionChecked = true;
					// The ports are disabled before the modal version dialog opens. The dialog's
					// result code is read before the dialog is closed and disposed.
					SetPortsEnabled(false);
					GetVersionModuloForm getVersionModuloForm = new GetVersionModuloForm(BackInfoSect.PortModuleNumber, BackInfoSect.PortModuleSpeed, BackInfoSect.Idioma, false);
					getVersionModuloForm.ShowDialog();
					VersionSect version = getVersionModuloForm.ResuVersion;
					getVersionModuloForm.Close();
					getVersionModuloForm.Dispose();
					// The reply code decides IsFirmwareNew: 250 or less clears it, and anything higher
					// sets it.
					if (version.Code <= 250)
					{
						GlobalState.IsFirmwareNew = false;
					}
					else
					{
						GlobalState.IsFirmwareNew = true;
					}
				}
				if (GlobalState.SyncRequested)
				{
					GlobalState.SyncRequested = false;
					// If the version check already disabled the ports this tick, they are not
					// disabled again. Ports are turned back on only at the end of this sync block.
					if (false == versionChecked)
					{
						SetPortsEnabled(false);
					}
					// The data from ToBytes is written to the module by the sync dialog, and
					// ResuOk reports whether it succeeded.
					SyncDeviceToModuleEE syncDeviceToModuleEE = new SyncDeviceToModuleEE(BackInfoSect.PortModuleNumber, BackInfoSect.PortModuleSpeed, BackInfoSect.Idioma, ToBytes());
					syncDeviceToModuleEE.ShowDialog();
					bool resuOk = syncDeviceToModuleEE.ResuOk;
					syncDeviceToModuleEE.Close();
					syncDeviceToModuleEE.Dispose();
					if (!resuOk)
					{
						this.messages.MostrarOK(BackInfoSect.Idioma, 149, 197);
					}
					SetPortsEnabled(true);
				}
			}
			if (GlobalState.PlayRequested)
			{
				GlobalState.PlayRequested = false;
				// The request flag is cleared before the mapping cycle runs, so one request runs
				// it once.
				RunMappingCycle();
			}
			// A regulator mode change is handled only when IsModuleSystem is set. Otherwise the
			// flag stays set until then.
			if (GlobalState.RegulatorModeChanged && GlobalState.IsModuleSystem)
			{
				GlobalState.RegulatorModeChanged = false;
				if (this.sectionsControl.InfoModule.ReguladoraAuto)
				{
					switch (BackInfoSect.VariModeConsigna)
					{
					case ModeConsigna.Manual:
						this.regulatorKeysPanel.Visible = false;
						this.appMapPanel.Visible = false;
						this.consignaPanel.Visible = true;
						// The Tag carries the image path for the panel that is shown, and the
						// hidden panel's Tag is emptied.
						this.consignaPanel.Tag = "Menus/ConsignaMan.bmp";
						this.regulatorKeysPanel.Tag = "";
						break;
					case ModeConsigna.Map:
						this.regulatorKeysPanel.Visible = false;
						this.consignaPanel.Visible = false;
						// In map setpoint mode the app map panel is shown only when a map is
						// loaded and a job is open. If not, all three panels stay hidden.
						if (GlobalState.IsAppMapLoaded && GlobalState.IsWorkOpen)
						{
							this.appMapPanel.Visible = true;
							this.appMapPanel.BringToFront();
						}
						break;
					}
				}
				else
				{
					this.appMapPanel.Visible = false;
					this.consignaPanel.Visible = false;
					this.regulatorKeysPanel.Visible = true;
					this.consignaPanel.Tag = "";
					this.regulatorKeysPanel.Tag = "Menus/ConsignaMan.bmp";
				}
			}
			if (GlobalState.SectionsModeChanged)
			{
				GlobalState.SectionsModeChanged = false;
				// SectionsModeChanged picks the send mode from the module's SectionsAuto flag and writes it
				// to both places that hold it.
				if (this.sectionsControl.InfoModule.SectionsAuto)
				{
					this.sectionsControl.UModeWork = SectionsModeWork.AutoSimple;
					this.backInfoSync.SectionsModeWork1 = SectionsModeWork.AutoSimple;
				}
				else
				{
					this.sectionsControl.UModeWork = SectionsModeWork.ManualSimple;
					this.backInfoSync.SectionsModeWork1 = SectionsModeWork.ManualSimple;
				}
				UpdateModeImages();
			}
			if (this.masterFlowCom.EnableModulo)
			{
				// Each flow frame flag is cleared before its frame is processed, so a frame is
				// handled once.
				if (MasterFlowRs232Com.Rs232.Frame_27_01_New)
				{
					MasterFlowRs232Com.Rs232.Frame_27_01_New = false;
					this.masterFlowCom.ProcessMsn27_01();
				}
				if (MasterFlowRs232Com.Rs232.Frame_27_02_New)
				{
					MasterFlowRs232Com.Rs232.Frame_27_02_New = false;
					this.masterFlowCom.ProcessMsn27_02();
				}
				// The board voltage frame is sent on every tick while the flow module is enabled.
				this.masterFlowCom.TramaVccBoard();
			}
			if (SwicherRs232Com.EnableModulo && SwicherRs232Com.Rs232.Frame_28_01_New)
			{
				// A switcher frame is processed only when the switcher module is enabled, and its
				// flag is cleared first.
				SwicherRs232Com.Rs232.Frame_28_01_New = false;
				this.swicherPort.ProcessMsn28_01();
			}
		}
}
