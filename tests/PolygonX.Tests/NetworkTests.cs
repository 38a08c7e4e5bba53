using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PolygonX.view.utils;
using Xunit;

namespace PolygonX.Tests
{
    /// <summary>
    /// The program's printer protocol (Printer, UdpListener) against the printer stand-in.
    /// </summary>
    [Collection("PrinterStandIn")]
    public class NetworkTests : IDisposable
    {
        /// <summary>
        /// The names set which printer answers where: Alpha is printer 1 at PrinterIP(1) and Beta
        /// is printer 2 at PrinterIP(2), as the first test asserts.
        /// </summary>
        private readonly NetworkStandIn standIn = new NetworkStandIn("Alpha", "Beta");

        public void Dispose() => standIn.Dispose();

        private List<Printer> Discover()
        {
            var found = new List<Printer>();
            var done = new TaskCompletionSource<bool>();
            // Port 0 lets the system pick a free local port for the listener.
            var listener = new UdpListener(new IPEndPoint(Utils.PrinterNet, 0), standIn.Key);
            // The lock stops two PrinterFound raises from adding to the list at the same time and
            // corrupting it.
            listener.PrinterFound += (s, p) => { lock (found) found.Add(p); };
            listener.Completed += (s, e) => done.SetResult(true);
            // If listening cannot start, the test fails here instead of waiting for a Completed
            // event.
            Assert.True(listener.StartListen(300));
            done.Task.Await();
            // A printer can be reported more than once. Grouping by MAC keeps the last report of
            // each printer. Ordering by the IP text then puts Alpha (net + "2") before Beta (net +
            // "3"). This sort is by string, so it works only while the last parts have the same
            // number of digits.
            return found.GroupBy(p => p.MAC).Select(g => g.Last()).OrderBy(p => p.IP.ToString()).ToList();
        }

        /// <summary>
        /// Single throws if Alpha is missing, or if it shows up under two MACs.
        /// </summary>
        private Printer Alpha() => Discover().Single(p => p.Name == "Alpha");

        [Fact]
        public void DiscoveryFindsEachStandInPrinterAtItsAddress()
        {
            List<Printer> printers = Discover();

            Assert.Equal(new[] { "Alpha", "Beta" }, printers.Select(p => p.Name));
            Assert.Equal(new[] { standIn.PrinterIP(1), standIn.PrinterIP(2) }, printers.Select(p => p.IP.ToString()));
            Assert.Equal("02:00:00:00:00:01", printers[0].MAC);
            Assert.Equal(PrinterType.DesignerX2, printers[0].Type);
            Assert.Equal("5.9.58", printers[0].FirmwareVersion);
            Assert.True(printers[0].IsUTFNamesType);
        }

        [Fact]
        public async Task StatusReadsBack()
        {
            PrinterState state = await Alpha().GetPrinterState();

            Assert.Equal(ExchangeState.AnswerRevision_1, state.ExchangeState);
            Assert.Equal(NetPrinterStatus.npsWaitNewTask, state.Status);
            Assert.True(state.Ready);
        }

        [Fact]
        public async Task RenameAndLocateReachThePrinter()
        {
            Printer alpha = Alpha();

            // A non-ASCII name. The discovery below must return it unchanged.
            Assert.True(await alpha.ChangeName("Ёлка"));
            Assert.True(await alpha.Locate(true));

            Assert.True(alpha.Locating);
            Assert.Contains("Ёлка", Discover().Select(p => p.Name));
            Assert.True(SpinWait.SpinUntil(() => standIn.Output.Contains(standIn.PrinterIP(1) + ": locate on"), 5000));
        }

        [Fact]
        public async Task PrintListTaskStartsPausesResumesAndStops()
        {
            Printer alpha = Alpha();
            Guid list = Guid.NewGuid(), task = Guid.NewGuid();

            var inserted = await alpha.PrintListInsertTaskEx(new PrintListInsertTaskItemEx { ListGuid = list, Guid = task, TaskName = "cube", QtyToPrint = 2 });
            var renamed = await alpha.PrintItemRename(new PrintListItem { Guid = list }, "Night");
            var activated = await alpha.SetActivePrintList(list);
            var lists = await alpha.GetListOfPrintLists();
            var tasks = await alpha.GetActivePrintListTasks();
            Assert.Equal(IPCResult.IPC_RES_OK, inserted.Item2);
            Assert.Equal(IPCResult.IPC_RES_OK, renamed.Item2);
            Assert.Equal(IPCResult.IPC_RES_OK, activated.Item2);
            // The list of print lists holds the base list and the list that was just renamed to
            // "Night".
            Assert.Equal(new[] { Utils.BaseListName, "Night" }, lists.Item2.ItemsList.Cast<PrintListItem>().Select(l => l.PrintListName));
            PrintListTaskItem item = Assert.IsType<PrintListTaskItem>(Assert.Single(tasks.Item2.ItemsList));
            Assert.Equal(("cube", task, (ushort)2), (item.TaskName, item.Guid, item.QtyToPrint));

            Assert.Equal(IPCResult.IPC_RES_OK, (await alpha.PrintListStartTask(task)).Item2);
            PrinterState printing = await alpha.GetPrinterState();
            Assert.True(await alpha.Pause(false));
            PrinterState paused = await alpha.GetPrinterState();
            Assert.True(await alpha.Pause(true));
            PrinterState resumed = await alpha.GetPrinterState();
            Assert.True(await alpha.Stop());
            PrinterState stopped = await alpha.GetPrinterState();

            Assert.Equal(NetPrinterStatus.npsMainPrint, printing.Status);
            // The task name comes back followed by a NUL character, so only its start is compared.
            Assert.StartsWith("cube\0", printing.TaskName);
            Assert.Equal(NetPrinterStatus.npsPrintPaused, paused.Status);
            Assert.Equal(NetPrinterStatus.npsMainPrint, resumed.Status);
            Assert.Equal(NetPrinterStatus.npsWaitNewTask, stopped.Status);
        }

        [Fact]
        public void SilentPrinterGivesNoAnswerAndItsTileTheConnectionError()
        {
            var silent = new Printer(standIn.Key) { IP = IPAddress.Parse(standIn.PrinterIP(9)), Name = "Silent" };
            var tile = new PrinterNetControl(silent, PNCMode.pncmFull);
            // TestLoop makes this thread the synchronization context, so UpdateState's
            // continuations run here while RunUntil pumps them. Leaving the using block restores
            // the previous context.
            using (var loop = new TestLoop())
            {
                Task update = tile.UpdateState();
                Assert.True(loop.RunUntil(() => update.IsCompleted));
            }
            Assert.Equal(ExchangeState.NoAnswer, tile.State.ExchangeState);
            Assert.True(tile.Status.HasFlag(NetPrinterStatus.npsConnectionError));
        }
    }
}
