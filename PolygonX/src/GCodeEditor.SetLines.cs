/*
 * Fills the editor's parameter tree with the slicing task that goes with a new set of G-code
 * lines, then resets the view state and redraws the 3D preview. SetLines drives everything: for
 * Series 2 printers it either starts a background time-estimate thread or shows an estimate
 * already stored in TaskParams. It then builds the tree in one of two layouts, chosen by
 * VelraNixStyle. Print times come from GetTaskTime, using stored per-preset values or path totals
 * scaled by SpeedPresets. The thread's handlers pass progress and results back to
 * timeEstimatedControl, and completion stores the results so later calls reuse them.
 */
using PolygonX.model;
using PolygonX.view.Presets.DataContracts;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.utils;
using Slicer.Engine.TimeEstimate;
using Slicer.Engine.TimeEstimate.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PolygonX.view
{
	public partial class GCodeEditor : UserControl
	{
		/// <summary>
		/// Each of the four rows is one print-time preset, and its row index is also passed to
		/// GetTaskTime as timeIndex (0 quality, 1 standard, 2 fast, 3 draft in SetLines). The
		/// columns follow GetTaskTime's speed parameters in order: support interface, support,
		/// perimeter, loop, infill.
		/// </summary>
		public static readonly int[,] SpeedPresets = { { 150, 150, 150, 300, 300 }, { 150, 150, 150, 350, 350 }, { 150, 200, 200, 350, 350 }, { 150, 300, 300, 350, 350 } };

		/// <summary>
		/// Replaces the editor's lines, rebuilds the parameter tree and refreshes dependent
		/// controls. Everything after the try/catch runs even if adding the lines ran out of
		/// memory.
		/// </summary>
		public void SetLines(List<GCodeShort> _lines)
		{
			if (Utils.IsSeries2(TaskTime.TaskParams.PrinterType))
			{
				// A background estimate runs only when TaskParams holds no stored result.
				// ProcessComplete fills TimeEstimate, so a later call for the same task shows the
				// stored frame instead of starting another thread.
				if (TaskTime.TaskParams.TimeEstimate == null)
				{
					timeEstimateThread = new TimeEstimateThread(TaskTime.TaskParams.PrinterType, Main.main.gCode_filename);
					// The handlers are attached before Start so that no progress, error or
					// completion event raised by the thread is lost.
					timeEstimateThread.ErrorReport += TimeEstimateThread_ErrorReport;
					timeEstimateThread.ProgressTick += TimeEstimateThread_ProgressTick;
					timeEstimateThread.ProcessComplete += TimeEstimateThread_ProcessComplete;
					timeEstimateThread.Start();
					timeEstimatedControl.PrepareProgressFrame();
				}
				else
				{
					timeEstimatedControl.PrepareEstimatedTimeFrame(TaskTime.TaskParams.TimeEstimate);
				}
				timeEstimatedControl.Show();
			}
			// Both the tree and the line list are emptied before the try, so an
			// OutOfMemoryException during AddRange leaves only a partial list and a partial tree,
			// never the previous task's data.
			ParamsTree.Nodes.Clear();
			lines.Clear();
			try
			{
				lines.AddRange(_lines);
				// These arrays are indexed directly by TaskParams.InfillPattern (0 to 3) and
				// AdhesionType (0 to 2), so their order must match the stored indices.
				string[] InfillPattern = { Trans.T("CMBX_TASK_INFILL_PATTERN_LINES"), Trans.T("CMBX_TASK_INFILL_PATTERN_OCTAGONS"), Trans.T("CMBX_TASK_INFILL_PATTERN_R_OCTAGONS"), Trans.T("CMBX_TASK_INFILL_PATTERN_HONEYCOMBS") };
				string[] Adhesion = { Trans.T("RB_TASK_NO_BRIM"), Trans.T("RB_TASK_BRIM"), Trans.T("RB_TASK_SKIRT") };

				TreeNode model_node = ParamsTree.Nodes.Add(Trans.T("N_MODEL") + Main.main.TaskName);

				if (TaskTime.TaskParams.VelraNixStyle)
				{
					// FirstOrDefault yields the default pair when no entry of the cloned,
					// colour-stripped Local settings holds more than one value. Comparing against
					// that default therefore shows the save-preset label only when every entry has
					// at most one value.
					savePresetLabel.Visible = TaskTime.TaskParams.Local.Clone().RemoveColorInfo().FirstOrDefault((KeyValuePair<string, Dictionary<string, PresetsValueItem>> entry) => { return entry.Value.Count > 1; }).Equals(default(KeyValuePair<string, Dictionary<string, PresetsValueItem>>));
					// Kit presets never show the label, even when the first condition passed.
					savePresetLabel.Visible &= Utils.ToPresetType(TaskTime.TaskParams.TaskType) != PresetType.Kit;

					string px_build = Trans.T("N_PX_BUILD_UNKNOWN");
					// The build number packs three parts into decimal digits, and a value of zero
					// or less keeps the unknown text. For example, 21345 gives BS1 = 2, BS2 =
					// (21345 - 20000) / 1000 = 1 and BS3 = 345, shown as 2.1.345.
					if (TaskTime.TaskParams.PolygonBuild > 0)
					{
						int BS1 = TaskTime.TaskParams.PolygonBuild / 10000;
						int BS2 = (TaskTime.TaskParams.PolygonBuild - BS1 * 10000) / 1000;
						int BS3 = TaskTime.TaskParams.PolygonBuild - BS1 * 10000 - BS2 * 1000;
						px_build = string.Format("{0} {1}.{2}.{3}", Trans.T("N_PX_BUILD"), BS1, BS2, BS3);
					}
					model_node.Nodes.Add(px_build);
					// PrinterTypeString is indexed by the enum's integer value, so its order must
					// follow PrinterType.
					model_node.Nodes.Add(Trans.T("N_PRINTER_TYPE") + PrinterIconControl.PrinterTypeString[(int)TaskTime.TaskParams.PrinterType] + "»");

					// ActiveSoplo 1 or 2 lists both nozzle types. 3 or 4 lists one nozzle,
					// numbered ActiveSoplo - 2, with its type at SoplosType[ActiveSoplo - 3]; for
					// example, 4 gives nozzle 2 and SoplosType[1]. Any other value adds no node.
					switch (TaskTime.TaskParams.ActiveSoplo)
					{
						case 1:
						case 2:
							model_node.Nodes.Add(string.Format(Trans.T("N_SOPLA1"), Trans.T(STLSliceClass.SoplosStrings[TaskTime.TaskParams.SoplosType[0]]), Trans.T(STLSliceClass.SoplosStrings[TaskTime.TaskParams.SoplosType[1]])));
							break;
						case 3:
						case 4:
							model_node.Nodes.Add(string.Format(Trans.T("N_SOPLA2"), TaskTime.TaskParams.ActiveSoplo - 2, Trans.T(STLSliceClass.SoplosStrings[TaskTime.TaskParams.SoplosType[TaskTime.TaskParams.ActiveSoplo - 3]])));
							break;
					}

					// Basic and Pro share proTaskParamsDecode, and Extended uses
					// advancedTaskParamsDecode. Any other preset type adds neither a settings-type
					// line nor a parameter decode.
					switch (Utils.ToPresetType(TaskTime.TaskParams.TaskType))
					{
						case PresetType.Basic:
							model_node.Nodes.Add(String.Format(Trans.T("N_SETTINGS_TYPE"), Trans.T("CMBX_TASK_SETTINGS_BASIC")));
							proTaskParamsDecode(model_node);
							break;
						case PresetType.Pro:
							model_node.Nodes.Add(String.Format(Trans.T("N_SETTINGS_TYPE"), Trans.T("CMBX_TASK_SETTINGS_PRO")));
							proTaskParamsDecode(model_node);
							break;
						case PresetType.Extended:
							model_node.Nodes.Add(String.Format(Trans.T("N_SETTINGS_TYPE"), Trans.T("CMBX_TASK_SETTINGS_ADVANCE")));
							advancedTaskParamsDecode(model_node);
							break;
					}

					TreeNode stat_node = model_node.Nodes.Add(Trans.T("N_TASK_STAT"));
					if (TaskTime.TaskParams.PrinterType == PrinterType.DesignerClassic || TaskTime.TaskParams.PrinterType == PrinterType.DesignerX || TaskTime.TaskParams.PrinterType == PrinterType.DesignerXL || TaskTime.TaskParams.PrinterType == PrinterType.DesignerXLPro || TaskTime.TaskParams.PrinterType == PrinterType.Series2)
					{
						TreeNode printTime = stat_node.Nodes.Add(Trans.T("N_PRINT_TIME"));
						// One estimate is computed per preset row. The returned t is split into t
						// / 60 and t % 60 for the format; for example, t = 135 shows 2 and 15.
						for (int pp = 0; pp < 4; pp++)
						{
							int t = GetTaskTime(TaskTime, SpeedPresets[pp, 0], SpeedPresets[pp, 1], SpeedPresets[pp, 2], SpeedPresets[pp, 3], SpeedPresets[pp, 4], pp);
							switch (pp)
							{
								case 0:
									printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_QUALITY"), t / 60, t % 60));
									break;
								case 1:
									printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_STANDART"), t / 60, t % 60));
									break;
								case 2:
									printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_FAST"), t / 60, t % 60));
									break;
								case 3:
									printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_DRAFT"), t / 60, t % 60));
									break;
							}
						}
					}
					// Only filament slots with a positive length are listed. When no volume is
					// stored, the volume is derived from the length times the cross-section
					// π·d²/4, divided by a further 1000. For example, d = 2 and length 1000 gives
					// π, about 3.14.
					for (int i = 0; i < 2; i++)
					{
						if (TaskTime.FilamentLength[i] > 0)
						{
							TreeNode fln = stat_node.Nodes.Add(string.Format(Trans.T("N_FILAMENT"), i + 1));
							fln.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_LENGTH"), TaskTime.FilamentLength[i]));
							if (TaskTime.FilamentVolume[i] > 0)
							{
								fln.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_VOLUME"), TaskTime.FilamentVolume[i]));
							}
							else
							{
								fln.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_VOLUME"), TaskTime.FilamentLength[i] * Math.PI * SlicingUtils.FilamentDiameter * SlicingUtils.FilamentDiameter / 4000.0));
							}
						}
					}
					stat_node.ExpandAll();
					model_node.Expand();
				}
				else
				{
					// This older layout shows only the model name when the printer type is None.
					if (TaskTime.TaskParams.PrinterType != PrinterType.None)
					{
						model_node.Nodes.Add(Trans.T("N_PX_BUILD_OLD"));
						model_node.Nodes.Add(Trans.T("N_PRINTER_TYPE") + PrinterIconControl.PrinterTypeString[(int)TaskTime.TaskParams.PrinterType] + "»");

						// The node is added empty and its text is filled afterwards, so an
						// ActiveSoplo outside 1 to 4 leaves a blank line in the tree.
						TreeNode soplo_node = model_node.Nodes.Add("");
						switch (TaskTime.TaskParams.ActiveSoplo)
						{
							case 1:
							case 2:
								soplo_node.Text = string.Format(Trans.T("N_SOPLA1"), Trans.T(STLSliceClass.SoplosStrings[TaskTime.TaskParams.SoplosType[0]]), Trans.T(STLSliceClass.SoplosStrings[TaskTime.TaskParams.SoplosType[1]]));
								break;
							case 3:
							case 4:
								soplo_node.Text = string.Format(Trans.T("N_SOPLA2"), TaskTime.TaskParams.ActiveSoplo - 2, Trans.T(STLSliceClass.SoplosStrings[TaskTime.TaskParams.SoplosType[TaskTime.TaskParams.ActiveSoplo - 3]]));
								break;
						}

						// TaskType 1 is treated as Pro, and any other value as Basic. The blocks
						// below that test TaskType == 1 add the Pro-only groups.
						TreeNode taskType = model_node.Nodes.Add(string.Format(Trans.T("N_SETTINGS_TYPE"), (TaskTime.TaskParams.TaskType == 1) ? Trans.T("CMBX_TASK_SETTINGS_PRO") : Trans.T("CMBX_TASK_SETTINGS_BASIC")));

						if (TaskTime.TaskParams.TaskType == 1)
						{
							TreeNode mainNode = model_node.Nodes.Add(Trans.T("N_MAIN_SETTINGS"));
							mainNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_LAYER_HEIGHT"), TaskTime.TaskParams.LayerHeight));
							mainNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_FIRST_LAYER_HEIGHT"), TaskTime.TaskParams.FirstLayerHeight));
							mainNode.Nodes.Add(string.Format(Trans.T("N_LAYER_MULTIPLY"), TaskTime.TaskParams.SparseInfill));
							mainNode.Nodes.Add(string.Format(Trans.T("N_INFILL_DENSITY"), TaskTime.TaskParams.Infill));

							// Per-path speeds are listed only for the Designer and DesignerPRO250
							// types.
							if (TaskTime.TaskParams.PrinterType == PrinterType.Designer || TaskTime.TaskParams.PrinterType == PrinterType.DesignerPRO250)
							{
								TreeNode taskSpeedPRO = mainNode.Nodes.Add(Trans.T("N_SPEED_PRO"));
								taskSpeedPRO.Nodes.Add(string.Format(Trans.T("N_SPEED_PRO_OP"), TaskTime.TaskParams.Speed[0]));
								taskSpeedPRO.Nodes.Add(string.Format(Trans.T("N_SPEED_PRO_IP"), TaskTime.TaskParams.Speed[1]));
								taskSpeedPRO.Nodes.Add(string.Format(Trans.T("N_SPEED_PRO_SOLID_INFILL"), TaskTime.TaskParams.Speed[2]));
								taskSpeedPRO.Nodes.Add(string.Format(Trans.T("N_SPEED_PRO_SPARSE_INFILL"), TaskTime.TaskParams.Speed[3]));
							}
						}
						else
						{
							model_node.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_LAYER_HEIGHT_FAST"), TaskTime.TaskParams.LayerHeight));
							model_node.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_LAYER_WIDTH_FAST"), TaskTime.TaskParams.LayerWidth));
							model_node.Nodes.Add(string.Format(Trans.T("N_INFILL_FAST"), TaskTime.TaskParams.Infill));
							if (TaskTime.TaskParams.PrinterType == PrinterType.Designer || TaskTime.TaskParams.PrinterType == PrinterType.DesignerPRO250)
							{
								model_node.Nodes.Add(string.Format(Trans.T("N_SPEED_FAST"), TaskTime.TaskParams.Speed[0]));
							}
						}


						if (TaskTime.TaskParams.TaskType == 1)
						{
							TreeNode widthNode = model_node.Nodes.Add(Trans.T("N_EXTRUSION_WIDTH"));
							widthNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_EXTRUSION_WIDTH_P"), TaskTime.TaskParams.LayerWidth));
							widthNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_EXTRUSION_WIDTH_I"), TaskTime.TaskParams.InfillLayerWidth));
						}


						if (TaskTime.TaskParams.TaskType == 1)
						{
							TreeNode seamNode = model_node.Nodes.Add(Trans.T("N_SEAM"));
							seamNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SEAM_DEPTH"), TaskTime.TaskParams.SeamDepth));
							seamNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SEAM_GAP"), TaskTime.TaskParams.SeamGap));
							seamNode.Nodes.Add(string.Format(Trans.T("N_SEAM_JITTER"), TaskTime.TaskParams.SeamJitter));
							seamNode.Nodes.Add(string.Format(Trans.T("N_SEAM_ALIGN"), TaskTime.TaskParams.SeamAlignment));
							seamNode.Nodes.Add(string.Format(Trans.T("N_SEAM_HIDE"), TaskTime.TaskParams.SeamHide ? Trans.T("N_SEAM_HIDE_YES") : Trans.T("N_SEAM_HIDE_NO")));
						}

						// Support off shows the off text. Soluble support shows the soluble text,
						// with the optimum suffix or an empty string. Any other support shows the
						// simple text.
						TreeNode supportNode = model_node.Nodes.Add(string.Format(Trans.T("N_SUPPORT"), TaskTime.TaskParams.Support ? TaskTime.TaskParams.Soluble ? string.Format(Trans.T("N_SUPPORT_SOLUBLE"), TaskTime.TaskParams.Optimum ? Trans.T("N_SUPPORT_OPTIMUM") : String.Empty) : Trans.T("N_SUPPORT_SIMPLE") : Trans.T("N_SUPPORT_OFF")));

						if (TaskTime.TaskParams.Support)
						{
							if (TaskTime.TaskParams.TaskType == 1)
							{
								supportNode.Nodes.Add(string.Format(Trans.T("N_SUPPORT_DENSITY"), TaskTime.TaskParams.SupportDensity));
								supportNode.Nodes.Add(string.Format(Trans.T("N_SUPPORT_ANGLE"), TaskTime.TaskParams.SupportAngle));
								if (TaskTime.TaskParams.CustomSupport)
								{
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_Z_GAP"), TaskTime.TaskParams.ZGap));
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_MAIN_XY"), TaskTime.TaskParams.MainXYGap));
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_Z_BAND"), TaskTime.TaskParams.ZBand));
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_INFLATE"), TaskTime.TaskParams.SupportInflate));
									supportNode.Nodes.Add(string.Format(Trans.T("N_SUPPORT_ILA"), TaskTime.TaskParams.InterfaceLinesAngle));
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_ILW"), TaskTime.TaskParams.InterfaceLinesWidth));
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_ILG"), TaskTime.TaskParams.InterfaceLinesGap));
									supportNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SUPPORT_XY"), TaskTime.TaskParams.XYGap));
								}
							}
						}


						TreeNode raftNode = model_node.Nodes.Add(string.Format(Trans.T("N_SUPPORT_RAFT"), TaskTime.TaskParams.Raft ? Trans.T("N_SEAM_HIDE_YES") : Trans.T("N_SEAM_HIDE_NO")));

						if (TaskTime.TaskParams.Support || TaskTime.TaskParams.Raft)
						{
							// The support nozzle maps ActiveSoplo 3 and 4 to 1 and 2, the same
							// numbering used for single-nozzle modes above.
							TreeNode mainNode = model_node.Nodes.Add(string.Format(Trans.T("N_SUPPORT_NOZZLE"), (TaskTime.TaskParams.ActiveSoplo > 2) ? TaskTime.TaskParams.ActiveSoplo - 2 : TaskTime.TaskParams.ActiveSoplo));
						}


						if (TaskTime.TaskParams.TaskType == 1)
						{
							TreeNode brimNode = model_node.Nodes.Add(string.Format(Trans.T("N_BRIM"), Adhesion[TaskTime.TaskParams.AdhesionType]));
							// A brim (1) adds its diameter, and a skirt (2) adds its gap. No brim
							// (0) adds no child node.
							if (TaskTime.TaskParams.AdhesionType == 1)
							{
								brimNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_BRIM_DIA"), TaskTime.TaskParams.BrimDia));
							}
							if (TaskTime.TaskParams.AdhesionType == 2)
							{
								brimNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_BRIM_GAP"), TaskTime.TaskParams.BrimGap));
							}
						}


						if (TaskTime.TaskParams.TaskType == 1)
						{
							TreeNode skinNode = model_node.Nodes.Add(Trans.T("N_SHELL"));
							skinNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_SHELL_WIDTH"), TaskTime.TaskParams.SkinWidth));
							skinNode.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_PERIM_COUNT"), TaskTime.TaskParams.PerimetersCount));
							skinNode.Nodes.Add(string.Format(Trans.T("N_INFILL_PATTERN"), InfillPattern[TaskTime.TaskParams.InfillPattern]));
						}

						TreeNode stat_node = model_node.Nodes.Add(Trans.T("N_TASK_STAT"));
						if (TaskTime.TaskParams.PrinterType == PrinterType.DesignerClassic || TaskTime.TaskParams.PrinterType == PrinterType.DesignerX || TaskTime.TaskParams.PrinterType == PrinterType.DesignerXL || TaskTime.TaskParams.PrinterType == PrinterType.DesignerXLPro || TaskTime.TaskParams.PrinterType == PrinterType.Series2)
						{
							TreeNode printTime = stat_node.Nodes.Add(Trans.T("N_PRINT_TIME"));
							for (int pp = 0; pp < 4; pp++)
							{
								int t = GetTaskTime(TaskTime, SpeedPresets[pp, 0], SpeedPresets[pp, 1], SpeedPresets[pp, 2], SpeedPresets[pp, 3], SpeedPresets[pp, 4], pp);
								switch (pp)
								{
									case 0:
										printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_QUALITY"), t / 60, t % 60));
										break;
									case 1:
										printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_STANDART"), t / 60, t % 60));
										break;
									case 2:
										printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_FAST"), t / 60, t % 60));
										break;
									case 3:
										printTime.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_DRAFT"), t / 60, t % 60));
										break;
								}
							}
						}
						// The older Designer types get a single estimate with every speed set to
						// BasicFeedrate and timeIndex -1. That forces GetTaskTime's path-sum
						// branch, where each speed ratio equals 1.
						if (TaskTime.TaskParams.PrinterType == PrinterType.Designer || TaskTime.TaskParams.PrinterType == PrinterType.DesignerPRO250)
						{
							int t = GetTaskTime(TaskTime, Main.BasicFeedrate, Main.BasicFeedrate, Main.BasicFeedrate, Main.BasicFeedrate, Main.BasicFeedrate, -1);
							TreeNode printTimeOld = stat_node.Nodes.Add(string.Format(Trans.T("N_PRINT_TIME_OLD"), t / 60, t % 60));
						}
						// index adds i + 1 for each slot in use: 1 means only the first slot, 2
						// only the second, 3 both, and 0 none. SetFilamentBoxesPos receives that
						// code.
						int index = 0;
						for (int i = 0; i < 2; i++)
						{
							if (TaskTime.FilamentLength[i] > 0)
							{
								TreeNode fln = stat_node.Nodes.Add(string.Format(Trans.T("N_FILAMENT"), i + 1));
								fln.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_LENGTH"), TaskTime.FilamentLength[i]));
								// Unlike the VelraNix layout, this layout shows the stored volume
								// with no fallback from the length.
								fln.Nodes.Add(string.Format(Main.main.provider, Trans.T("N_VOLUME"), TaskTime.FilamentVolume[i]));
								index += (i + 1);
							}
						}
						SetFilamentBoxesPos(index);
						stat_node.ExpandAll();
						model_node.Expand();
					}
					else
					{
						model_node.Expand();
					}
				}
			}
			catch (OutOfMemoryException)
			{
				MessageBox.Show(Trans.T("MB_MEMORY_ALLOCATION_ERROR"), Trans.T("MB_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// At 4,000,000 lines or more the model is marked hidden. This must be set before
			// Changed, which then suppresses contentChangedEvent.
			hiddenModel = lines.Count >= 4000000;
			FirstLinesLoad = true;
			Changed();
			currentLayerVisualMode = -1;
			currentModeVisualMode = -1;
			SetButtonsState(true);
			taskNameControl.TextString = Path.GetFileNameWithoutExtension(Main.main.TaskName);
			// The older Designer types start collapsed and cannot use the recommended-materials
			// checkbox. Other types re-enable it, because a previous call may have disabled it.
			if (TaskTime.TaskParams.PrinterType == PrinterType.Designer || TaskTime.TaskParams.PrinterType == PrinterType.DesignerPRO250)
			{
				Collapsed = true;
				taskRecMaterialsCheckBox.Enabled = false;
			}
			else
			{
				taskRecMaterialsCheckBox.Enabled = true;
			}

			setPauseButton.Enabled = false;
			showMode.Enabled = true;
			layerIndexLabel.Enabled = true;
			numericShowMaxLayer.Enabled = true;
			FillPauseList();
			// The print area dimensions are updated here because the camera placement below reads
			// them from Main.printerSettings.
			Main.printerSettings.SetDimensions(TaskTime.TaskParams.PrinterType);
			Main.gcodeSettings.SetDimensions(TaskTime.TaskParams.PrinterType);

			if (Main.main.jobPreview != null)
			{
				PrinterSettings ps = Main.printerSettings;
				// The camera sits on the negative Y axis at 1.6 times the print volume's diagonal;
				// X and Z are multiplied by zero and stay 0. For example, a 200 × 200 × 200 area
				// has a diagonal of about 346.4, giving Y ≈ -554.3.
				Main.main.jobPreview.userPosition = new OpenTK.Vector3(0f * ps.PrintAreaWidth, -1.6f * (float)Math.Sqrt((double)(ps.PrintAreaDepth * ps.PrintAreaDepth + ps.PrintAreaWidth * ps.PrintAreaWidth + ps.PrintAreaHeight * ps.PrintAreaHeight)), 0f * ps.PrintAreaHeight);
			}

			Main.main.Update3D();
		}

		private void TimeEstimateThread_ErrorReport(object sender, string e)
		{
			MessageBox.Show(e);
		}

		/// <summary>
		/// A null result means the estimate was aborted. Otherwise each mode's result is wrapped in
		/// a TimeEstimateSeries2 and the dictionary replaces TaskParams.TimeEstimate.
		/// InvokeIfRequired runs the update on timeEstimatedControl's thread.
		/// </summary>
		private void TimeEstimateThread_ProcessComplete(object sender, Dictionary<RenveraPrintMode, TimeEstimateResult> e)
		{
			Utils.InvokeIfRequired(timeEstimatedControl, (c) =>
			{
				if (e != null)
				{
					TaskTime.TaskParams.TimeEstimate = new Dictionary<RenveraPrintMode, TimeEstimateSeries2>();
					foreach (var item in e)
					{
						TaskTime.TaskParams.TimeEstimate.Add(item.Key, new TimeEstimateSeries2(item.Value));
					}
					timeEstimatedControl.PrepareEstimatedTimeFrame(TaskTime.TaskParams.TimeEstimate);
				}
				else
				{
					timeEstimatedControl.PrepareAbortedTimeCalcFrame();
				}
			});
		}

		private void TimeEstimateThread_ProgressTick(object sender, int e)
		{
			// Progress values from the worker thread are marshalled to the control's thread before
			// being shown.
			Utils.InvokeIfRequired(timeEstimatedControl, (c) =>
			{
				timeEstimatedControl.SetProgress(e);
			});
		}

		/// <summary>
		/// Returns a rounded print time for one preset. A stored value is used when timeIndex is
		/// valid and that value is not negative. Otherwise each extrusion path total is scaled by
		/// BasicFeedrate / speed, so doubling a speed relative to BasicFeedrate halves that path's
		/// share. Jump, pillar, retract, prime-pillar, pause and warm-up totals are added unscaled,
		/// and each extruder switch adds 5 before the sum is divided by 60.
		/// </summary>
		public static int GetTaskTime(PathTimeElapsedClass time, int supportIntfPathSpeed, int supportPathSpeed, int perimeterPathSpeed, int loopPathSpeed, int infillPathSpeed, int timeIndex)
		{
			float result_sec = 0;
			// A negative timeIndex, or a negative stored entry, falls back to the path-based sum.
			if (timeIndex >= 0 && time.TaskTime[timeIndex] >= 0)
			{
				result_sec = time.TaskTime[timeIndex];
			}
			else
			{
				result_sec += time.JumpPath;
				result_sec += time.PillarPath;
				// Raft paths are scaled by the support speed, because there is no separate raft
				// speed parameter.
				result_sec += time.RaftPath * Main.BasicFeedrate / supportPathSpeed;
				result_sec += time.SupportInrfPath * Main.BasicFeedrate / supportIntfPathSpeed;
				result_sec += time.SupportPath * Main.BasicFeedrate / supportPathSpeed;
				result_sec += time.PerimeterPath * Main.BasicFeedrate / perimeterPathSpeed;
				result_sec += time.LoopPath * Main.BasicFeedrate / loopPathSpeed;
				result_sec += time.SolidPath * Main.BasicFeedrate / infillPathSpeed;
				result_sec += time.SparseInfillPath * Main.BasicFeedrate / infillPathSpeed;
				result_sec += time.StackedSparseInfillPath * Main.BasicFeedrate / infillPathSpeed;
				result_sec += time.RetractPath;
				result_sec += time.CrownPath * Main.BasicFeedrate / infillPathSpeed;
				result_sec += time.PrimePillarPath;
				result_sec += time.PausePoint;
				result_sec += time.ExtruderWarmUp;
				result_sec += time.SwitchCount * 5;
				result_sec /= 60f;
			}
			// Adding 0.5 before truncating rounds halves up for non-negative sums: 12.5 becomes 13
			// and 12.4 becomes 12.
			return (int)((float)0.5 + result_sec);
		}


		/// <summary>
		/// Listeners hear about the new content only when there are lines and the model is not
		/// hidden because it has too many lines.
		/// </summary>
		private void Changed()
		{
			if (hiddenModel == false)
			{
				if (lines.Count > 0)
				{
					if (contentChangedEvent != null)
					{
						contentChangedEvent();
					}
				}
			}
		}
	}
}
