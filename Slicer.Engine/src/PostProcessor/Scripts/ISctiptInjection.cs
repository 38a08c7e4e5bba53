/*
 * Lets a script process one G-code command, passed as its linked-list node.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Slicer.Engine.PostProcessor.Scripts
{
    public interface ISctiptInjection
    {
        void Process(LinkedListNode<GCodeLineCommand> cmd);
    }
}
