/*
 * Drives the program's own classes from outside: private fields of the window and its user
 * controls are read by name through reflection, Main is called through the assembly's entry point
 * with the console captured, and modal dialogs are answered by a WinForms timer that looks for the
 * next visible form. xUnit builds a new instance for each test, so every test gets its own
 * temporary folder as the current directory. Dispose then restores the directory, clears the
 * startup path and deletes the folder. The tests share process-wide state (current directory,
 * utilGlobal.StartupFibexFilePath, Console.Out), so they depend on xUnit running the methods of
 * one class one after another.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SolvaNix;
using Xunit;

namespace WeltaVia.Tests
{
    // The window, the loader and the command-line export, tested through the program's own classes (the window tests need a display: xvfb-run).
    public class WeltaViaTests : IDisposable
    {
        /// <summary>
        /// The sample sits beside the test assembly. Every test that loads it asserts its content:
        /// cluster Body_FR, channels Body_A and Body_B, four signals, five PDUs, three frames and
        /// three ECUs.
        /// </summary>
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-3.1.xml");
        /// <summary>
        /// A new GUID per test instance, in "N" format (32 hex digits without hyphens), so that
        /// parallel runs of other test classes or leftovers of a crashed run cannot collide with
        /// this folder.
        /// </summary>
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "weltavia-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the directory from
        /// before the constructor changes it.
        /// </summary>
        private readonly string startDir = Environment.CurrentDirectory;

        /// <summary>
        /// Making workDir current sends relative outputs of the program there, such as the
        /// FlexrayConfig_*.json that the export menu writes. Dispose can then delete them with the
        /// folder.
        /// </summary>
        public WeltaViaTests()
        {
            Directory.CreateDirectory(workDir);
            Environment.CurrentDirectory = workDir;
        }

        /// <summary>
        /// The working directory is restored before the delete, because on Windows a folder that is
        /// a process's current directory cannot be removed. The startup path is a static that would
        /// otherwise carry one test's file into the next window.
        /// </summary>
        public void Dispose()
        {
            Environment.CurrentDirectory = startDir;
            utilGlobal.StartupFibexFilePath = "";
            Directory.Delete(workDir, true);
        }

        /// <summary>
        /// GetField with NonPublic | Instance finds only fields declared by the object's own class,
        /// not private fields of its base classes. A wrong name makes GetField return null, and the
        /// call then fails with a NullReferenceException rather than returning a default.
        /// </summary>
        private static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// The args array is wrapped in an object[] so that Invoke passes it as Main's single
        /// string[] parameter instead of spreading it as the parameter list. The finally restores
        /// the real console even when Main throws; Invoke wraps that exception in a
        /// TargetInvocationException.
        /// </summary>
        private static string RunMain(params string[] args)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try { typeof(uFibex).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        /// <summary>
        /// The static is set before the form is constructed, so it is already in place whenever the
        /// form reads it while being made or shown. DoEvents runs the queued window messages, so
        /// the first display has finished before the caller asserts.
        /// </summary>
        private static frmWeltaVia OpenWindow(string fibexFile)
        {
            utilGlobal.StartupFibexFilePath = fibexFile;
            frmWeltaVia form = new frmWeltaVia();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Single throws if the group box holds zero controls or more than one. Every call
        /// therefore also checks that switching views replaces the previous control rather than
        /// adding to it.
        /// </summary>
        private static Control Shown(frmWeltaVia form)
        {
            return Get<GroupBox>(form, "groupBox1").Controls.Cast<Control>().Single();
        }

        /// <summary>
        /// Matches by prefix and takes the first match in tree order. For example, "Fibex_Signal"
        /// matches both "Fibex_Signal4 items" and "Fibex_SignalGroup:1 items", and returns the
        /// signals node only because it comes first.
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            return nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(text));
        }

        /// <summary>
        /// Setting SelectedNode does not raise Click, so the protected OnClick is invoked to run
        /// the tree's click handler, which fills listView2. Each row is read as "first
        /// column=second column", which needs at least one subitem per item.
        /// </summary>
        private static string[] Properties(uCommunicationMatrix matrix, TreeNode node)
        {
            TreeView tree = Get<TreeView>(matrix, "treeView2");
            tree.SelectedNode = node;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
            return Get<ListView>(matrix, "listView2").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
        }

        /// <summary>
        /// The third argument, "false", is passed as the test gives it. The assertions pin the JSON
        /// shape of cluster, channels with their ECUs and triggered frames, signals, signal groups,
        /// PDUs, frames and ECUs.
        /// </summary>
        [Fact]
        public void CommandLineExportWritesTheDatabaseAsJson()
        {
            string json = Path.Combine(workDir, "out.json");
            Assert.Contains("Fibex File Process has completed successfully.", RunMain(Sample, json, "false"));

            JObject db = JObject.Parse(File.ReadAllText(json));
            Assert.Equal("Body_FR", (string)db["cluster"]["short_name"]);
            Assert.Equal("optical", (string)db["cluster"]["medium"]);
            Assert.Equal(0.0125, (double)db["cluster"]["sample_clock_period"]);
            JToken gatewayOnA = db["channelList"][0]["ref_ecu_list"][0];
            Assert.Equal("ECU_Gateway", (string)gatewayOnA["reference_ecu_id"]);
            Assert.Equal("FR_Speed", (string)gatewayOnA["TxFrames"][0]["frame_id"]);
            // The Gateway receives Light_Frame on channel A in base cycles 1 and 3, the same two
            // timings the matrix lists for that frame in the test below.
            Assert.Equal(new[] { 1, 3 }, gatewayOnA["RxFrames"][0]["timings"].Select(t => (int)t["basecycle"]));
            Assert.Equal(new[] { "ECU_Gateway", "ECU_Tester" }, db["channelList"][1]["ref_ecu_list"].Select(r => (string)r["reference_ecu_id"]));

            JToken speed = db["signalTable"][0];
            // Coding of the speed signal: physical = (raw*factor + offset)/denominator. For
            // example, raw 1000 gives (1000*0.01 + -10)/1 = 0 km/h, the formula the matrix shows
            // as "y = (x*0.01 + -10)/1".
            Assert.Equal(new object[] { 0.01, -10.0, 1.0, "km/h", "-10", "A_UINT16", 16 },
                new object[] { (double)speed["factor"], (double)speed["offset"], (double)speed["denominator"], (string)speed["unit"], (string)speed["lowerlimit"], (string)speed["coded_type"], (int)speed["bit_length"] });
            // attributes is a JSON object held as a string, not a nested token, so it is compared
            // as exact text, key order included.
            Assert.Equal("{\"GenSigDataId\":\"0x1A2B\",\"GenSigFuncType\":\"PhysicalValue\"}", (string)speed["attributes"]);
            Assert.Equal("Cyclic", (string)speed["method"]);
            Assert.Equal(new[] { "Park", "Reverse", "Drive" }, db["signalTable"][1]["texttable"].Select(t => (string)t["textvalue"]));
            Assert.Equal(3.0, (double)db["signalTable"][1]["texttable"][2]["value_upper"]);
            Assert.Equal("Status", (string)db["signalTable"][1]["signaltype"]);
            Assert.Equal(new[] { "SIG_Speed", "SIG_Gear" }, db["signalGroupTable"][0]["ordered_signals"].Select(s => (string)s["signal_ref_id"]));

            // Index 2 of the five PDUs is the multiplexed one. Its switched instances are listed
            // as pdu_ref_id:switch_code.
            Assert.Equal(5, db["pduTable"].Count());
            JToken mux = db["pduTable"][2];
            Assert.Equal(new object[] { "MULTIPLEXED", "Diag_Selector", 8 }, new object[] { (string)mux["pdu_type"], (string)mux["switch_name"], (int)mux["switch_bit_length"] });
            Assert.Equal(new[] { "PDU_DiagRequest:1", "PDU_DiagResponse:2" }, mux["switched_pdu_instances"].Select(s => s["pdu_ref_id"] + ":" + s["switch_code"]));
            Assert.Equal(new[] { 0, 16 }, db["pduTable"][0]["signal_instances"].Select(s => (int)s["bit_position"]));
            Assert.Equal("Vehicle speed and gear", (string)db["pduTable"][0]["description"]);
            Assert.Equal(new[] { "FR_Speed", "FR_Light", "FR_Diag" }, db["frameTable"].Select(f => (string)f["id"]));
            Assert.Equal("PDU_Light", (string)db["frameTable"][1]["pdu_instances"][0]["pdu_ref_id"]);
            // wake_up_channels are joined with commas. LightCtrl has none, so nothing follows its
            // colon.
            Assert.Equal(new[] { "Gateway:Body_A", "LightCtrl:", "Tester:Body_B" },
                db["ecuTable"].Select(e => e["short_name"] + ":" + string.Join(",", e["wake_up_channels"])));
        }

        /// <summary>
        /// Main reports the failure on the console rather than throwing, since RunMain would
        /// otherwise surface a TargetInvocationException. No output file is created.
        /// </summary>
        [Fact]
        public void CommandLineExportOfAMissingFileReportsTheErrorAndWritesNothing()
        {
            string json = Path.Combine(workDir, "out.json");
            Assert.Contains("Fibex File Process has completed with Error: ", RunMain(Path.Combine(workDir, "none.xml"), json, "false"));
            Assert.False(File.Exists(json));
        }

        [Fact]
        public void LoaderFillsSignalsAndPdusWithoutOptionalPartsAndLoadsTwiceAlike()
        {
            FibexSchema.FIBEX source = null;
            // source starts as null and is passed by ref; the test does not look at it afterwards.
            uFibex fibex = fibexFactory.LoadFibexFile(Sample, ref source);
            string first = fibex.FFlexrayNetObject.ToJson();

            TSignal spare = fibex.uSignalList["SIG_Spare"];
            // SIG_Spare has none of the optional parts. signaltype, method and attributes stay
            // null, while the coding-derived strings become empty and bit_length is 0u (typed uint
            // so Equal compares like with like).
            Assert.Equal(new object[] { null, null, null, "", "", "", 0u }, new object[] { spare.signaltype, spare.method, spare.attributes, spare.coded_type, spare.compu_category, spare.unit, spare.bit_length });
            TSignal lamp = fibex.uSignalList["SIG_Lamp"];
            Assert.Equal(new[] { "IDENTICAL", "0", "1" }, new[] { lamp.compu_category, lamp.lowerlimit, lamp.upperlimit });
            // Gear's method is the empty string rather than null, unlike Spare's, so the two cases
            // are asserted separately.
            Assert.Equal("", fibex.uSignalList["SIG_Gear"].method);
            Assert.Empty(fibex.uFPDUList["PDU_DiagRequest"].signal_instances);
            Assert.Null(fibex.uFPDUList["PDU_DiagRequest"].switch_name);
            // ECU_Light receives FT_A_Speed and sends FT_A_Light on channel A. Its Rx keys are
            // listed before its Tx keys.
            Assert.Equal(new[] { "FT_A_Speed", "FT_A_Light" }, fibex.FECUListOfChannel[0]["ECU_Light"].FFrameRxTriggerList.Keys.Concat(fibex.FECUListOfChannel[0]["ECU_Light"].FFrameTxTriggerList.Keys));
            // ECU_Tester connects only to channel B, so channel A's ECU dictionary has no entry
            // for it.
            Assert.False(fibex.FECUListOfChannel[0].ContainsKey("ECU_Tester"));

            // Loading the same source again into the same object must rebuild rather than append.
            // The JSON is unchanged, and the counts (4 signals, 2 ECUs on channel B) would double
            // if the lists were added to.
            fibex.LoadFibexSourceData();
            Assert.Equal(first, fibex.FFlexrayNetObject.ToJson());
            Assert.Equal(4, fibex.uSignalList.Count);
            Assert.Equal(2, fibex.FECUListOfChannel[1].Count);
        }

        [Fact]
        public void StartingWithAFileShowsItsPathAndChannels()
        {
            using (frmWeltaVia form = OpenWindow(Sample))
            {
                Assert.Equal("WeltaVia - " + Sample, form.Text);
                TreeView channels = Get<TreeView>(Shown(form), "treeView1");
                // Channel nodes read "short name (FlexRayChannel_name)", in file order A then B.
                Assert.Equal(new[] { "Body_A (FlexRayChannel_A)", "Body_B (FlexRayChannel_B)" }, channels.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        // Answers the next dialog over the form as a person would.
        private static void AnswerDialog(Form form, Action<Form> answerIt)
        {
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                // The first visible open form other than the main window is taken as the dialog.
                // This works only where the dialog is itself a WinForms form listed in
                // Application.OpenForms.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialog == null)
                    return;
                answer.Stop();
                answerIt(dialog);
            };
            answer.Start();
        }

        // The file dialog: types the path and presses Open; then answers the dialog after it, if asked.
        private static void AnswerFileDialog(Form form, string path, Action<Form> answerNext = null)
        {
            // InitialDirectory is set before the dialog opens, which is the only time the dialog
            // reads it.
            Get<OpenFileDialog>(form, "openFileDialog1").InitialDirectory = Path.GetDirectoryName(path);
            AnswerDialog(form, dialog =>
            {
                // Looks for an editable drop-down combo box to take the file name and a button
                // whose text contains "Open". Both are controls of the dialog form itself.
                Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Descendants(dialog).OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
                // The next answer is armed from inside this callback, after Open is pressed. It is
                // then running by the time the program shows its follow-up dialog.
                if (answerNext != null)
                    AnswerDialog(form, answerNext);
            });
        }

        [Fact]
        public void OpeningAFileFromTheToolbarShowsItsMatrix()
        {
            string noVersion = Path.Combine(workDir, "noversion.xml");
            // Drops the version attribute; the test shows such a file still opens in this window
            // with its path in the title.
            File.WriteAllText(noVersion, File.ReadAllText(Sample).Replace(" VERSION=\"3.1.0\"", ""));
            using (frmWeltaVia form = OpenWindow(""))
            {
                Assert.Equal("WeltaVia FIBEX Explorer", form.Text);
                Get<ToolStripMenuItem>(form, "exportToJSONToolStripMenuItem").PerformClick();
                // Exporting before any file is loaded writes no JSON into the current folder.
                Assert.Empty(Directory.GetFiles(workDir, "*.json"));

                // The answer is armed first, because PerformClick does not return until the file
                // dialog has closed.
                AnswerFileDialog(form, Sample);
                Get<ToolStripButton>(form, "openFibexFile").PerformClick();
                Assert.Equal("WeltaVia - " + Sample, form.Text);
                Assert.Equal(2, Get<TreeView>(Shown(form), "treeView1").Nodes.Count);

                AnswerFileDialog(form, noVersion);
                Get<ToolStripButton>(form, "openFibexFile").PerformClick();
                Assert.Equal("WeltaVia - " + noVersion, form.Text);
            }
        }

        [Fact]
        public void OpeningAFibex2FileHandsItToTheFibex2Explorer()
        {
            string old = Path.Combine(workDir, "old fibex.xml");
            // A minimal FIBEX root with a 2.x version. Its file name has a space, which later
            // shows how the path reaches the other program.
            File.WriteAllText(old, "<fx:FIBEX xmlns:fx=\"http://www.asam.net/xml/fbx\" VERSION=\"2.0.1\"/>");
            // WeltaVia starts BaseDirectory + "FibexExplorer2.exe"; the test host's BaseDirectory, unlike WeltaVia.exe's, has no trailing separator.
            string explorer = AppDomain.CurrentDomain.BaseDirectory + "FibexExplorer2.exe";
            string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FibexExplorer2.exe");
            // When BaseDirectory already ends with a separator, the two paths are equal and no
            // copy is made.
            if (explorer != built)
                File.Copy(built, explorer, true);
            string log = Path.Combine(Path.GetDirectoryName(explorer), "FibexExplorer2.log");
            // Removes a log from an earlier run, so the wait below sees only this start.
            File.Delete(log);
            using (frmWeltaVia form = OpenWindow(""))
            {
                // Not in the working folder: the window stays and says so.
                string message = null;
                // The current directory is still workDir here. The message text is read from the
                // dialog's private msgbox_text field before the dialog is closed.
                AnswerFileDialog(form, old, dialog => { message = Get<string>(dialog, "msgbox_text"); dialog.Close(); });
                Get<ToolStripMenuItem>(form, "loadFibexToolStripMenuItem").PerformClick();
                Assert.Equal("FibexExplorer2.exe was not found.", message);
                Assert.False(form.IsDisposed);

                // With the current directory at the explorer's folder, the same action finds and
                // starts the program.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                AnswerFileDialog(form, old);
                Get<ToolStripMenuItem>(form, "loadFibexToolStripMenuItem").PerformClick();
                // The explorer runs as a separate process; this waits up to 100 × 100 ms = 10 s
                // for its log.
                for (int i = 0; i < 100 && !File.Exists(log); i++)
                    Thread.Sleep(100);
                // The arguments arrive as the file path, "FibexExplorer2.json" and "True". The
                // path with its space comes through as one argument, so it must be quoted when the
                // process is started.
                Assert.Equal("FibexExplorer2 started with: " + old + "|FibexExplorer2.json|True", File.ReadAllText(log).Trim());
                // After handing the file on, the window stays on its empty title and loads nothing
                // itself.
                Assert.Equal("WeltaVia FIBEX Explorer", form.Text);
            }
        }

        [Fact]
        public void CommunicationMatrixShowsTheDatabaseOfAChannelAndThePropertiesOfANode()
        {
            using (frmWeltaVia form = OpenWindow(Sample))
            {
                uCommunicationMatrix matrix = (uCommunicationMatrix)Shown(form);
                TreeView channels = Get<TreeView>(matrix, "treeView1");
                TreeView database = Get<TreeView>(matrix, "treeView2");

                // Selecting a channel fills treeView2 with that channel's cluster database.
                channels.SelectedNode = channels.Nodes[0];
                TreeNode cluster = database.Nodes[0];
                Assert.Equal("Body_FR", cluster.Text);
                // The texts are compared exactly: the signal node has no colon before its count,
                // the others do.
                Assert.Equal(new[] { "Fibex_Signal4 items", "Fibex_SignalGroup:1 items", "Fibex_PDU:5 items", "Fibex_Frame:3 items", "Fibex_ECU:2 items" }, cluster.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "VehicleSpeed", "Gear" }, Node(Node(cluster.Nodes, "Fibex_SignalGroup").Nodes, "DriveGroup").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Light_PDU", Node(Node(cluster.Nodes, "Fibex_Frame").Nodes, "Light_Frame").Nodes[0].Text);
                TreeNode gateway = Node(Node(cluster.Nodes, "Fibex_ECU").Nodes, "Gateway");
                Assert.Equal("Speed_Frame", Node(gateway.Nodes, "Connector TX").Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal("Light_Frame", Node(gateway.Nodes, "Connector RX").Nodes.Cast<TreeNode>().Single().Text);

                TreeNode signals = Node(cluster.Nodes, "Fibex_Signal");
                Assert.Contains("Coefficient=y = (x*0.01 + -10)/1", Properties(matrix, Node(signals.Nodes, "VehicleSpeed")));
                Assert.Contains("Unit=km/h", Properties(matrix, Node(signals.Nodes, "VehicleSpeed")));
                Assert.Equal(new[] { "Value=0", "TextValue=Park", "Value=1", "TextValue=Reverse", "Value=2", "TextValue=Drive" },
                    Properties(matrix, Node(signals.Nodes, "Gear")).SkipWhile(p => !p.StartsWith("Value=")).Take(6));
                // Light_Frame is triggered twice in slot 12, in base cycles 1 and 3, repeating
                // every 4 cycles. The sender and receiver lists each end with a comma.
                Assert.Equal(new[] { "Label=Light_Frame", "Slot_0=12", "BaseCycle_0=1", "RepCycle_0=4", "Slot_1=12", "BaseCycle_1=3", "RepCycle_1=4", "TX=LightCtrl,", "RX=Gateway," },
                    Properties(matrix, Node(gateway.Nodes, "Connector RX").Nodes[0]));
                Assert.Contains("PDU Type=MULTIPLEXED", Properties(matrix, Node(Node(cluster.Nodes, "Fibex_PDU").Nodes, "Diag_Mux_PDU")));

                // Switching to channel B rebuilds the tree, so the database node is fetched again
                // from database.Nodes[0].
                channels.SelectedNode = channels.Nodes[1];
                TreeNode tester = Node(Node(database.Nodes[0].Nodes, "Fibex_ECU").Nodes, "Tester");
                // The Tester sends nothing on channel B; it only receives Diag_Frame there.
                Assert.Empty(Node(tester.Nodes, "Connector TX").Nodes);
                Assert.Equal(new[] { "Label=Diag_Frame", "Slot_0=40", "BaseCycle_0=0", "RepCycle_0=2", "TX=Gateway,", "RX=Tester," },
                    Properties(matrix, Node(tester.Nodes, "Connector RX").Nodes[0]));
            }
        }

        [Fact]
        public void ParametersShowTheControllersOfEachEcuAndTheClusterValues()
        {
            using (frmWeltaVia form = OpenWindow(Sample))
            {
                Get<ToolStripButton>(form, "ParameterBtn").PerformClick();
                uParameter parameters = (uParameter)Shown(form);
                ListView ecus = Get<ListView>(parameters, "listView1");
                // The first column labels the rows; each further column is one ECU, in file order.
                Assert.Equal(new[] { "ShortName", "Gateway", "LightCtrl", "Tester" }, ecus.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                // Row skips the label cell, so index 0 is the Gateway, 1 LightCtrl and 2 Tester.
                string[] Row(string name) => ecus.Items.Cast<ListViewItem>().First(i => i.Text == name).SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(c => c.Text).ToArray();
                Assert.Equal(new[] { "0.025", "0.05", "0.1" }, Row("MicroTick"));
                Assert.Equal(new[] { "2", "1", "4" }, Row("SamplesPerMicroTick"));
                Assert.Equal(new[] { "STARTUP_SYNC", "SYNC", "NONE" }, Row("KeySlotUsage"));
                // The Tester's key slot usage is NONE, so it has no slot and its cell is empty.
                Assert.Equal(new[] { "5", "12", "" }, Row("KeySlot"));
                Assert.Equal(new[] { "False", "False", "True" }, Row("WakeUpChannel"));

                TreeView cluster = Get<TreeView>(parameters, "treeView1");
                Assert.Equal(new[] { "General Configuration", "Timing", "Startup and Wake-up", "Clock Correction" }, cluster.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("Cluster BaudRate: optical", cluster.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("Cluster SampleClockPeriod: 0.0125", cluster.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The cluster's wake-up values appear with nothing after the colon, so this text
                // must match exactly.
                Assert.Contains("Cluster WakeUpSymbolRxIdle: ", cluster.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("Cluster MaxWithoutClockCorrectionFatal: 10", cluster.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void MenuExportsJsonRefreshesFromTheFileAndExits()
        {
            string copy = Path.Combine(workDir, "body.xml");
            File.Copy(Sample, copy);
            // No using block here: Exit must dispose the form itself, which the last assertion
            // checks.
            frmWeltaVia form = OpenWindow(copy);
            Get<ToolStripMenuItem>(form, "exportToJSONToolStripMenuItem").PerformClick();
            // The menu export writes FlexrayConfig_ plus the file name without extension (body.xml
            // gives FlexrayConfig_body.json) into the current directory, which is workDir.
            Assert.Equal("Body_FR", (string)JObject.Parse(File.ReadAllText(Path.Combine(workDir, "FlexrayConfig_body.json")))["cluster"]["short_name"]);

            // Changes the file on disk after loading; the refresh must reread it, as the renamed
            // channel node shows.
            File.WriteAllText(copy, File.ReadAllText(copy).Replace("Body_A", "Body_X"));
            Get<ToolStripMenuItem>(form, "refreshToolStripMenuItem").PerformClick();
            Assert.Equal("Body_X (FlexRayChannel_A)", Get<TreeView>(Shown(form), "treeView1").Nodes[0].Text);

            Get<ToolStripMenuItem>(form, "Exit").PerformClick();
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Depth-first, each parent before its children, so the dialog's nested controls are
        /// searched as well.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }
    }
}
