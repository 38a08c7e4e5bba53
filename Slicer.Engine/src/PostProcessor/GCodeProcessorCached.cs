using Slicer.Engine.PostProcessor.Scripts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicer.Engine.PostProcessor
{
    /// <summary>
    /// Streams G-code through a bounded linked-list window so injection scripts can look ahead and
    /// edit neighbouring lines before they are emitted.
    /// </summary>
    public class GCodeProcessorCached
    {
        /// <summary>
        /// Const_Max_Backward is not read anywhere in this class.
        /// </summary>
        private const int Const_Max_Forward = 100;
        private const int Const_Max_Backward = 100;

        private const int Const_Max_FetchBuffer = 50;

        private LinkedList<GCodeLineCommand> Commands = new LinkedList<GCodeLineCommand>();
        private LinkedListNode<GCodeLineCommand> Current;

        /// <summary>
        /// Window size; once 251 lines are buffered, 50 are released at a time.
        /// </summary>
        private const int Const_Max_Commands = 251;

        private List<ISctiptInjection> Injections;

        public GCodeProcessorCached(List<ISctiptInjection> injections)
        {
            Injections = injections ?? throw new ArgumentNullException(nameof(injections));
        }

        //Returns the processed output string from processing the newest line.
        //This will always return an array of processed and checked commands,.
        //but it may not always be full.
        //This is because the last line needs to look forward for some commands.
        //Because it has to have a fixed output size it is possible the output will be empty.
        //This means that it is still processing and will have some output when it gets another line.
        //In order to prevent memory run away caused by comments this may return a small array with fewer than Max elements.
        public string[] ProcessLine(string line)
        {
            var retResults = new List<string>();

            var added = false;

            // Loops until the line fits; while the buffer is full, processing and fetching free
            // room, so one call may return 0 or 50 lines, occasionally more.
            while (!added)
            {
                if (TryAppendLine(line))
                {
                    added = true;
                }

                if (TryProcessNextCommand())
                {
                    var result = TryGetResultCommands();

                    if (result != null)
                    {
                        retResults.AddRange(result);
                    }
                }
            }

            return retResults.ToArray();
        }

        //Call this when finished the process to retrieve remaining elements from the buffer.
        //This will then clear all elements and is ready for the next run.
        public string[] FinishBuffer()
        {
            // Processes whatever is left, then drains the buffer, leaving the processor empty for
            // the next run.
            while (Current != null)
                Current = ProcessCommand(Current);

            return GetResultCommands(Commands.Count);
        }

        //Appends a line at the end of the LinkedList.
        //Returns True if able to append
        private bool TryAppendLine(string line)
        {
            if (Commands.Count >= Const_Max_Commands)
                return false;

            var cmd = GCodeLineCommand.Parse(line);

            var node = Commands.AddLast(cmd);

            if (Current == null)
                Current = node;

            return true;
        }

        //Processes the next command that is ready to be processed.
        //Returns True if able to Process a command.
        private bool TryProcessNextCommand()
        {
            // No processing starts until 100 lines are buffered, giving scripts up to that much
            // lookahead.
            if (Commands.Count < Const_Max_Forward)
                return false;

            if (Current == null)
                Current = Commands.First;

            if (Current != null)
            {
                Current = ProcessCommand(Current);
                return true;
            }

            return false;
        }

        private LinkedListNode<GCodeLineCommand> ProcessCommand(LinkedListNode<GCodeLineCommand> cmd)
        {
            if (cmd == null)
                return null;

            // Next is captured first because a script may remove the node from the list.
            var next = cmd.Next;

            foreach (var sct in Injections)
                sct.Process(cmd);

            // If the node was removed, List becomes null and the captured next is used; otherwise
            // re-read Next to pick up lines inserted after it.
            return cmd.List != null ? cmd.Next : next;
        }

        //Returns the first commands out of the buffer if the buffer exceeds maxSize
        private string[] TryGetResultCommands()
        {
            if (Commands.Count < Const_Max_Commands)
                return null;

            return GetResultCommands(Const_Max_FetchBuffer);
        }

        //Returns the specified amount of commands from the buffer.
        private string[] GetResultCommands(int fetchCount)
        {
            if (fetchCount < 1)
                return new string[0];

            var result = new string[fetchCount];

            // Slots stay null if the list runs out first; a null slot means fewer lines than
            // requested were left.
            for (int i = 0; i < fetchCount; i++)
            {
                var node = Commands.First;

                if (node != null)
                    result[i] = node.Value.Line;

                Commands.RemoveFirst();
            }

            return result;
        }
    }
}
