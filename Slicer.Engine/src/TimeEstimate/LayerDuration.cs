/*
 * Adds durations per path feature into a list indexed by the feature's integer value, padding with
 * zeros so any index can be written.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.TimeEstimate
{
    public class LayerDuration : List<double>
    {
        /// <summary>
        /// The argument sets only the capacity, not Count, so a new instance is empty and SetAdd
        /// grows it.
        /// </summary>
        public LayerDuration() : base(PathConfigFeature_Items)
        {

        }

        public const int PathConfigFeature_Items = 50;

        public void SetAdd(Types.PathConfigFeature feature, double value)
        {
            int index = (int)feature;
            // Example: with Count 2 and feature 5, Range(2, 4) appends four zeros, Count becomes
            // 6, then index 5 is increased.
            if (Count <= index)
            {
                if(Count == index)
                {
                    Add(0);
                }
                else
                {
                    // add intermediate zeros
                    AddRange(Enumerable.Range(Count, index - Count + 1)
                             .Select(i => (double)0).ToList());
                }
            }
            
            this[index] += value;
        }
    }
}
