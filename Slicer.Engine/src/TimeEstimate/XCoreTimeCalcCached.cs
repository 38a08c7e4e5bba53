/*
 * Estimates print time by replaying G-code line by line. Each line is parsed once into the shared
 * PlayerContext. Then every EstimateTimeContext, one per speed configuration, plans the command as
 * one or more motion records in its own linked-list buffer. New extrusion moves set their start
 * speed from the angle to the previous move, and RecalcBuffer walks backward to lower earlier
 * speeds when needed. Once a buffer holds more than 100 motions, its oldest motion is converted to
 * step counts and timed, then added to cumulative and per-extruder, per-feature totals. Callers
 * feed lines through ProcessLine, call FinishBuffer to drain what is left, then read GetResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Slicer.Engine.TimeEstimate.GCode;
using Slicer.Engine.TimeEstimate.Processor;
using Slicer.Engine.TimeEstimate.Types;

namespace Slicer.Engine.TimeEstimate
{
	public class XCoreTimeCalcCached
	{
		/// <summary>
		/// Threshold below which X and Y deltas count as zero when plan_G1 decides whether a G1 is
		/// a pure extruder move.
		/// </summary>
		public const float EPSILON_F = 0.00001f;
		public const float M_PI = 3.1415927f;
		/// <summary>
		/// π/2 as a float; MotionCalcAngle uses it to flag junctions sharper than a right angle.
		/// </summary>
		public const float M_PI2 = 1.5707964f;

		/// <summary>
		/// Lookahead depth: a context times its oldest motion only after more than 100 are
		/// buffered, so speed reductions that RecalcBuffer propagates backward can still reach up
		/// to 100 motions before they are timed.
		/// </summary>
		private const int BufferLength_Forward = 100;
		private const int BufferLength_Operate = 5;
		/// <summary>
		/// TryAppendLine refuses a line once the first context holds 105 motions, the lookahead
		/// plus 5.
		/// </summary>
		private const int BufferLength_TotalCommands = BufferLength_Forward + BufferLength_Operate;

		/// <summary>
		/// plan_LayerNumber stores Layer + 1, so this matches while the shared context reports
		/// layer 0.
		/// </summary>
		public const int GCODE_FIRST_LAYER_NUMBER = 1;

		/// <summary>
		/// Shared parser state, updated once per line and read by every estimate context.
		/// </summary>
		private PlayerContext GContext;
		/// <summary>
		/// One entry per element of contextConfigList, each with its own motion buffer, step
		/// positions, flags and result.
		/// </summary>
		private List<EstimateTimeContext> ContextList;

		/// <summary>
		/// Filled by RecalcBuffer: the longest backward walk seen, and a histogram of walk lengths
		/// keyed by the number of steps taken.
		/// </summary>
		private int max_deep = 0;
		private Dictionary<int, int> deeps = new Dictionary<int, int>();



		/// <param name="contextConfigList">first list level - context itemindex, sequential inner list level - tool number 0..1..2....n, speeds for xy, infill, perimeter, etc.</param>
		public XCoreTimeCalcCached(GeneralSettings settings, List<List<Dictionary<RenveraSpeedProfile, Single>>> contextConfigList)
		{
			if (settings == null) { throw new ArgumentNullException(nameof(settings)); }
			if (contextConfigList == null) { throw new ArgumentNullException(nameof(contextConfigList)); }
			// An empty list is rejected because TryAppendLine reads ContextList[0].
			if (contextConfigList.Count < 1) { throw new ArgumentOutOfRangeException(nameof(contextConfigList)); }

			this.GContext = new PlayerContext(settings);
			this.ContextList = new List<EstimateTimeContext>();

			foreach (List<Dictionary<RenveraSpeedProfile, float>> cfgList in contextConfigList)
			{
				EstimateTimeContext newECtx = new EstimateTimeContext();
				newECtx.InitCFG(settings["machine_comment_0"]);
				newECtx.max_xy_jerk = settings.getVelocity("machine_max_jerk_xy");
				newECtx.max_z_jerk = settings.getVelocity("machine_max_jerk_z");
				newECtx.max_e_jerk = settings.getVelocity("machine_max_jerk_e");
				// Uses the smaller of the general acceleration and the X-axis maximum, so the X
				// limit caps everything planned from it.
				newECtx.acceleration = Math.Min(settings.getAcceleration("machine_acceleration"), settings.getAcceleration("machine_max_acceleration_x"));

				newECtx.extruder_count = settings.getInt32("machine_extruder_count");
				newECtx.Extruder_ExtruderPositionEgcode = new List<Int32>();
				// One E step counter per extruder, all starting at 0; MotionCalcE and plan_G92
				// index it by the active extruder.
				for (int i = 0; i < newECtx.extruder_count; i++)
				{
					newECtx.Extruder_ExtruderPositionEgcode.Add(0);
				}

				newECtx.ZHopState = false;
				newECtx.RetractState = false;
				newECtx.featureType = PathConfigFeature.Inset0;
				newECtx.result.ReInit(newECtx.extruder_count);

				// Every context starts from the shared context's current position, so all
				// estimates begin at the same point.
				newECtx.setPosition(GContext.Position);

				// set tool speed profiles
				newECtx.setToolSpeedProfiles(cfgList);


				ContextList.Add(newECtx);

			}
		}

		public void ProcessLine(String line)
		{
			// Null or empty lines are ignored without touching any context.
			if (String.IsNullOrEmpty(line)) { return; }

			// Retries until TryAppendLine accepts the line. After every line, FillMotionStruct
			// drains each buffer back to at most 100 motions, which is below the limit
			// TryAppendLine checks.
			do
			{

			} while (!TryAppendLine(line));
		}

		public void FinishBuffer()
		{
			foreach (EstimateTimeContext eContext in ContextList)
			{

				// An open extrusion chain is first closed by back-propagating the current
				// feature's jerk as its final end speed, so the last move is timed as decelerating
				// to that speed.
				if (eContext.GCodeLockMove)
				{
					eContext.GCodeLockMove = false;
					RecalcBuffer(eContext, GContext.PathFeature.Get(eContext.featureType).Jerk);
				}

				// Drains the whole buffer, including the lookahead that TryProcessNextCommand
				// always leaves behind.
				while (eContext.CachedMotions.Count > 0)
				{
					ProcessNextCommand(eContext);
				}
			}
		}


		//##TryAppendLine( line )

		private Boolean TryAppendLine(String line)
		{
			// Only the first context's buffer is checked; the others are assumed to stay in step
			// with it.
			if (ContextList[0].CachedMotions.Count >= BufferLength_TotalCommands) { return false; }

			LineCommand cmd = LineCommand.Parse(line);

			FillMotionStruct(cmd);

			return true;
		}

		//##FillMotionStruct( cmd )
		private void FillMotionStruct(LineCommand cmd)
		{
			// Applied once before the loop, so every context plans the same command against the
			// same target position and tool.
			this.GContext.ApplyLineCommand(cmd);

			foreach (EstimateTimeContext eContext in ContextList)
			{

				// Other commands still update GContext above but plan nothing; the drain below
				// runs for them too.
				switch (cmd.Command)
				{
					case "G0": plan_G0(GContext, eContext); break;
					case "G1": plan_G1(GContext, eContext); break;
					case "G10": plan_G10(GContext, eContext); break;
					case "G11": plan_G11(GContext, eContext); break;
					case "G92": plan_G92(GContext, eContext); break;
					case "T0":
					case "T1":
					case "T10":
					case "T11": plan_T(GContext, eContext); break;

					case "M532": plan_LayerNumber(GContext, eContext); break;
					case "M1105": plan_FeatureType(GContext, eContext); break;
					case "M1108": plan_VaseMode(GContext, eContext); break;
				}


				// Times the oldest motions until at most BufferLength_Forward remain.
				while (TryProcessNextCommand(eContext)) { }
			}
		}

		#region PLAN

		//##plan_G0( gContext, eContext )
		private void plan_G0(PlayerContext gContext, EstimateTimeContext eContext)
		{
			FW_MoveBlock _block = FW_MoveBlock.Create(FW_MoveCommand.G0, gContext, eContext);

			// A G0 that changes Z is split into an XY travel followed by a separate Z motion. The
			// two are timed one after the other, and the XY part skips the feature-speed and
			// junction logic.
			if (_block.absDelta.Z > 0)
			{

				if (_block.absDelta.X > 0 || _block.absDelta.Y > 0)
				{
					ProceedMoveXY(eContext, _block, FW_MoveType.MoveXY);
				}

				ProceedMoveZ(eContext, _block, FW_MoveType.MoveZ);

				return;
			}

			if (_block.absDelta.X > 0 || _block.absDelta.Y > 0)
			{

				// During a Z hop the XY move is planned as plain travel at the extruder maximum
				// speed. Otherwise it gets feature-scaled speed and junction handling as MoveXYE.
				if (eContext.ZHopState)
				{
					ProceedMoveXY(eContext, _block, FW_MoveType.MoveXY);
				}
				else
				{
					ProceedMoveXYE(eContext, gContext.PathFeature, _block, FW_MoveType.MoveXYE);
				}
			}
		}

		//##plan_G1( gContext, eContext )
		private void plan_G1(PlayerContext gContext, EstimateTimeContext eContext)
		{
			FW_MoveBlock _block = FW_MoveBlock.Create(FW_MoveCommand.G1, gContext, eContext);

			// In vase mode only moves that change X or Y, Z and E together are planned, as a
			// single MoveXYZE. Any other G1 in that mode adds no motion.
			if (eContext.vase_mode)
			{
				if ((_block.absDelta.X > 0 || _block.absDelta.Y > 0) && _block.absDelta.Z > 0 && _block.absDelta.E > 0)
				{
					ProceedMoveXYE(eContext, gContext.PathFeature, _block, FW_MoveType.MoveXYZE);
					return;
				}
			}
			else
			{

				// plan E move
				if (_block.absDelta.X < EPSILON_F && _block.absDelta.Y < EPSILON_F && _block.absDelta.E > 0)
				{
					// Pure E is detected with EPSILON_F on X and Y, but E only has to be above
					// zero. A tiny XY change that passes both tests is also planned as an XY move
					// below.
					ProceedMoveE(eContext, _block, FW_MoveType.MoveE);
				}

				// plan XY move
				if (_block.absDelta.X > 0 || _block.absDelta.Y > 0)
				{
					if (_block.absDelta.Z > 0)
					{
						// An XY move that also changes Z goes through ProceedMoveXY at travel
						// speeds but is tagged MoveXYE. A following extrusion therefore treats it
						// as a continuous predecessor and runs junction analysis against it. Its Z
						// part follows as a separate motion.
						ProceedMoveXY(eContext, _block, FW_MoveType.MoveXYE);
					}
					else
					{
						ProceedMoveXYE(eContext, gContext.PathFeature, _block, FW_MoveType.MoveXYE);
					}
				}

				// plan Z move
				if (_block.absDelta.Z > 0)
				{
					ProceedMoveZ(eContext, _block, FW_MoveType.MoveZ);
				}
			}
		}

		//##plan_G10( gContext, eContext )
		private void plan_G10(PlayerContext gContext, EstimateTimeContext eContext)
		{
			FW_MoveBlock _block = FW_MoveBlock.Create(FW_MoveCommand.G10, gContext, eContext);

			// plan zhop up move
			if (_block.absDelta.Z > 0)
			{
				// The Z lift is planned before the retract, so it is timed first. Counters are
				// indexed by the shared context's tool.
				ProceedMoveZ(eContext, _block, FW_MoveType.MoveZ);
				eContext.ZHopState = true;
				eContext.result.zhopp_count[GContext.Tool]++;
			}

			// plan retract move
			if (_block.absDelta.E > 0)
			{
				ProceedMoveE(eContext, _block, FW_MoveType.MoveE);
				eContext.RetractState = true;
				eContext.result.retract_count[GContext.Tool]++;
			}

		}

		//##plan_G11( gContext, eContext )
		private void plan_G11(PlayerContext gContext, EstimateTimeContext eContext)
		{
			FW_MoveBlock _block = FW_MoveBlock.Create(FW_MoveCommand.G11, gContext, eContext);

			// plan zhop down move
			if (_block.absDelta.Z > 0)
			{
				// ZHopState is cleared before the lowering move is planned, unlike G10, which sets
				// the flag after its lift.
				eContext.ZHopState = false;
				ProceedMoveZ(eContext, _block, FW_MoveType.MoveZ);
			}

			// plan unretract move
			if (_block.absDelta.E > 0)
			{
				ProceedMoveE(eContext, _block, FW_MoveType.MoveE);
				eContext.RetractState = false;
			}
		}

		//##plan_G92( gContext, eContext )
		private void plan_G92(PlayerContext gContext, EstimateTimeContext eContext)
		{
			// Resynchronizes this context with the shared position after G92.
			eContext.setPosition(gContext.Position);
			// Resets the active extruder's step counter, so the next MotionCalcE counts steps from
			// zero against the new E origin.
			eContext.Extruder_ExtruderPositionEgcode[eContext.extruder] = 0;
		}

		//##plan_T( gContext, eContext )
		private void plan_T(PlayerContext gContext, EstimateTimeContext eContext)
		{
			// cmd=T1
			if (eContext.CachedMotions.Count > 1 && eContext.GCodeLockMove)
			{
				eContext.GCodeLockMove = false;
				RecalcBuffer(eContext, gContext.PathFeature.Get(eContext.featureType).Jerk);
			}
			eContext.tool_change_count++;
			// Later E moves use the new extruder's step counter and durations slot.
			eContext.extruder = gContext.Tool;
			eContext.result.tool_change_count[GContext.Tool]++;
		}

		//##plan_VaseMode( gContext, eContext )
		private void plan_VaseMode(PlayerContext gContext, EstimateTimeContext eContext)
		{
			eContext.vase_mode = true;
		}

		//##plan_LayerNumber( gContext, eContext )
		private void plan_LayerNumber(PlayerContext gContext, EstimateTimeContext eContext)
		{
			// The shared layer is zero-based, so the first layer becomes 1 here and matches
			// GCODE_FIRST_LAYER_NUMBER.
			eContext.layer_number = gContext.Layer + 1;
			if (eContext.layer_number > 0 && eContext.CachedMotions.Count > 1 && eContext.GCodeLockMove)
			{
				eContext.GCodeLockMove = false;
				RecalcBuffer(eContext, gContext.PathFeature.Get(eContext.featureType).Jerk);
			}
		}

		//##plan_FeatureType( gContext, eContext )
		private void plan_FeatureType(PlayerContext gContext, EstimateTimeContext eContext)
		{
			eContext.featureType = gContext.Feature;
		}
		#endregion

		#region Motion


		//##MotionCalcL( mps )
		private void MotionCalcL(FW_MotionParamStruct mps)
		{
			// Length in the XY plane only; Z and E do not count. For example, (0,0) to (3,4) gives
			// L = 5.
			mps.L = (float)Math.Sqrt((mps.Xk - mps.X0) * (mps.Xk - mps.X0) + (mps.Yk - mps.Y0) * (mps.Yk - mps.Y0));
		}
		//##MotionCalcVlin( eContext, mps )
		private bool MotionCalcVlin(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			Boolean result = true;

			// The expression reduces to Vlin² = L·A + (Vo² + Vk²)/2, the peak speed of an
			// accelerate-then-decelerate profile, scaled by CFG_MOTION_LINEAR. Example: L=10,
			// A=1000, Vo=Vk=10 gives Vlin²=10100, so Vlin is about 100.5 before the factor and the
			// Vext clamp.
			mps.Vlin = ((float)Math.Sqrt((2 * mps.L * mps.Aacc * (-mps.Aacc) + (-mps.Aacc) * mps.Vo * mps.Vo - mps.Aacc * mps.Vk * mps.Vk) / (-mps.Aacc - mps.Aacc))) * eContext.CFG_MOTION_LINEAR;

			if (mps.Vlin > mps.Vext)
			{
				mps.Vlin = mps.Vext;
			}

			// Returns false when the capped peak is below either end speed, meaning this profile
			// cannot be used. Callers then set Vlin themselves.
			if (mps.Vlin < mps.Vk)
			{
				result = false;
			}

			if (mps.Vlin < mps.Vo)
			{
				result = false;
			}

			return result;
		}

		//##MotionCalcVext( eContext, mps )
		private bool MotionCalcVext(EstimateTimeContext eContext, PathFeatureConfig pathFeature, FW_MotionParamStruct mps)
		{
			Boolean result = true;

			Single defaultSpeed = 1f;
			Single configuredSpeed = 1f;

			// Without a profile list for this extruder, both speeds stay 1 and the G-code speed is
			// used unchanged.
			if (eContext.toolSpeedProfiles.Count > mps.block.extruder)
			{

				PathConfigFeature featureType = mps.block.featureType;
				SpeedProfile speedProfile = PrintFeatureConverter.toRenveraMichaSpeedProfile(featureType);

				defaultSpeed = pathFeature.Get(featureType).Speed;
				configuredSpeed = eContext.toolSpeedProfiles[mps.block.extruder][speedProfile];

			}

			// Rescales the G-code feed by configured/default for the feature's speed profile.
			// Example: speed 50 with default 50 and configured 80 gives Vext=80, before the clamp
			// to 0.001 through CFG_EXTRUDER_MAX_SPEED.
			mps.Vext = mps.block.speed * (configuredSpeed / defaultSpeed);
			mps.Vext = Math.Max(0.001f, Math.Min(mps.Vext, eContext.CFG_EXTRUDER_MAX_SPEED));

			mps.Aacc = mps.block.cfg_acc;

			return result;
		}

		//##MotionCalcVk( eContext, mps )
		private bool MotionCalcVk(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			Boolean result = true;
			if (mps.Vo < mps.Vext)
			{
				if (mps.Vo > mps.Vext) mps.Vo = mps.Vext;
				// Sqr is the speed reached by accelerating from Vo over the whole length:
				// sqrt(2·A·L + Vo²), scaled. Example: A=1000, L=2, Vo=10 gives about 64.0, which
				// is then capped to Vext and raised to at least the jerk.
				float Sqr = (float)Math.Sqrt(2 * mps.Aacc * mps.L + mps.Vo * mps.Vo) * eContext.CFG_MOTION_LINEAR;
				if (Sqr > mps.Vext) Sqr = mps.Vext;
				if (Sqr < mps.block.cfg_jerk) Sqr = mps.block.cfg_jerk;

				mps.Vk = Sqr;
				// If Vo is above the reachable speed, the move is kept flat at Vo. Otherwise it
				// ends, and cruises, at Sqr.
				if (mps.Vo > Sqr)
				{
					mps.Vlin = mps.Vo;
					mps.Vk = mps.Vo;
				}
				else
				{
					mps.Vk = Sqr;
					mps.Vlin = mps.Vk;
				}
			}
			else
			{
				// A start speed already at or above Vext makes the whole move run at Vext.
				mps.Vo = mps.Vext;
				mps.Vk = mps.Vo;
				mps.Vlin = mps.Vo;
			}

			return result;
		}

		//##MotionCalcAngleFaktor( arg1, arg2 )
		private float MotionCalcAngleFaktor(float arg1, float arg2)
		{
			if (arg2 > 0)
			{
				// With arg2 = 0, the only value passed, this is 0.1/(arg1/90) = 9/arg1. At 45° it
				// gives 0.2, and at 9° it gives 1. At 0° the float division yields infinity, so
				// the cap derived from it is unbounded when CFG_MOTION_VCOS_MAX is positive.
				return (0.1f / (1f - ((90f - arg2) / 90f))) * 0.1f / (1f - ((90f - arg1) / 90f));
			}
			else { return 0.1f / (1 - ((90f - arg1) / 90f)); }
		}

		//##MotionCalcAngle( eContext, mot )
		private void MotionCalcAngle(EstimateTimeContext eContext, FW_MotionParamStruct mot)
		{

			FW_MotionParamStruct prevMot = null;
			// The previous motion is the current list tail. ProceedMoveXYE calls this before
			// appending the new motion, and only when that tail is an extrusion move.
			if (eContext.CachedMotions.Last != null)
			{
				prevMot = eContext.CachedMotions.Last.Value;
			}
			else
			{
				throw new Exception("MotionCalcAngle Prev not exists");
			}

			Single CosA = (prevMot.Xk - prevMot.X0) * (mot.Xk - mot.X0);
			CosA += (prevMot.Yk - prevMot.Y0) * (mot.Yk - mot.Y0);
			// Cosine of the XY turn from the previous direction to the new one, clamped against
			// float rounding before Acos. For example, a turn from (1,0) to (0,1) gives 0, which
			// is 90°.
			CosA /= prevMot.L * mot.L;
			if (CosA > 1) CosA = 1;
			if (CosA < -1) CosA = -1;
			prevMot.CosA = CosA;

			Single angle = (float)Math.Acos(prevMot.CosA);
			// Turns sharper than a right angle store −1 instead of an angle.
			if (angle > M_PI2)
			{
				prevMot.Angle = -1;
			}
			else
			{
				prevMot.Angle = angle * 180f / M_PI;
			}
		}

		//##MotionVektorAnalyze( eContext, mot )
		private void MotionVektorAnalyze(EstimateTimeContext eContext, FW_MotionParamStruct mot)
		{

			FW_MotionParamStruct prevMot = null;
			if (eContext.CachedMotions.Last != null)
			{
				prevMot = eContext.CachedMotions.Last.Value;
			}
			else
			{
				throw new Exception("MotionVektorAnalyze Prev not exists");
			}


			// A 90° turn lands here. A stored −1 does not: in the other branch it gives factor −9,
			// so the cap is negative, Vo drops to cfg_jerk and RecalcBuffer runs, the same outcome
			// as this branch.
			if (prevMot.Angle > 89.9f)
			{
				// 90 or greather
				mot.Vo = mot.block.cfg_jerk;
				RecalcBuffer(eContext, mot.Vo);
			}
			else
			{
				// Example: prev Vk=60 with a 45° turn gives factor 0.2. If CFG_MOTION_VCOS_MAX
				// were 100, the cap would be 20, so Vo=20, and since 20<60 the buffer is
				// recalculated to end at 20.
				Single MotionAngleFaktor = MotionCalcAngleFaktor(prevMot.Angle, 0);

				float tcheck = prevMot.Vk;
				float VcosMax = eContext.CFG_MOTION_VCOS_MAX * MotionAngleFaktor;
				if (tcheck > VcosMax) tcheck = VcosMax;
				mot.Vo = tcheck;

				if (mot.Vo < mot.block.cfg_jerk) mot.Vo = mot.block.cfg_jerk;
				// Back-propagation runs only when the junction actually lowered the speed below
				// the previous end speed.
				if (tcheck < prevMot.Vk) RecalcBuffer(eContext, mot.Vo);
			}
			// With Vo fixed, computes how fast this move can end and cruise.
			MotionCalcVk(eContext, mot);
		}

		//##MotionCalcCoreXY( eContext, mps )
		private void MotionCalcCoreXY(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			// CoreXY motor targets: A follows X+Y and B follows X−Y in steps. Example: X=10, Y=0,
			// SPM_XY=80 gives A=B=800. Step counts are distances from the stored targets, so every
			// XY motion must pass through here to keep them current.
			int SPM_A = (int)Math.Round((mps.Xk + mps.Yk) * eContext.SPM_XY);
			int SPM_B = (int)Math.Round((mps.Xk - mps.Yk) * eContext.SPM_XY);
			mps.N_A = Math.Abs(SPM_A - eContext.Extruder_ExtruderPositionAgcode);
			mps.N_B = Math.Abs(SPM_B - eContext.Extruder_ExtruderPositionBgcode);
			eContext.Extruder_ExtruderPositionAgcode = SPM_A;
			eContext.Extruder_ExtruderPositionBgcode = SPM_B;
		}
		//##MotionCalcE( eContext, mps )
		private void MotionCalcE(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			int SPM_E = (int)Math.Round(mps.Ek * eContext.SPM_E);
			// Ek is absolute, so steps are measured against the active extruder's last target.
			mps.N_E = Math.Abs(SPM_E - eContext.Extruder_ExtruderPositionEgcode[eContext.extruder]);
			eContext.Extruder_ExtruderPositionEgcode[eContext.extruder] = SPM_E;
		}
		//##MotionCalcZ( eContext, mps )
		private void MotionCalcZ(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			// Same absolute-to-delta step tracking as E, for the bed Z axis.
			int SPM_Z = (int)Math.Round(mps.Zk * eContext.SPM_Z);
			mps.N_Z = Math.Abs(SPM_Z - eContext.Bed_BedPositionZgcode);
			eContext.Bed_BedPositionZgcode = SPM_Z;
		}
		#endregion

		#region PROCEED

		//##ProceedMoveXY( eContext, block, move_type )
		private void ProceedMoveXY(EstimateTimeContext eContext, FW_MoveBlock block, FW_MoveType move_type)
		{
			FW_MotionParamStruct mps = new FW_MotionParamStruct();
			mps.move_type = move_type;
			mps.block = block;
			mps.Aacc = eContext.CFG_MOTION_ACC;
			mps.X0 = block.pos_start.X;
			mps.Y0 = block.pos_start.Y;
			mps.Z0 = block.pos_start.Z;
			mps.E0 = block.pos_start.E;
			mps.Xk = block.pos_end.X;
			mps.Yk = block.pos_end.Y;
			mps.Zk = block.pos_end.Z;
			mps.Ek = block.pos_end.E;
			MotionCalcL(mps);
			// Moves shorter than 0.001 are dropped before the step targets are updated, so their
			// steps roll into the next XY motion.
			if (mps.L >= 0.001f)
			{
				MotionCalcCoreXY(eContext, mps);
				MotionCalcE(eContext, mps);
				// Travel starts and ends at jerk speed and peaks at the triangular-profile speed
				// capped by the extruder maximum. If that peak is not reachable, Vlin is left as
				// computed.
				mps.Vo = block.cfg_jerk;
				mps.Vk = block.cfg_jerk;
				mps.Vext = eContext.CFG_EXTRUDER_MAX_SPEED;
				MotionCalcVlin(eContext, mps);
				eContext.CachedMotions.AddLast(mps);
				eContext.Position.SetXY(mps.Xk, mps.Yk);
			}
		}

		//##ProceedMoveXYE( eContext, block, move_type )
		private void ProceedMoveXYE(EstimateTimeContext eContext, PathFeatureConfig pathFeature, FW_MoveBlock block, FW_MoveType move_type)
		{
			// Read before the new motion is appended, so it is the actual predecessor.
			FW_MotionParamStruct prev_mps = null;
			if (eContext.CachedMotions.Last != null) { prev_mps = eContext.CachedMotions.Last.Value; }

			FW_MotionParamStruct mps = new FW_MotionParamStruct();
			mps.move_type = move_type;
			mps.block = block;
			mps.X0 = block.pos_start.X;
			mps.Y0 = block.pos_start.Y;
			mps.Z0 = block.pos_start.Z;
			mps.E0 = block.pos_start.E;
			mps.Xk = block.pos_end.X;
			mps.Yk = block.pos_end.Y;
			mps.Zk = block.pos_end.Z;
			mps.Ek = block.pos_end.E;


			// A chain starts unless the predecessor is an extrusion-type move; travel, Z and E
			// moves all break the chain.
			Boolean lockTransition = true;
			if (prev_mps != null)
			{
				if (prev_mps.move_type == FW_MoveType.MoveXYE
						|| prev_mps.move_type == FW_MoveType.MoveXYZE)
				{

					lockTransition = false;
				}
			}

			MotionCalcL(mps);

			// Zero-length moves are skipped before step targets change, as in ProceedMoveXY.
			if (mps.L < 0.001f) return;

			MotionCalcCoreXY(eContext, mps);
			MotionCalcE(eContext, mps);

			MotionCalcVext(eContext, pathFeature, mps);

			mps.Aacc = mps.block.cfg_acc;

			mps.Vo = mps.block.cfg_jerk;
			mps.Vk = mps.block.cfg_jerk;

			// first layer exception
			if (eContext.layer_number == GCODE_FIRST_LAYER_NUMBER && (mps.block.absDelta.E > 0))
			{

				// First-layer extrusions run at half speed, but not slower than
				// GCODE_EXTRUDER_MIN_SPEED. Example: Vext 60 becomes 30. This happens before
				// MotionCalcVk, so the halved value caps the end speed.
				mps.Vext /= 2;
				mps.Vext = Math.Max(mps.Vext, eContext.GCODE_EXTRUDER_MIN_SPEED);

			}

			// A new chain starts at jerk speed. GCodeLockMove marks that its end speed is still
			// open until a later E, Z, tool, layer or finish event back-propagates one.
			if (lockTransition) // transition from moveX to moveXYE
			{
				mps.Vo = mps.block.cfg_jerk;
				MotionCalcVk(eContext, mps);
				eContext.GCodeLockMove = true;
			}
			else
			{
				// Both calls read the tail as the predecessor and must run before AddLast below.
				MotionCalcAngle(eContext, mps);
				MotionVektorAnalyze(eContext, mps);
			}

			// Only vase-mode moves update Z step targets here; otherwise Z keeps its last value.
			if (mps.move_type == FW_MoveType.MoveXYZE)
			{
				MotionCalcZ(eContext, mps);
			}

			eContext.CachedMotions.AddLast(mps);
			if (move_type == FW_MoveType.MoveXYZE)
			{
				// A vase move updates every axis; other moves leave Z as it was.
				eContext.setPosition(mps.block.pos_end);
			}
			else
			{
				eContext.Position.SetXYE(mps.Xk, mps.Yk, mps.Ek);
			}


		}

		//##ProceedMoveE( eContext, block, move_type )
		private void ProceedMoveE(EstimateTimeContext eContext, FW_MoveBlock block, FW_MoveType move_type)
		{

			// A retract or extrude-only move closes any open chain, so the preceding extrusions
			// are timed as slowing to this block's jerk.
			if (eContext.GCodeLockMove)
			{
				eContext.GCodeLockMove = false;
				RecalcBuffer(eContext, block.cfg_jerk);
			}

			FW_MotionParamStruct mps = new FW_MotionParamStruct();
			mps.move_type = move_type;
			mps.block = block;
			mps.X0 = block.pos_start.X;
			mps.Y0 = block.pos_start.Y;
			mps.Z0 = block.pos_start.Z;
			mps.E0 = block.pos_start.E;
			mps.Xk = block.pos_end.X;
			mps.Yk = block.pos_end.Y;
			mps.Zk = block.pos_end.Z;
			mps.Ek = block.pos_end.E;
			// Only the target speed is set here; CalcTimeE replaces the start, end and
			// acceleration values when the motion is timed.
			mps.Vext = block.speed;

			MotionCalcE(eContext, mps);

			eContext.CachedMotions.AddLast(mps);
			eContext.Position.SetE(mps.Ek);
		}

		//##ProceedMoveZ( eContext, block, move_type )
		private void ProceedMoveZ(EstimateTimeContext eContext, FW_MoveBlock block, FW_MoveType move_type)
		{
			FW_MotionParamStruct mps = new FW_MotionParamStruct();
			mps.move_type = move_type;
			mps.block = block;
			mps.X0 = block.pos_start.X;
			mps.Y0 = block.pos_start.Y;
			mps.Z0 = block.pos_start.Z;
			mps.E0 = block.pos_start.E;
			mps.Xk = block.pos_end.X;
			mps.Yk = block.pos_end.Y;
			mps.Zk = block.pos_end.Z;
			mps.Ek = block.pos_end.E;

			// bed service
			mps.Vo = eContext.CFG_BED_SERVICE_V0;
			// Z motions use fixed bed speeds and acceleration, not feature or jerk values;
			// CalcTimeZ sets them again when timing.
			mps.Vk = eContext.CFG_BED_SERVICE_VK;
			mps.Vlin = eContext.CFG_BED_SERVICE_VLIN;
			mps.Aacc = eContext.CFG_BED_SERVICE_AACC;

			// As in ProceedMoveE, an open chain is closed before the Z motion enters the buffer.
			if (eContext.GCodeLockMove)
			{
				eContext.GCodeLockMove = false;
				RecalcBuffer(eContext, block.cfg_jerk);
			}

			MotionCalcZ(eContext, mps);

			eContext.CachedMotions.AddLast(mps);
			eContext.Position.SetZ(mps.Zk);
		}

		//##RecalcBuffer( eContext, LastVk )
		private void RecalcBuffer(EstimateTimeContext eContext, Single LastVk)
		{
			// Count − 1: zero means a single motion, and an empty buffer (−1) does nothing.
			int MotCount = eContext.CachedMotions.Count - 1;
			if (MotCount == 0)
			{
				// A single buffered motion just takes LastVk as its end speed. If its peak is then
				// unreachable, it cruises at LastVk.
				LinkedListNode<FW_MotionParamStruct> Mot6 = eContext.CachedMotions.Last;
				Mot6.Value.Vk = LastVk;
				if (!MotionCalcVlin(eContext, Mot6.Value))
				{
					Mot6.Value.Vlin = LastVk;
				}
			}

			if (MotCount > 0)
			{
				// The walk starts at the newest motion and stops at the first one whose start
				// speed already fits. Each step may lower the previous motion's end speed, which
				// the next step then checks. The oldest node only has its Vk adjusted.
				LinkedListNode<FW_MotionParamStruct> Mot12 = eContext.CachedMotions.Last;
				Mot12.Value.Vk = LastVk;

				Int32 currentIterationCount = 0;
				while (Mot12.Previous != null)
				{

					currentIterationCount++;

					FW_MotionParamStruct mps = Mot12.Value;
					FW_MotionParamStruct mpsPrev = Mot12.Previous.Value;
					Mot12 = Mot12.Previous;

					// Highest start speed that can still decelerate to Vk over L, scaled by
					// CFG_MOTION_LINEAR_SD. Example: L=1, A=1000, Vk=10 gives sqrt(2100), about
					// 45.8; a stored Vo of 60 would be lowered to it.
					Single Sqr = (Single)Math.Sqrt(mps.Aacc * mps.L * 2f + mps.Vk * mps.Vk) * eContext.CFG_MOTION_LINEAR_SD;
					// When even that is below Vk, the motion is made flat at Vk and the
					// predecessor must end at the same speed.
					if (Sqr < mps.Vk)
					{
						// cov too small
						mps.Vo = mps.Vk;
						mps.Vlin = mps.Vk;
						mpsPrev.Vk = mps.Vo;
					}
					else if (mps.Vo > Sqr)
					{
						// cov too fast
						mps.Vo = Sqr;

						// Lowering Vo can make the peak unreachable; the move then cruises at its
						// new start speed.
						if (!MotionCalcVlin(eContext, mps)) mps.Vlin = mps.Vo;

						// The predecessor's end speed is only lowered, never raised.
						if (mpsPrev.Vk > mps.Vo) mpsPrev.Vk = mps.Vo;

					}
					else
					{
						// fit
						if (MotionCalcVlin(eContext, mps)) break;

						// Vo is within reach but the triangular peak is not usable. The move
						// cruises at the higher of its two end speeds, and the walk stops.
						if (mps.Vo < mps.Vk)
						{
							mps.Vlin = mps.Vk;
							break;
						}

						mps.Vlin = mps.Vo;
						break;
					}
				}

				// Walk length is recorded only for buffers with two or more motions.
				max_deep = Math.Max(max_deep, currentIterationCount);

				Int32 deep_count;
				if (deeps.TryGetValue(currentIterationCount, out deep_count))
				{
					deep_count++;
				}
				else
				{
					deep_count = 1;
				}
				deeps[currentIterationCount] = deep_count;

			}
		}
		#endregion

		#region TIME
		//##CalcTimeXY( eContext, mps, vase )
		private void CalcTimeXY(EstimateTimeContext eContext, FW_MotionParamStruct mps, Boolean vase)
		{
			Single Vlin = mps.Vlin;
			Single l1 = mps.L;
			float sa1 = 0f;
			float sd1 = 0f;
			// sa1 and sd1 are times here: the ramp from Vo up to Vlin, and from Vlin down to Vk,
			// at Aacc. Example: Vo=Vk=10, Vlin=60, A=1000 gives 0.05 s each.
			if (mps.Vlin > mps.Vo) sa1 = (mps.Vlin - mps.Vo) / mps.Aacc;
			if (mps.Vk < mps.Vlin) sd1 = (mps.Vk - mps.Vlin) / -mps.Aacc;

			// Ramp distances from the same values: 1000·0.05²/2 + 10·0.05 = 1.75 for each ramp.
			// With L=10 that leaves 6.5 at cruise, which takes about 0.108 s.
			Single s_a = mps.Aacc * sa1 * sa1 / 2f + mps.Vo * sa1;
			Single s_d = -mps.Aacc * sd1 * sd1 / 2f + mps.Vlin * sd1;
			Single s_s = l1 - (s_a + s_d);
			Single t_s = s_s / Vlin;

			mps.t_acc_xy = sa1;
			mps.t_dec_xy = sd1;
			mps.s_acc_xy = s_a;
			mps.s_dec_xy = s_d;
			mps.s_stab_xy = s_s;
			mps.t_stab_xy = t_s;

			Int32 N_XYZ = mps.N_A;
			Int32 N_XY2 = mps.N_B;
			Int32 N_ZZZ = mps.N_E;
			Int32 N_A;
			Int32 N_B;
			Int32 N_C;
			Int32 N_Q;
			Int32 N_W;
			Int32 N_E;
			// Each motor's steps are split between accel, cruise and decel in proportion to
			// distance. Index 0 is A, 1 is B and 3 is E. Example: 800 A steps, 1.75 of 10 per ramp
			// gives 140/520/140.
			N_A = (int)((float)N_XYZ * s_a / l1);
			N_Q = (int)((float)N_XY2 * s_a / l1);
			N_C = (int)((float)N_ZZZ * s_a / l1);

			N_B = (int)((float)N_XYZ * s_d / l1);
			N_W = (int)((float)N_XY2 * s_d / l1);
			N_E = (int)((float)N_ZZZ * s_d / l1);

			Int32 N_Ls = N_XYZ - N_A - N_B;
			Int32 N_Ls2 = N_XY2 - N_Q - N_W;
			Int32 N_Ls3 = N_ZZZ - N_C - N_E;
			float u_s;
			float u2_s;
			float u1_sa, u2_sa, u1_sd, u2_sd;
			if (N_Ls > 0)
			{
				// u_s is the cruise step interval in microseconds. Example: 6.5e6/60/520 is about
				// 208.3 µs.
				u_s = (s_s * 1000000f / Vlin / N_Ls);
			}
			else
			{
				// Without cruise steps, the interval falls back to one step at SPM_XY steps per
				// unit at Vlin.
				u_s = (1000000f / Vlin / eContext.SPM_XY);
			}

			if (N_Ls2 > 0)
			{
				u2_s = (s_s * 1000000f / Vlin / N_Ls2);
			}
			else
			{
				u2_s = (1000000f / Vlin / eContext.SPM_XY);
			}

			float F_d;

			if (N_A > 0)
			{
				F_d = (float)N_A;
				// Ramp intervals are modeled as u_s + k·u1 for k=1..N, whose sum N·u_s +
				// u1·N(N+1)/2 must equal the ramp time in µs. Example: N=140 gives u1 ≈ 2.11 µs.
				u1_sa = (2f * (sa1 * 1000000f - u_s * F_d) / (F_d * F_d + F_d));
			}
			else
			{
				u1_sa = 0f;
			}

			if (N_Q > 0)
			{
				F_d = (float)N_Q;
				u2_sa = (2f * (sa1 * 1000000f - u2_s * F_d) / (F_d * F_d + F_d));
			}
			else
			{
				u2_sa = 0f;
			}

			if (N_B > 0)
			{
				F_d = (float)N_B;
				u1_sd = (2f * (sd1 * 1000000f - u_s * F_d) / (F_d * F_d + F_d));
			}
			else
			{
				u1_sd = 0f;
			}

			if (N_W > 0)
			{
				F_d = (float)N_W;
				u2_sd = (2f * (sd1 * 1000000f - u2_s * F_d) / (F_d * F_d + F_d));
			}
			else
			{
				u2_sd = 0f;
			}


			// Step counts are stored for A, B and E; only A and B get times here.
			mps.n_acc[0] = N_A;
			mps.n_lin[0] = N_Ls;
			mps.n_sd[0] = N_B;

			mps.n_acc[1] = N_Q;
			mps.n_lin[1] = N_Ls2;
			mps.n_sd[1] = N_W;

			mps.n_acc[3] = N_C;
			mps.n_lin[3] = N_Ls3;
			mps.n_sd[3] = N_E;

			// The ramp sum in milliseconds. The example gives (140·208.3 + 141·140·2.11/2)/1000 ≈
			// 50 ms, matching the 0.05 s ramp.
			mps.t_acc[0] = (((float)N_A * u_s) + (1f + (float)N_A) * (float)N_A * u1_sa / 2f) / 1000f;
			mps.t_lin[0] = N_Ls * u_s / 1000f;
			mps.t_dec[0] = (((float)N_B * u_s) + (1f + N_B) * (float)N_B * u1_sd / 2f) / 1000f;
			mps.t_sum[0] = mps.t_acc[0] + mps.t_lin[0] + mps.t_dec[0];

			mps.t_acc[1] = (((float)N_Q * u2_s) + (1f + (float)N_Q) * (float)N_Q * u2_sa / 2f) / 1000f;
			mps.t_lin[1] = N_Ls2 * u2_s / 1000f;
			mps.t_dec[1] = (((float)N_W * u2_s) + (1f + (float)N_W) * (float)N_W * u2_sd / 2f) / 1000f;
			mps.t_sum[1] = mps.t_acc[1] + mps.t_lin[1] + mps.t_dec[1];


			// Both motors move at once, so the motion takes as long as the slower one.
			mps.t_total = Math.Max(mps.t_sum[0], mps.t_sum[1]);

		}
		//##CalcTimeZ( eContext, mps )
		private void CalcTimeZ(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			float l1, s_s;
			// Bed speeds are written back into the motion, replacing whatever it carried.
			var Vo = mps.Vo = eContext.CFG_BED_SERVICE_V0;
			var Vk = mps.Vk = eContext.CFG_BED_SERVICE_VK;
			var Vlin = mps.Vlin = eContext.CFG_BED_SERVICE_VLIN;
			var Acc = mps.Aacc = eContext.CFG_BED_SERVICE_AACC;

			l1 = mps.block.absDelta.Z;
			// Same triangular peak as MotionCalcVlin, applied to the Z distance, and used only to
			// lower the bed cruise speed.
			var Sqr = (float)Math.Sqrt((2 * l1 * Acc * -Acc + (-Acc) * Vo * Vo - Acc * Vk * Vk) / (-Acc - Acc)) * eContext.CFG_MOTION_LINEAR;
			if (Sqr < Vlin) Vlin = Sqr;

			// Unlike CalcTimeXY, sa1 and sd1 are distances here, v²/2A; ta1 is the accel time.
			var sa1 = (Vlin * Vlin - Vo * Vo) / 2f / Acc;
			var sd1 = (Vk * Vk - Vlin * Vlin) / 2f / (-Acc);
			s_s = l1 - (sa1 + sd1);

			mps.s_acc_xy = sa1;
			mps.s_dec_xy = sd1;
			mps.s_stab_xy = s_s;
			mps.t_stab_xy = s_s / Vlin;

			var ta1 = (Vlin - Vo) / Acc;
			var td1 = (Vk - Vlin) / -Acc;


			// As in CalcTimeXY, with no cruise steps u_s falls back to one step at SPM_Z steps
			// per unit.
			int N_RRR = Math.Abs(mps.N_Z);
			// Z steps use slot 2. The deceleration ramp reuses the acceleration increment, so the
			// profile is symmetric.
			var N_A = (int)(N_RRR * sa1 / l1);
			var N_B = (int)(N_RRR * sd1 / l1);
			var N_Ls = N_RRR - N_A - N_B;
			float u_s;
			if (N_Ls > 0)
			{
				u_s = s_s * 1000000f / Vlin / N_Ls;
			}
			else
			{
				u_s = 1000000f / Vlin / eContext.SPM_Z;
			}

			float u1_za;
			float F_d;
			if (N_A > 0)
			{
				F_d = N_A;
				u1_za = 2f * (ta1 * 1000000f - u_s * F_d) / (F_d * F_d + F_d);
			}
			else
			{
				u1_za = 0f;
			}
			mps.n_acc[2] = N_A;
			mps.n_lin[2] = N_Ls;
			mps.n_sd[2] = N_B;

			mps.t_acc[2] = (N_A * u_s + (1f + (float)N_A) * (float)N_A * u1_za / 2f) / 1000f;
			mps.t_lin[2] = N_Ls * u_s / 1000f;
			mps.t_dec[2] = (N_B * u_s + (1f + (float)N_B) * (float)N_B * u1_za / 2f) / 1000f;
			mps.t_sum[2] = mps.t_acc[2] + mps.t_lin[2] + mps.t_dec[2];


			// A Z motion's duration is its Z motor time alone.
			mps.t_total = mps.t_sum[2];
		}

		//##CalcTimeE( eContext, mps )
		private void CalcTimeE(EstimateTimeContext eContext, FW_MotionParamStruct mps)
		{
			// E motions use a fixed profile: 10 at each end, acceleration 2000, and the block
			// speed at cruise.
			mps.Vo = 10;
			mps.Vk = 10;
			mps.Aacc = 2000f;
			mps.Vlin = mps.block.speed;

			var N_EEE = mps.N_E;

			float l1;
			var Vo = mps.Vo;
			var Vk = mps.Vk;
			var Vlin = mps.Vlin;
			l1 = (float)mps.block.absDelta.E;

			// Distances again. Example: speed 40 gives (1600−100)/4000 = 0.375 per ramp and
			// 30/2000 = 0.015 s of accel.
			var sa1 = (Vlin * Vlin - Vo * Vo) / 2.0f / mps.Aacc;
			var sd1 = (Vk * Vk - Vlin * Vlin) / 2f / (-mps.Aacc);
			mps.s_acc_xy = sa1;
			mps.s_dec_xy = sd1;

			var s_s = l1 - (sa1 + sd1);
			mps.s_stab_xy = s_s;

			var ta1 = (Vlin - Vo) / mps.Aacc;
			var td1 = (Vk - Vlin) / (-mps.Aacc);
			mps.t_acc_xy = ta1;
			mps.t_dec_xy = td1;
			mps.t_stab_xy = s_s / Vlin;

			var N_A = (int)(N_EEE * sa1 / l1);
			var N_B = (int)(N_EEE * sd1 / l1);
			var N_Ls = N_EEE - N_A - N_B;


			float u_E;
			if (N_Ls > 0)
			{
				u_E = s_s * 1000000f / Vlin / N_Ls;
			}
			else
			{
				// With no cruise steps the interval is 0, so only the ramp increment contributes
				// time.
				u_E = 0;
			}

			float u1_ea;
			float F_d;
			if (N_A > 0)
			{
				F_d = N_A;
				u1_ea = 2 * (ta1 * 1000000f - u_E * F_d) / (F_d * F_d + F_d);
			}
			else
			{
				u1_ea = 0;
			}

			// Uses the E slot that CalcTimeXY fills with step counts only, so here it also gets
			// times.
			mps.n_acc[3] = N_A;
			mps.n_lin[3] = N_Ls;
			mps.n_sd[3] = N_B;

			mps.t_acc[3] = ((float)N_A * u_E + (1f + N_A) * N_A * u1_ea / 2) / 1000;
			mps.t_lin[3] = N_Ls * u_E / 1000f;
			mps.t_dec[3] = ((float)N_B * u_E + (1f + N_B) * N_B * u1_ea / 2) / 1000;
			mps.t_sum[3] = mps.t_acc[3] + mps.t_lin[3] + mps.t_dec[3];


			mps.t_total = mps.t_sum[3];

		}
		//##TryProcessNextCommand( eContext )
		private Boolean TryProcessNextCommand(EstimateTimeContext eContext)
		{
			// Keeps exactly BufferLength_Forward motions as lookahead; only the oldest beyond that
			// is timed.
			if (eContext.CachedMotions.Count > BufferLength_Forward)
			{
				ProcessNextCommand(eContext);

				return true;
			}
			return false;
		}

		//##ProcessNextCommand( eContext )
		private void ProcessNextCommand(EstimateTimeContext eContext)
		{

			if (eContext.CachedMotions.Count < 1) { return; }

			FW_MotionParamStruct mps = eContext.CachedMotions.First.Value;
			Single durationSecs;

			// Timing runs only once a motion leaves the buffer, after every backward speed change
			// has been applied. Any move type not listed is accumulated without timing.
			switch (mps.move_type)
			{
				case FW_MoveType.MoveE:
					CalcTimeE(eContext, mps);
					break;
				case FW_MoveType.MoveZ:
					CalcTimeZ(eContext, mps);
					break;
				case FW_MoveType.MoveXY:
				case FW_MoveType.MoveXYE:
					CalcTimeXY(eContext, mps, false);
					break;
				case FW_MoveType.MoveXYZE:
					CalcTimeXY(eContext, mps, true);
					break;
			}

			// Running totals are copied onto the motion, so each record carries the elapsed time
			// up to its end.
			eContext.cumulative_time_ms += mps.time_ms;
			mps.cumulative_time_ms = eContext.cumulative_time_ms;
			eContext.cumulative_t_total += mps.t_total;
			mps.cumulative_t_total = eContext.cumulative_t_total;

			// Durations are grouped by the block's extruder and feature, in seconds converted from
			// time_ms.
			var extruderFeature = eContext.result.durations[mps.block.extruder];
			durationSecs = mps.time_ms / 1000f;
			extruderFeature[(Int32)mps.block.featureType] += durationSecs;

			// Removing the head lets the next call time the following motion.
			eContext.CachedMotions.RemoveFirst();

		}

		public List<TimeEstimateResult> GetResult()
		{
			// One result per context, in the order of contextConfigList.
			var list = new List<TimeEstimateResult>();
			foreach (EstimateTimeContext context in ContextList)
			{
				list.Add(context.result);
			}
			
			return list;
		}
		#endregion
	}
}
