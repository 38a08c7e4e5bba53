/*
 * Builds and wires up the main window of the task-building application. The constructor runs in a
 * strict order: it opens the registry root key, resolves the data folders with fallbacks, and
 * creates the settings and filament objects. It then creates the designer controls and the editor,
 * model composer and 3D views, and hooks each one's translate method into languageChanged. After
 * that it restores the task queue from an order file or a folder scan, rebuilds network printer
 * tiles and the printer-type list from the registry, sets up the global account and slicing
 * managers, and starts the timers. The two transformation-request handlers at the end route the
 * same requests to the same forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Lists;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Taskbar;
using Newtonsoft.Json;
using PolygonX.model;
using PolygonX.view;
using PolygonX.view.RenveraAccountManagement.Common;
using PolygonX.view.VelraNixCommon;
using PolygonX.view.Presets;
using PolygonX.view.utils;
using ListView = System.Windows.Forms.ListView;

namespace PolygonX
{
    public partial class Main : Form
    {
        #region Variables
        /// <summary>
        /// G-code visual shown in the job preview; the constructor adds it to jobPreview.models.
        /// </summary>
        public GCodeVisual jobVisual = new GCodeVisual();
        public string basicTitle = "";


        /// <summary>
        /// Declared volatile, so a read on one thread sees the latest write from any other thread
        /// without a lock; it starts as true.
        /// </summary>
        public volatile bool jobPreviewThreadFinished = true;
        public RegMemory.FilesHistory fileHistory = new RegMemory.FilesHistory("fileHistory", 8);
        public string ModelName = String.Empty;
        private string taskName = String.Empty;

        private Point prevMoveLocation = Point.Empty;
        private Point childOffset = Point.Empty;
        private Point shadowOffset = Point.Empty;
        private int tolerance = 16;

        public bool GCodeSaved = true;

        public String OpenFileName = String.Empty;

        public String materialsFileName = String.Empty;
        public int indexObject = 1;

        public String gCode_filename = String.Empty;
        public String stl1_filename = String.Empty;
        public String stl2_filename = String.Empty;

        /// <summary>
        /// Field initializers can only read static members, so renveraPath is static and already
        /// set when this runs. The constructor scans this folder for tasks, or creates it if it is
        /// missing.
        /// </summary>
        public String tasksPath = Path.Combine(renveraPath, "Tasks");

        public String primitivesPath = String.Empty;
        #endregion

        #region Main construct source

        public Main()
        {
            // Subscribed first, so an exception thrown anywhere later in the constructor is still
            // logged as fatal.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            Icon = Properties.Resources.appIcon;
            logger.Trace("TaskBuilder is starting...");
            logger.Trace("Enter Main() constructor");

            // CreateSubKey opens the key under the current user, or creates it if absent; the
            // install path is rewritten on every start.
            polygonRootKey = Registry.CurrentUser.CreateSubKey(RootKeyName);
            polygonRootKey.SetValue("installPath", Application.StartupPath);

            // The static reference must be set before the queue loading below, which calls back
            // through Main.main.
            main = this;
            logger.Trace("Main() constructor line 330");

            // If data/primitives under renveraPath is missing, the path climbs two levels above
            // the executable's folder. For example, an executable in C:\App\bin\Debug gives
            // C:\App\ResourcesRUS\data\primitives. Any exception during that climb restores the
            // first path.
            primitivesPath = Path.Combine(renveraPath, "data", "primitives");
            try
            {
                if (!Directory.Exists(primitivesPath))
                {
                    primitivesPath = Directory.GetParent(Directory.GetParent(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)).ToString()).ToString();
                    primitivesPath = Path.Combine(primitivesPath, "ResourcesRUS", "data", "primitives");
                }
            }
            catch
            {
                primitivesPath = Path.Combine(renveraPath, "data", "primitives");
            }

            try
            {
                // Translations are looked up next to the executable first, then two folders up
                // under ResourcesRUS. A candidate is used only if it exists; otherwise, or on any
                // exception, the folder under renveraPath is used.
                String s = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "data", "translations");
                if (!Directory.Exists(s))
                {
                    s = Directory.GetParent(Directory.GetParent(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)).ToString()).ToString();
                    s = Path.Combine(s, "ResourcesRUS", "data", "translations");
                }
                if(Directory.Exists(s))
                    trans = new Trans(s);
                else
                    trans = new Trans(Path.Combine(renveraPath, "data", "translations"));
                
            }
            catch
            {
                trans = new Trans(Path.Combine(renveraPath, "data", "translations"));
            }

            // Three separate PrinterSettings instances, so changes to one do not reach the others.
            printerSettings = new PrinterSettings();
            stlSettings = new PrinterSettings();
            gcodeSettings = new PrinterSettings();
            logger.Trace("Main() constructor line 337");
            conn = new PrinterConnection();

            threeDSettings = new ThreeDSettings(polygonRootKey);

            logger.Trace("Main() constructor line 343");
            materialsFileName = Path.Combine(renveraPath, "data", "materials");
            // The presets must be imported before the editor is created further down, because the
            // editor receives this storage.
            PresetsStorage = PresetsStorage.ImportStorage(Path.Combine(renveraPath, "data"));

            logger.Trace("Main() constructor line 350");
            pauseList = new List<uint>();
            filament_list = new FilamentList(materialsFileName);
            // The handler is attached before the list is filled, so any OnListChange raised while
            // filling reaches it.
            filament_list.OnListChange += Filament_list_OnListChange;
            filament_list.FillFilamentList();
            // Built-in entries sort before user entries, and within each group by name. For
            // example, user "A" and built-in "Z" give Z, then A, because a user item on the left
            // compares as 1.
            filament_list.Sort((x, y) => x.IsUser == y.IsUser ? String.Compare(x.Name, y.Name) : x.IsUser ? 1 : -1);
            logger.Trace("Main() constructor line 361");
            // Designer controls exist only after this call; the code above touches none of them,
            // and the code below relies on them.
            InitializeComponent();

            panel2.BackgroundImage = Properties.Resources.HeaderPanelLogoRenvera;

            if (!IsMono)
            {
                menu.Renderer = new CustomRenderer();
            }
            else
            {
                menu.Renderer = new CustomSystemRenderer();
                menu.BackgroundImageLayout = ImageLayout.Tile;
                HeaderPanel.BackgroundImageLayout = ImageLayout.Tile;
            }


            // Two random temporary names under renveraPath\Temp. GetRandomFileName already has an
            // extension, so the result looks like "abcd1234.xyz.stl". No file is created here.
            stl1_filename = renveraPath + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar + Path.GetRandomFileName() + ".stl";
            stl2_filename = renveraPath + Path.DirectorySeparatorChar + "Temp" + Path.DirectorySeparatorChar + Path.GetRandomFileName() + ".stl";

            logger.Trace("Main() constructor line 394");
                // languageChanged is a multicast delegate: every translate method added to it runs
                // when the language changes.
                netControl = new NetControl();
                netControl.Dock = DockStyle.Fill;
                netControl.IsPolygonTasks = true;
                netControl.ProfilesEditButtonClick += NetControl_ProfilesEditButtonClick; ;
                languageChanged += netControl.translate;
            editor = new GCodeEditor(polygonRootKey, PresetsStorage);
            editor.ShowTimeCalculationForm += Editor_ShowTimeCalculationForm;
            editor.Dock = DockStyle.Fill;
            // The editor restores its own state from the registry.
            editor.LoadFromReg();
            logger.Trace("Main() constructor line 406");
            languageChanged += editor.translate;

            if (TaskbarManager.IsPlatformSupported)
            {
                TaskbarManager.Instance.ApplicationId = "PolygonX";
            }

            bool bounds = false;
            // When RestoreWindowPos reports true, the window is forced maximized below.
            if (RegMemory.RestoreWindowPos("mainWindow", this))
                bounds = true;
            logger.Trace("Main() constructor line 420");

            if (WindowState == FormWindowState.Maximized)
            {
                Application.DoEvents(); //need it for mono + linux system!!!
            }

            if (bounds)
            {
                // On the primary screen the working area is used as is. On any other screen only
                // its size is kept, at origin 0,0. For example, a 1920x1040 working area becomes
                // Rectangle(0,0,1920,1040).
                var screen = Screen.FromControl(this);
                if (screen.Primary)
                {
                    MaximizedBounds = screen.WorkingArea;
                }
                else
                {
                    MaximizedBounds = new Rectangle(0, 0, screen.WorkingArea.Width, screen.WorkingArea.Height);
                }
                WindowState = FormWindowState.Maximized;
            }

            if (IsMono)
            {
                // The ampersand marks a mnemonic in menu text, so "&File" shows as "File" and
                // loses its shortcut; only top-level items are changed.
                foreach (ToolStripItem item in menu.Items)
                {
                    item.Text = item.Text.Replace("&", null);
                }
            }
            logger.Trace("Main() constructor line 445");
            stlComposer1 = new STLComposer();
            stlComposer1.TransformationRequest += StlComposer1_TransformationRequest;
            stlComposer1.PrepareSlicing += StlComposer1_PrepareSlicing;
            stlComposer1.CancelSlicing += StlComposer1_CancelSlicing;
            stlComposer1.Dock = DockStyle.Fill;

            // Each control is docked to fill its tab and registered for translation, like the
            // editor above.
            tabModel.Controls.Add(stlComposer1);
            languageChanged += stlComposer1.translate;
            logger.Trace("Main() constructor line 454");
            threedview = new ThreeDControl();
            threedview.OpenTransformFormRequest += ThreeDControl_OpenTransformFormRequest;
            threedview.Dock = DockStyle.Fill;
            threedview.onScreenShotReady += Threedview_onScreenShotReady;

            tabPage3DView.Controls.Add(threedview);
            // The provider's decimal separator is forced to a dot, so numbers formatted with it do
            // not follow the user's culture.
            provider.NumberDecimalSeparator = ".";
            logger.Trace("Main() constructor line 464");


            basicTitle = "PolygonX";
            // The preview is built with editing off and shows jobVisual. The editor's
            // content-change event triggers JobPreview, so the preview follows each G-code edit.
            jobPreview = new ThreeDView(false);
            jobPreview.SetEditor(false);

            jobPreview.models.AddLast(jobVisual);
            editor.contentChangedEvent += JobPreview;
            UpdateHistory();


            assign3DView();


            logger.Trace("Main() constructor line 474");
            // Each language item stores its Translation in Tag, and all items share the
            // languageSelected click handler.
            foreach (Translation t in trans.translations.Values)
            {
                ToolStripMenuItem lang = new ToolStripMenuItem(t.language, null, languageSelected);
                lang.Tag = t;
                lang.ForeColor = SystemColors.ControlText;
         
                languageToolStripMenuItem.DropDownItems.Add(lang);

            }

            // Added last and then called once, so the form's own texts are set now and also on
            // every later language change.
            languageChanged += translate;
            translate();
            logger.Trace("Main() constructor line 496");
            EduMenuItem.Visible = false;
            // The undo history is seeded with a snapshot over the composer and the 3D view, so
            // both must already exist.
            history = new GenericUndoRedo.UndoRedoHistory<STLTreeListView>(new STLTreeListView(stlComposer1, threedview));

            history.HistoryChanged += History_HistoryChanged;

            logger.Trace("Main() constructor line 506");
            // Updates are suspended while the queue is filled in bulk and resumed after the
            // initial selection is set.
            netControl.ncPolygonTasks.treeNetTaskQueue.SuspendUpdate();
                if (Directory.Exists(tasksPath))
                {
                    List<string> files = null;

                    if (files == null)
                    {
                        // True means fall back to scanning the folder. It is cleared only when an
                        // order file has at least one line and CreateQueueList finishes without
                        // throwing. If QueueOrder_v2.plqo exists but is empty or fails,
                        // QueueOrder.plqo is not tried, because of the else-if.
                        Boolean railBackMethod = true;

                        if (File.Exists(Path.Combine(tasksPath, "QueueOrder_v2.plqo")))
                        {
                            logger.Trace("QueueOrder_v2: " + Path.Combine(tasksPath, "QueueOrder_v2.plqo"));
                            // Counting reads the file once just to test for emptiness. ReadLines
                            // below reads it again lazily, so read errors during CreateQueueList
                            // land in the empty catch.
                            int count = File.ReadLines(Path.Combine(tasksPath, "QueueOrder_v2.plqo")).Count();
                            logger.Trace(String.Format("QueueOrder_v2 count: {0}", count));

                            if (count > 0)
                            {
                                try
                                {
                                    // read the file names in the order they were saved into the new queue
                                    var fileContent = File.ReadLines(Path.Combine(tasksPath, "QueueOrder_v2.plqo"));
                                    CreateQueueList(fileContent);
                                    railBackMethod = false;
                                }
                                catch
                                {
                                }
                            }
                        }
                        else if (File.Exists(Path.Combine(tasksPath, "QueueOrder.plqo")))
                        {
                            int count = File.ReadLines(Path.Combine(tasksPath, "QueueOrder.plqo")).Count();
                            if (count > 0)
                            {
                                try
                                {
                                    // read the file names in the order they were saved into the new queue
                                    var fileContent = File.ReadLines(Path.Combine(tasksPath, "QueueOrder.plqo"));
                                    CreateQueueList(fileContent);
                                    railBackMethod = false;
                                }
                                catch
                                {
                                }
                            }
                        }
                        if (railBackMethod)
                        {
                            DirectoryInfo dir = new DirectoryInfo(tasksPath);

                            // The fallback lists task files from the folder, newest creation time
                            // first, and skips zero-length files. Each file is added under the
                            // root node with its name minus the extension.
                            var files_info = Utils.GetTaskFiles(dir, ".plqo").OrderByDescending(p => p.CreationTime);

                            foreach (FileInfo item in files_info)
                            {
                                if (item.Length == 0)
                                {
                                    continue;
                                }

                                Main.main.AddFileNameToTreeListView(netControl.ncPolygonTasks.treeNetTaskQueue.RootNode, item.FullName, Path.GetFileNameWithoutExtension(item.FullName), 1);
                            }
                        }
                    }
                    else
                    {
                        CreateQueueList(files);
                    }
                }
                else
                {
                    Directory.CreateDirectory(tasksPath);
                }

                // Any selection made while loading is cleared, then the first node is selected if
                // the queue is not empty.
                netControl.ncPolygonTasks.treeNetTaskQueue.SelectedNodes.Clear();
                if (netControl.ncPolygonTasks.treeNetTaskQueue.Nodes.Count > 0)
                    netControl.ncPolygonTasks.treeNetTaskQueue.Nodes[0].Selected = true;
            netControl.ncPolygonTasks.treeNetTaskQueue.ResumeUpdate();
            logger.Trace("Main() constructor line 559");

            DelayedDeleteTaskList = new List<FileWriteAsyncClass>();
            NetPrintersList = new Dictionary<string, Printer>();

            // Each subkey name is a printer MAC. LoadParams returns that printer's sort index.
            NetPrintersListKey = polygonRootKey.CreateSubKey("NetPrintersList");

            int SortIndex;
            netLayoutPanel.SuspendLayout();
            SortedDictionary<int, String> SortingList = new SortedDictionary<int, string>();

            foreach(String pMac in NetPrintersListKey.GetSubKeyNames())
            {
                Printer p = new Printer(NetPrintersListKey);
                SortIndex = p.LoadParams(pMac);
                // A negative index, or one already taken, keeps the printer out of SortingList, so
                // it gets no tile. Enabled printers still go into NetPrintersList, keyed by their
                // loaded MAC.
                if(SortIndex>=0 && !SortingList.ContainsKey(SortIndex))
                {
                    SortingList.Add(SortIndex, pMac);
                }

                if(!NetPrintersList.ContainsKey(p.MAC) && p.Enabled)
                    NetPrintersList.Add(p.MAC, p);
            }

            // SortedDictionary yields ascending indices, so tiles appear in sort order. For
            // example, subkeys with indices 2, 0 and 2 give two tiles, index 0 then the first
            // index 2. A tile needs the subkey name to match an enabled printer's MAC.
            foreach (KeyValuePair<int, String> mac_for_add in SortingList)
            {
                Printer P;
                if (!NetPrintersList.TryGetValue(mac_for_add.Value, out P) || !P.Enabled)
                    continue;
                AddPrinterTile(P);
            }
            SortingList.Clear();

            netLayoutPanel.ResumeLayout();
            logger.Trace("Main() constructor line 612");
            // The red attention bitmap is turned into an icon through its native icon handle.
            CriticalErrorIcon = Icon.FromHandle(Properties.Resources._26_attention_red.GetHicon());

            languageChanged += activationLabel.translate;

            // The activation label starts hidden, in the waiting state.
            activationLabel.ActivationInfoState = ActivationInfoType.aitWaitingPingPong;
            activationLabel.Visible = false;

            var types = new List<PrinterItem>();

            int selectedItem = -1;
            // The printer list is stored as JSON in the registry; without it, the ten default
            // types below are used.
            var asJson = (String)polygonRootKey.GetValue("PrintersList");
            if (asJson != null)
            {
                types = JsonConvert.DeserializeObject<List<PrinterItem>>(asJson);

                // delete unknown types
                for (var i = types.Count - 1; i >= 0; i--)
                {
                    var type = types[i];
                    if (!Enum.IsDefined(typeof(PrinterType), type.Type))
                        types.Remove(type);
                }
                // set selected item

                var lastUsingPrinter = (PrinterType)polygonRootKey.GetValue("LastUsingPrinter", PrinterType.None);
                // SingleOrDefault expects at most one item of the last-used type; with none,
                // selectedItem stays -1, and with more than one it throws
                // InvalidOperationException.
                var printerItem = types.SingleOrDefault(x => x.Type == lastUsingPrinter);
                if (printerItem != null)
                    selectedItem = types.IndexOf(printerItem);
            }
            else
            {
                types.Add(new PrinterItem { Type = PrinterType.DesignerClassic });
                types.Add(new PrinterItem { Type = PrinterType.DesignerX });
                types.Add(new PrinterItem { Type = PrinterType.DesignerXPro });
                types.Add(new PrinterItem { Type = PrinterType.DesignerXL });
                types.Add(new PrinterItem { Type = PrinterType.DesignerXLPro });
                types.Add(new PrinterItem { Type = PrinterType.DesignerX2 });
                types.Add(new PrinterItem { Type = PrinterType.DesignerXPro2 });
                types.Add(new PrinterItem { Type = PrinterType.DesignerXL2 });
                types.Add(new PrinterItem { Type = PrinterType.DesignerXLPro2 });
                types.Add(new PrinterItem { Type = PrinterType.Optimum });
            }

            printerTypeCombo.Items.AddRange(types.ToArray());
            if (printerTypeCombo.Items.Count > 0)
            {
                // With no match, the first type is selected. An empty list clears the combo text
                // and leaves no selected printer.
                printerTypeCombo.SelectedIndex = selectedItem < 0 ? 0 : selectedItem;
            }
            else
            {
                printerTypeCombo.Text = string.Empty;
                selectedPrinter = null;
            }

            logger.Trace("Main() constructor line 655");
            // A missing SystemID gets a new GUID on each call, and this code does not store it. A
            // missing AccountID becomes Guid.Empty; a malformed stored GUID makes the constructor
            // throw.
            var systemId = new Guid(Convert.ToString(polygonRootKey.GetValue("SystemID", Guid.NewGuid().ToString())));
            var accountId = new Guid(Convert.ToString(polygonRootKey.GetValue("AccountID", Guid.Empty.ToString())));
            var userName = Convert.ToString(polygonRootKey.GetValue("UserName", String.Empty));
            var token = Convert.ToString(polygonRootKey.GetValue("Token", String.Empty));
            var version = Convert.ToString(polygonRootKey.GetValue("VersionPX", String.Empty));

            var expirationDate = DateTime.MinValue;
            // The expiry time must match the pattern exactly; with a null provider, the "/" and
            // ":" in it follow the current culture's separators. If parsing fails, TryParseExact
            // sets expirationDate to DateTime.MinValue.
            DateTime.TryParseExact((String)polygonRootKey.GetValue("TokenExpirationUTC", ""), "dd/MM/yyyy H:mm:ss",
                null, DateTimeStyles.None, out expirationDate);
            var accountManager = new AccountManager(Convert.ToBoolean(polygonRootKey.GetValue("currentState", false)),
                systemId, version, new AccountContext(accountId, userName, token, expirationDate));

            // The account manager is made global before its options are filled; each option falls
            // back to the default shown when its registry value is missing.
            GlobalAccountManager.SetInstance(accountManager);
            accountManager.LeftButtonCamera = Convert.ToBoolean(polygonRootKey.GetValue("LeftButtonCamera", true));
            accountManager.ShowInfoMessages = Convert.ToBoolean(polygonRootKey.GetValue("InfoMessages", true));
            accountManager.UseAutopositionAfterRotate = Convert.ToBoolean(polygonRootKey.GetValue("APosAfterRotate", true));
            accountManager.CheckOutOfTable = Convert.ToBoolean(polygonRootKey.GetValue("CheckOutOfTable", true));
            accountManager.PathColorsByMotionType = Convert.ToBoolean(polygonRootKey.GetValue("PathColorsByMotionType", false));
            accountManager.AllowAdviceService = Convert.ToBoolean(polygonRootKey.GetValue("AllowAdviceService", true));
            accountManager.AllowModelsOpacity = Convert.ToBoolean(polygonRootKey.GetValue("AllowModelsOpacity", true));
            accountManager.AllowShadersUse = Convert.ToBoolean(polygonRootKey.GetValue("AllowShadersUse", false));
            accountManager.SpeedOptimization = Convert.ToBoolean(polygonRootKey.GetValue("SpeedOptimization", false));
            accountManager.PingPongResult += AccountManager_PingPongResult;

            var stlSliceClass = new STLSliceClass();
            stlSliceClass.ReadyForAdviceOrPolling += StlSliceClass_ReadyForAdviceOrPolling;
            // The slicing class becomes the global slicing manager that StlComposer1_CancelSlicing
            // stops.
            GlobalSlicingManager.SetInstance(stlSliceClass);

            logger.Trace("Main() constructor line 695");
            // Each legend checkbox takes its colour from the shared motion palette and starts
            // checked. Outer loops also show the seam colour in the middle.
            extLoopsColor.MidSectionColor = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.Seam];
            extLoopsColor.MidSectionShow = true;
            extLoopsColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.ExtLoops];
            extLoopsColor.Checked = true;
            intLoopsColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.IntLoops];
            intLoopsColor.Checked = true;
            infillColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.Infill];
            infillColor.Checked = true;
            topBottomColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.TopBottomLayers];
            topBottomColor.Checked = true;
            supportColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.Support];
            supportColor.Checked = true;
            supportISPColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.SupportISP];
            supportISPColor.Checked = true;
            supportSISPColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.SupportSISP];
            supportSISPColor.Checked = true;
            adhesionColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.Adhesion];
            adhesionColor.Checked = true;
            bridgesColor.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.Bridges];
            bridgesColor.Checked = true;

            // Nozzle colours are read by index, 0 for the first nozzle and 1 for the second.
            firstNozzleColor.Color = MotionColors.GetInstance().ColorsByNozzle[0];
            firstNozzleColor.Checked = true;

            secondNozzleColor.Color = MotionColors.GetInstance().ColorsByNozzle[1];
            secondNozzleColor.Checked = true;

            seamColorCheckBox.Color = MotionColors.GetInstance().ColorsByMotion[VelraNixMotionTypes.SeamPoint];
            seamColorCheckBox.Checked = true;

            logger.Trace("Main() constructor line 723");
            // The timers are started as the constructor's last step.
            UDPServerTimer.Start();
            StateTimer.Start();
            logger.Trace("Leave Main() constructor");
        }

        private void Editor_ShowTimeCalculationForm(object sender, TaskParamsClass e)
        {
            ShowTimeEstimateForm(e);
        }

        private void StlComposer1_PrepareSlicing(object sender, EventArgs e)
        {
            ShowSliceConfigForm();
        }

        private void StlComposer1_CancelSlicing(object sender, EventArgs e)
        {
            GlobalSlicingManager.Instance.StopSlicing();
        }

        /// <summary>
        /// Non-Exception objects are ignored. Otherwise the error is logged as fatal and NLog is
        /// flushed, so the entry is written before the process ends.
        /// </summary>
        private static void CurrentDomainOnUnhandledException(object sender,
            UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            var exception = unhandledExceptionEventArgs.ExceptionObject as Exception;
            if (exception == null)
                return;

            logger.Fatal(exception, "Unhandled exception");
            NLog.LogManager.Flush();
        }

        #endregion

        /// <summary>
        /// Each request type opens its matching form, or toggles flat-rotate mode; any other value
        /// does nothing. The 3D view's handler below uses the same mapping.
        /// </summary>
        private void StlComposer1_TransformationRequest(object sender, TransformationRequestType e)
        {
            switch (e)
            {
                case TransformationRequestType.Scale:
                    ShowScaleForm();
                    break;
                case TransformationRequestType.Rotation:
                    ShowRotateForm();
                    break;
                case TransformationRequestType.Copy:
                    ShowCopyForm();
                    break;
                case TransformationRequestType.Mirror:
                    ShowMirrorForm();
                    break;
                case TransformationRequestType.ZOffset:
                    ShowZOffsetForm();
                    break;
                case TransformationRequestType.FlatRotate:
                    EnableDisableModeFlatRotate();
                    break;
            }
        }

        /// <summary>
        /// Same routing as the composer's handler, so a request from the 3D view opens the same
        /// forms.
        /// </summary>
        private void ThreeDControl_OpenTransformFormRequest(object sender, TransformationRequestType e)
        {
            switch (e)
            {
                case TransformationRequestType.Scale:
                    ShowScaleForm();
                    break;
                case TransformationRequestType.Rotation:
                    ShowRotateForm();
                    break;
                case TransformationRequestType.Copy:
                    ShowCopyForm();
                    break;
                case TransformationRequestType.Mirror:
                    ShowMirrorForm();
                    break;
                case TransformationRequestType.ZOffset:
                    ShowZOffsetForm();
                    break;
                case TransformationRequestType.FlatRotate:
                    EnableDisableModeFlatRotate();
                    break;
            }
        }
    }
}
