/*
 * Contract for a slicing engine: it reports its generation, creates a setting registry and request
 * builder, runs Slice, can be killed, and raises progress and finished events.
 */
using Slicer.Engine.Request;

namespace Slicer.Engine.Types
{
    public interface ISlicingEngine
    {
        event System.EventHandler<SlicingResult> SlicingFinished;
        event System.EventHandler<int> SlicingProgress;
        EngineGeneration Generation { get; }
        Settings.SettingRegistry CreateRegistry(string rootAppPath);
        RequestBuilder CreateRequestBuilder();
        void Slice(Settings.Parser.SettingContext context, RequestBuilder requestBuilder, string rootAppPath);
        void Kill();
    }
    /// <summary>
    /// EngineManager keys on this value, so each generation holds at most one registered engine.
    /// </summary>
    public enum EngineGeneration
    {
        Generation_5x,
        Generation_4x
    }
}
