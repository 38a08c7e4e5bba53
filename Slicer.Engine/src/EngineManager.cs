/*
 * Keeps one slicing engine per engine generation in a static registry. Register stores an engine
 * under its Generation and replaces any earlier one. Get looks an engine up by generation.
 */
using System;
using System.Collections.Generic;
using Slicer.Engine;
using Slicer.Engine.Types;

namespace Slicer.Engine
{
    public static class EngineManager
    {
        static object _lock = new object();

        static Dictionary<EngineGeneration, ISlicingEngine> _Engines
               = new Dictionary<EngineGeneration, ISlicingEngine>();

        public static void Register(ISlicingEngine engine)
        {
            if (engine == null)
                throw new ArgumentNullException("engine");
            lock (_lock)
                _Engines[engine.Generation] = engine;
        }

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException when no engine was registered for
        /// gen.
        /// </summary>
        public static ISlicingEngine Get(EngineGeneration gen)
            => _Engines[gen];
    }
}
