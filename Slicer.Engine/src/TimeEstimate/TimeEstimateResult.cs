/*
 * Holds print-time estimates per extruder: a map from extruder index to a list of 30 duration
 * slots, plus retract, z-hop and tool-change counts in lists indexed the same way. ReInit must run
 * before Reset or Add, since both index every list up to extruder_count.
 */
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.TimeEstimate {
	public class TimeEstimateResult {
				public Dictionary<int, List<double>> durations;
				public double extra_time;

				public int extruder_count;
				public List<uint> retract_count;
				public List<uint> zhopp_count;
				public List<uint> tool_change_count;

				public TimeEstimateResult() {
						this.durations = new Dictionary<int, List<double>>();

						this.extruder_count = 0;
						this.extra_time = 0;
						
						this.retract_count   = new List<uint>();
						this.zhopp_count     = new List<uint>();
						this.tool_change_count = new List<uint>();
				}

				/// <summary>
				/// Clears the counters and adds one zeroed entry per extruder, each durations list
				/// holding 30 zeros; durations keys at or above the new count from an earlier,
				/// larger call stay in the map.
				/// </summary>
				public void ReInit(int extruder_count) {
						this.extruder_count = extruder_count;

						this.retract_count.Clear();
						this.zhopp_count.Clear();
						this.tool_change_count.Clear();
						
						for (int ei = 0; ei < extruder_count; ++ei) {
								this.retract_count.Add(0);
								this.zhopp_count.Add(0);
								this.tool_change_count.Add(0);

								this.durations[ei] = Enumerable.Range(0, 30).Select(i => 0.0).ToList();
						}
				}

				/// <summary>
				/// Zeroes extra_time, the retract and z-hop counts and every duration slot in
				/// place, keeping the list sizes set by ReInit.
				/// </summary>
				void Reset() {
						this.extra_time = 0.0;

						for (int ei = 0; ei < this.extruder_count; ++ei) {
								this.retract_count[ei] = 0;
								this.zhopp_count[ei] = 0;

								for (int ti = 0; ti < this.durations[ei].Count; ++ti) {
										this.durations[ei][ti] = 0.0;
								}
						}
				}

				/// <summary>
				/// Adds other's extra_time, retract and z-hop counts and first 30 duration slots
				/// into this one; other needs at least extruder_count entries in each list, as
				/// ReInit gives.
				/// </summary>
				void Add(TimeEstimateResult other) {
						this.extra_time += other.extra_time;

						for (int ei = 0; ei < extruder_count; ++ei) {

								this.retract_count[ei] += other.retract_count [ei];
								this.zhopp_count  [ei] += other.zhopp_count   [ei];

								for (int ti = 0; ti < 30; ++ti) {
										this.durations[ei][ti] += other.durations[ei][ti];
								}
						}
				}
		}
}
