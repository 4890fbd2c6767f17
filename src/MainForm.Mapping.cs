/*
 * Drives the main form's mapping session. The play key either runs a mapping cycle or stops and
 * saves sections, and CheckMappingState can start or stop mapping on its own from section activity
 * and speed. State is shared through static flags in GlobalState, MapJob and Gps. StartMapping and
 * StopMapping set the play flags as a group and raise RefreshImagesRequested, while RefreshImages
 * and UpdatePlayKeyImage pick key pictures from those same flags. RefreshDisplays copies GPS,
 * speed, area, fertilizer, time and dose values into display keys, choosing each key's content by
 * its ItemIndex.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using _BackInfoSect;
using _Curvas;
using _Gps;
using _MapJob;
using _MasterFlowRs232Com;
using _ShpApp;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Both tick counters restart here, so work time and session time are measured from the moment
	/// mapping begins; IsMapping and the MapJob and Gps play flags are always set together.
	/// </summary>
	private void StartMapping()
	{
		this.workTimeTick = Environment.TickCount;
		this.sessionStartTick = Environment.TickCount;
		GlobalState.IsMapping = true;
		MapJob.PlayMapeo = true;
		Gps.PlayMapeo = true;
		GlobalState.RefreshImagesRequested = true;
	}

	private void StopMapping()
	{
		// SaveRequested is set only when mapping was running. The play flags are always cleared.
		if (GlobalState.IsMapping)
		{
			GlobalState.IsMapping = false;
			GlobalState.SaveRequested = true;
		}
		MapJob.PlayMapeo = false;
		Gps.PlayMapeo = false;
		GlobalState.RefreshImagesRequested = true;
	}

	/// <summary>
	/// IsStarted is cleared before StopMapping, so the play key reads as stopped afterwards
	/// whatever the mapping state was.
	/// </summary>
	private void StopAndSaveSections()
	{
		this.workTimeTick = Environment.TickCount;
		GlobalState.IsStarted = false;
		this.StopMapping();
		// StopMapping requests a save only if mapping was running, so this line makes sure a save
		// is requested in every case.
		GlobalState.SaveRequested = true;
		GlobalState.RefreshImagesRequested = true;
		// The current manual section state from sectionsControl is kept in
		// BackInfoSect.SectionsManualBack.
		BackInfoSect.SectionsManualBack = this.sectionsControl.UpdateGetSectionsManual();
	}

	private void RunMappingCycle()
	{
		// In manual speed mode the cycle does nothing but set RefreshImagesRequested.
		if (!BackInfoSect.SpeedManualMode)
		{
			this.workTimeTick = Environment.TickCount;
			// The poll timer is off while preconditions are checked and the yes/no prompt may be
			// open, and it is turned back on at the end of this branch whatever the outcome.
			this.pollTimer.Enabled = false;
			GlobalState.IsStarted = this.CheckPreconditions(false, false, true, !this.sectionsControl.UEnableModulo, true, true);
			if (GlobalState.IsStarted && !GlobalState.IsWorkOpen)
			{
				// No work is open yet, so the user is asked. A yes opens a new work under the next
				// job file name, restarts the session timer and clears both notification flags so
				// they can fire again for the new work.
				if (this.messages.MostrarSiNo(BackInfoSect.Idioma, 16, 24))
				{
					this.StartNewWork(this.GetNextJobFileName());
					this.sessionStartTick = Environment.TickCount;
					this.referenceDistanceNotified = false;
					this.capacityNotified = false;
				}
				else
				{
					// Declining leaves IsStarted false, so mapping is not started below.
					GlobalState.IsStarted = false;
				}
			}
			if (GlobalState.IsStarted)
			{
				this.StartMapping();
			}
			this.pollTimer.Enabled = true;
		}
		GlobalState.RefreshImagesRequested = true;
	}

	/// <summary>
	/// In manual speed mode, RunMappingCycle does not change IsStarted, so in that mode this
	/// handler can only stop, never start.
	/// </summary>
	private void OnPlayKeyClick(object sender, EventArgs e)
	{
		// Each tick alternates on IsStarted: true stops and saves sections, false runs a mapping
		// cycle.
		if (GlobalState.IsStarted)
		{
			this.StopAndSaveSections();
			return;
		}
		this.RunMappingCycle();
	}

	/// <summary>
	/// Manual speed mode shows playing or stopped from IsStarted alone. Otherwise, with no open
	/// work the key shows stopped. With AutoPlayStop or the speed-zero option, started plus mapping
	/// shows playing, started without mapping shows paused (halted by CheckMappingState), and not
	/// started shows stopped. With neither option set, the image follows IsMapping only.
	/// </summary>
	private void UpdatePlayKeyImage()
	{
		if (BackInfoSect.SpeedManualMode)
		{
			if (GlobalState.IsStarted)
			{
				this.playKey.ImageBack0 = ImageResources.MappingPlayingImage();
				return;
			}
			this.playKey.ImageBack0 = ImageResources.MappingStoppedImage();
			return;
		}
		else
		{
			if (GlobalState.IsWorkOpen)
			{
				if (GlobalState.AutoPlayStop || BackInfoSect.EnableMasterToOffWhitSpeedZero)
				{
					if (GlobalState.IsStarted)
					{
						if (GlobalState.IsMapping)
						{
							this.playKey.ImageBack0 = ImageResources.MappingPlayingImage();
							return;
						}
						this.playKey.ImageBack0 = ImageResources.MappingPausedImage();
						return;
					}
					else
					{
						this.playKey.ImageBack0 = ImageResources.MappingStoppedImage();
					}
				}
				else if (GlobalState.IsMapping)
				{
					this.playKey.ImageBack0 = ImageResources.MappingPlayingImage();
					return;
				}
				else
				{
					this.playKey.ImageBack0 = ImageResources.MappingStoppedImage();
					return;
				}
			}
			else
			{
				this.playKey.ImageBack0 = ImageResources.MappingStoppedImage();
			}
			return;
		}
	}

	/// <summary>
	/// A disabled gate counts as passed. Example with only the speed option on and Speed 0.1:
	/// IsStopped becomes true and speedAboveStop false. While mapping, mustStop is true and
	/// StopMapping runs. While not mapping, speedGatePassed is false and mapping stays off.
	/// </summary>
	private void CheckMappingState()
	{
		bool sectionsActive = false;
		bool speedAboveStop = false;
		bool checkEnabled = false;
		if (GlobalState.AutoPlayStop)
		{
			sectionsActive = MapJob.SectionsAnyActive;
			checkEnabled = true;
		}
		if (BackInfoSect.EnableMasterToOffWhitSpeedZero)
		{
			checkEnabled = true;
			// Speeds under 0.15 count as stopped, so 0.15 itself keeps mapping allowed.
			// IsStopped is rewritten on every call while this option is on.
			if (GlobalState.Speed < 0.15f)
			{
				GlobalState.IsStopped = true;
			}
			else
			{
				GlobalState.IsStopped = false;
			}
			speedAboveStop = !GlobalState.IsStopped;
		}
		// With neither AutoPlayStop nor the speed option set, this method never starts or stops
		// mapping.
		if (checkEnabled)
		{
			if (GlobalState.IsMapping)
			{
				// While mapping, stop if either enabled gate fails: no section active under
				// AutoPlayStop, or stopped speed under the speed option.
				bool mustStop = (!sectionsActive && GlobalState.AutoPlayStop) || (!speedAboveStop && BackInfoSect.EnableMasterToOffWhitSpeedZero);
				if (mustStop)
				{
					this.StopMapping();
					return;
				}
			}
			else
			{
				// This is true when AutoPlayStop is off, or when it is on and some section is
				// active.
				bool sectionsGatePassed = (sectionsActive && GlobalState.AutoPlayStop) || !GlobalState.AutoPlayStop;
				bool speedGatePassed = (speedAboveStop && BackInfoSect.EnableMasterToOffWhitSpeedZero) || !BackInfoSect.EnableMasterToOffWhitSpeedZero;
				if (sectionsGatePassed && speedGatePassed)
				{
					this.StartMapping();
				}
			}
		}
	}

	/// <summary>
	/// Casts truncate, so a 101-pixel width at factor 1.5 becomes 151.
	/// </summary>
	private void ScaleControls()
	{
		base.Width = (int)(this.scaleFactor.Width * base.Width);
		base.Height = (int)(this.scaleFactor.Height * base.Height);
		foreach (Control control in base.Controls)
		{
			control.Scale(this.scaleFactor);
			// TeclaFPSimple controls also get their position and size multiplied by scaleFactor
			// directly, after their Scale call.
			if (control as _TeclaFPSimple.TeclaFPSimple != null)
			{
				control.Left = (int)(control.Left * this.scaleFactor.Width);
				control.Top = (int)(control.Top * this.scaleFactor.Height);
				control.Height = (int)(control.Height * this.scaleFactor.Height);
				control.Width = (int)(control.Width * this.scaleFactor.Width);
			}
		}
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Each key is filled for ItemIndex 0 or 1. Any other index leaves that key unchanged.
	/// </summary>
	private void RefreshDisplays(bool withLabels)
	{
		// IsActive takes the value of HasNewData, which is then cleared. It stays true only if
		// HasNewData was set again before the next refresh.
		this.nmeaInput.IsActive = this.nmeaInput.HasNewData;
		this.nmeaInput.HasNewData = false;
		this.gpsKey.SelectImage = this.nmeaInput.IsActive;
		string datoText = TextLookup.cq(283610213);
		if (this.nmeaInput.IsActive)
		{
			if (Gps.IsSignAvailable)
			{
				datoText = (Gps.TypeSignAvailable + TextLookup.cq(283610100) + Gps.NumberOfGpsUsed);
			}
			else
			{
				datoText = (TextLookup.cq(283610220) + Gps.NumberOfGpsUsed);
			}
		}
		else
		{
			// Without new NMEA data, the signal is marked unavailable, so the sign text is not
			// shown again until data arrives.
			Gps.IsSignAvailable = false;
			datoText = TextLookup.cq(283610199);
		}
		this.gpsKey.UpdateDato(-1, datoText);
		this.dilutionKey.UpdateDato(-1, Gps.HorizontalDilutionPresicion);
		this.curveKey.UpdateDato(-1, CurvaClass.ParallelGuieAbsolute.ToString());
		int speedItem = this.speedKey.ItemIndex;
		if (speedItem != 0)
		{
			if (speedItem == 1)
			{
				if (this.sectionsControl.UEnableModulo)
				{
					// Flow per minute comes from the module when it is enabled, otherwise from
					// MasterFlow when flow use is on. With neither, speed item 1 is not updated.
					this.speedKey.UpdateDato(1, TextLookup.cq(283610189), this.sectionsControl.InfoModule.LxM.ToString(TextLookup.cq(283609772)), TextLookup.cq(283610189));
				}
				else if (this.masterFlowCom.EnableUseFlow)
				{
					this.speedKey.UpdateDato(1, TextLookup.cq(283610189), MasterFlowRs232Com.Status.LxM.ToString(TextLookup.cq(283609772)), TextLookup.cq(283610189));
				}
			}
		}
		else if (!this.speedKey.ModoDisplay)
		{
			this.speedKey.UpdateDato(0, GlobalState.Speed.ToString(TextLookup.cq(283609772)), string.Empty);
		}
		else
		{
			this.speedKey.UpdateDato(0, GlobalState.Speed.ToString(TextLookup.cq(283609772)), TextLookup.cq(283610176));
		}
		int areaItem = this.areaKey.ItemIndex;
		if (areaItem != 0)
		{
			if (areaItem == 1)
			{
				if (this.sectionsControl.UEnableModulo)
				{
					// Tank level is taken from the module or from MasterFlow. With neither source,
					// the last value stored in backInfoSync is shown.
					this.backInfoSync.LevelTank = this.sectionsControl.InfoModule.LevelTank;
				}
				else if (this.masterFlowCom.EnableUseMaster)
				{
					this.backInfoSync.LevelTank = MasterFlowRs232Com.Status.LevelTank;
				}
				this.areaKey.UpdateDato(1, this.backInfoSync.LevelTank.ToString());
			}
		}
		else
		{
			// Area in square metres divided by 10000 gives hectares, e.g. 25000 m² becomes 2.5.
			this.seriInfo.MainInfoCompu.LoteMap.Hectareas = MapJob.AreaM2 / 10000f;
			this.areaKey.UpdateDato(0, this.seriInfo.MainInfoCompu.LoteMap.Hectareas.ToString(TextLookup.cq(283609772)));
		}
		int timeItem = this.timeKey.ItemIndex;
		if (timeItem != 0)
		{
			if (timeItem == 1)
			{
				if (GlobalState.IsModuleSystem)
				{
					this.seriInfo.MainInfoCompu.LoteMap.Fertilizante = this.sectionsControl.InfoMain.Tn;
				}
				else if (this.masterFlowCom.EnableUseMaster)
				{
					this.seriInfo.MainInfoCompu.LoteMap.Fertilizante = MasterFlowRs232Com.Status.AppliedM3;
				}
				else
				{
					// Without module or master, the amount is estimated from area and manual dose,
					// e.g. 2.5 ha × 200 / 1000 = 0.5.
					this.seriInfo.MainInfoCompu.LoteMap.Fertilizante = MapJob.AreaM2 / 10000f * BackInfoSect.VariDosisManual / 1000f;
				}
				float fertilizante = this.seriInfo.MainInfoCompu.LoteMap.Fertilizante;
				// Values above 9 are shown as they are with one format and unit. Smaller values
				// are multiplied by 1000 and shown with another, e.g. 0.5 is shown as 500.
				if (fertilizante > 9f)
				{
					this.timeKey.UpdateDato(1, fertilizante.ToString(TextLookup.cq(283610272)), TextLookup.cq(283610285));
				}
				else
				{
					fertilizante *= 1000f;
					this.timeKey.UpdateDato(1, fertilizante.ToString(TextLookup.cq(283609459)), TextLookup.cq(283609435));
				}
			}
		}
		else
		{
			// Tiempo is split into its whole part and its fraction times 60, e.g. 2.75 gives 2 and
			// 45.
			int tiempo = (int)this.seriInfo.MainInfoCompu.LoteMap.Tiempo;
			float minutes = this.seriInfo.MainInfoCompu.LoteMap.Tiempo;
			minutes -= tiempo;
			minutes *= 60f;
			if (!this.timeKey.ModoDisplay)
			{
				this.timeKey.UpdateDato(0, tiempo + TextLookup.cq(283610087) + minutes.ToString(TextLookup.cq(283610108)), string.Empty);
			}
			else
			{
				this.timeKey.UpdateDato(0, tiempo + TextLookup.cq(283610087) + minutes.ToString(TextLookup.cq(283610108)), TextLookup.cq(283610295));
			}
		}
		int doseItem = this.doseKey.ItemIndex;
		if (doseItem != 0)
		{
			if (doseItem != 1)
			{
				return;
			}
			this.doseKey.UpdateDato(1, GlobalState.Setpoint.ToString(TextLookup.cq(283609459)));
		}
		else
		{
			// AppliedDose is reset on every refresh, so it reads 0 whenever speed is not above
			// 0.1.
			GlobalState.AppliedDose = 0f;
			// AppliedDose stays 0 at speeds of 0.1 or less.
			if (GlobalState.Speed > 0.1)
			{
				if (GlobalState.IsModuleSystem)
				{
					GlobalState.AppliedDose = this.sectionsControl.InfoModule.LxHa;
				}
				else if (this.masterFlowCom.EnableUseFlow)
				{
					GlobalState.AppliedDose = MasterFlowRs232Com.Status.LxHa;
				}
				else
				{
					GlobalState.AppliedDose = GlobalState.Setpoint;
				}
			}
			// withLabels picks the overload that puts text before and after the value.
			if (withLabels)
			{
				this.doseKey.UpdateDato(0, TextLookup.cq(283609532), GlobalState.AppliedDose.ToString(TextLookup.cq(283609459)), TextLookup.cq(283609514));
				return;
			}
			this.doseKey.UpdateDato(0, GlobalState.AppliedDose.ToString(TextLookup.cq(283609459)));
			return;
		}
	}

	private void TrackMousePosition(object sender, MouseEventArgs e)
	{
		this.CursorLocation.X = e.X;
		this.CursorLocation.Y = e.Y;
	}

	private void RefreshImages()
	{
		// Guide types other than the three listed leave the guide key image as it was.
		switch (BackInfoSect.TypeOfGuie)
		{
		case TypesPoint.TypeCuves.CURVE_AB:
			this.guideRecordKey.ImageBack0 = ImageResources.CurveABIndicatorImage();
			break;
		case TypesPoint.TypeCuves.CURVE_ID:
			this.guideRecordKey.ImageBack0 = ImageResources.CurveIDIndicatorImage();
			break;
		case TypesPoint.TypeCuves.Line:
			this.guideRecordKey.ImageBack0 = ImageResources.LineABIndicatorImage();
			break;
		}
		this.UpdatePlayKeyImage();
		this.jobKey.SelectImage = GlobalState.IsWorkOpen;
		if (GlobalState.IsWorkOpen)
		{
			this.jobKey.DatoText = BackInfoSect.FileToJob;
		}
		else
		{
			this.jobKey.DatoText = string.Empty;
		}
		// The playback button text follows Gps.PlayMapeo, which StartMapping and StopMapping set.
		if (Gps.PlayMapeo)
		{
			this.playbackButton.Text = TextLookup.cq(283610260);
		}
		else
		{
			this.playbackButton.Text = TextLookup.cq(283610241);
		}
		if (BackInfoSect.VariModeConsigna == ModeConsigna.Manual)
		{
			this.consignaPictureBox.Image = ImageResources.ConsignaManualImage();
		}
		else
		{
			this.consignaPictureBox.Image = ImageResources.ConsignaMapImage();
		}
		if (ShpApp.ToReferenceToGps)
		{
			this.gpsImage.Image = ImageResources.GpsReferenceOnImage();
		}
		else
		{
			this.gpsImage.Image = ImageResources.GpsReferenceOffImage();
		}
		// The setpoint mode picture is set on both consignaPictureBox and consignaModeKey, so the
		// two always match after a refresh.
		if (BackInfoSect.VariModeConsigna == ModeConsigna.Manual)
		{
			this.consignaModeKey.ImageBack0 = ImageResources.ConsignaManualImage();
			return;
		}
		this.consignaModeKey.ImageBack0 = ImageResources.ConsignaMapImage();
	}
}
