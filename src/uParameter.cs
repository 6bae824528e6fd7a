/*
 * Shows FlexRay configuration from a FIBEX model in this user control: a list view compares
 * controller parameters side by side across ECUs, and a tree lists cluster-wide parameters grouped
 * by topic. The constructor keeps the ECU collection and fills the list view at once through
 * CreateParameterTable, which builds one column per ECU and adds rows through FillinListView. The
 * tree is filled only when LoadGeneralParameter is called, and that method reads the FIBEX model
 * stored by the constructor, so it must run after construction. Only the first cluster is read,
 * and for each ECU only its first controller and first connector.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolvaNix
{
    public partial class uParameter : UserControl
    {
        /// <summary>
        /// Set at the end of the constructor and read only by LoadGeneralParameter.
        /// </summary>
        private FibexSchema.FIBEX fFibexModule;
        /// <summary>
        /// ECU collection whose order fixes the order of the ECU columns in the list view.
        /// </summary>
        private FibexSchema.ECUS lECUS;

        public uParameter(FibexSchema.FIBEX ASrc)
        {
            // Must come first so that listView1 and the other controls exist before
            // CreateParameterTable adds columns and rows.
            InitializeComponent();
            // Has to be assigned before the next call, because CreateParameterTable reads lECUS.
            lECUS = ASrc.ELEMENTS.ECUS;
            CreateParameterTable();
            // Not needed for the table; kept here so that LoadGeneralParameter can reach the
            // cluster data later.
            fFibexModule = ASrc;
        }

        private void CreateParameterTable()
        {
            // Each list below collects one string per ECU in ECU order, so entry i lands in column
            // i+1, under that ECU's heading. FSection never receives entries, so the rows built
            // from it carry only a heading label and work as section dividers.
            List<string> FSection = new List<string>();
            List<string> FShortName = new List<string>();
            List<string> FDesc = new List<string>();
            List<string> FMicroPerCycle = new List<string>();
            List<string> FMicroPerMacroNom = new List<string>();
            List<string> FMicroTick = new List<string>();
            List<string> FSamplesPerMicroTick = new List<string>();
            List<string> FWakeUpChannel = new List<string>();
            List<string> FConnector = new List<string>();
            List<string> FMaxDrift = new List<string>();
            List<string> FWakeUpPattern = new List<string>();
            List<string> FListenTimeOut = new List<string>();
            List<string> FAcceptedStartupRange = new List<string>();
            List<string> FMacroInitialOffsetA = new List<string>();
            List<string> FMacroInitialOffsetB = new List<string>();
            List<string> FMicroInitialOffsetA = new List<string>();
            List<string> FMicroInitialOffsetB = new List<string>();
            List<string> FKeySlotUsage = new List<string>();
            List<string> FKeySlot = new List<string>();
            List<string> FSingleSlotEnabled = new List<string>();
            List<string> FClusterDriftDamping = new List<string>();
            List<string> FDecodingCorrection = new List<string>();
            List<string> FDelayCompensationA = new List<string>();
            List<string> FDelayCompensationB = new List<string>();
            List<string> FOffsetCorrectionOut = new List<string>();
            List<string> FExternRateCorrection = new List<string>();
            List<string> FRateCorrectionOut = new List<string>();
            List<string> FExternOffsetCorrection = new List<string>();
            List<string> FAllowHaltDueToClock = new List<string>();
            List<string> FAllowPassiveToActive = new List<string>();
            List<string> FLatestTx = new List<string>();
            List<string> FMaxDynamicPayloadLength = new List<string>();

            // Clearing first makes the column set depend only on the current ECU list.
            listView1.Columns.Clear();
            listView1.Columns.Add("ShortName", 180, HorizontalAlignment.Left);
            // Column 0 holds the parameter names and each ECU adds one column after it. With two
            // ECUs the columns are ShortName, ECU0 and ECU1.
            for (int i = 0; i < lECUS.ECU.Count; i++)
				listView1.Columns.Add(lECUS.ECU[i].SHORT_NAME, 100, HorizontalAlignment.Left);

            FSection.Clear();
            for (int i = 0; i < lECUS.ECU.Count; i++)
            {
                // With no ECUs this loop never runs, so each row added later has only its name and
                // no values.
                FibexSchema.ECU_TYPE eECU_TYPE = lECUS.ECU[i];
                // CONTROLLER[0] and CONNECTOR[0] must exist and be flexray types; otherwise the
                // index or the cast throws and construction fails.
                flexray.CONTROLLER_TYPE lCT = (flexray.CONTROLLER_TYPE)eECU_TYPE.CONTROLLERS.CONTROLLER[0];
                flexray.CONNECTOR_TYPE lCN = (flexray.CONNECTOR_TYPE)eECU_TYPE.CONNECTORS.CONNECTOR[0];

                // Concatenating with "" turns a null value into empty text, so the other
                // parameters below always add exactly one cell per ECU.
                FMicroPerCycle.Add(lCT.MICRO_PER_CYCLE.ToString());
                FShortName.Add(lCT.SHORT_NAME);

                FMicroPerMacroNom.Add(
                    lCT.CONTROLLER_TYPE_Type_Seq_Choice.MICRO_PER_MACRO_NOM + ""
                );

                // The raw MICROTICK and SAMPLES_PER_MICROTICK values are converted to display text
                // by uFibexEnumDef before they are stored.
                FMicroTick.Add(
                    uFibexEnumDef.GetMicroTick(
                        lCT.CONTROLLER_TYPE_Type_Seq_Choice.MICROTICK.Value) + ""
                );

                FSamplesPerMicroTick.Add(
                    uFibexEnumDef.GetSamplesPerMicroTick(
                        lCT.SAMPLES_PER_MICROTICK.Value) + ""
                );

                FWakeUpChannel.Add(lCN.WAKE_UP_CHANNEL + "");
                FMaxDrift.Add(lCT.MAX_DRIFT + "");
                FWakeUpPattern.Add(lCT.WAKE_UP_PATTERN + "");
                FListenTimeOut.Add(lCT.LISTEN_TIMEOUT + "");
                FAcceptedStartupRange.Add(lCT.ACCEPTED_STARTUP_RANGE + "");
                FMacroInitialOffsetA.Add(lCT.MACRO_INITIAL_OFFSET_A + "");
                FMacroInitialOffsetB.Add(lCT.MACRO_INITIAL_OFFSET_B + "");
                FMicroInitialOffsetA.Add(lCT.MICRO_INITIAL_OFFSET_A + "");
                FMicroInitialOffsetB.Add(lCT.MICRO_INITIAL_OFFSET_B + "");
                // Stores which choice element is set; the branch below reads the slot number only
                // from that element.
                FKeySlotUsage.Add(lCT.KEY_SLOT_USAGE.ChoiceSelectedElement);

                // Only SYNC and STARTUP_SYNC carry a slot number, read as an integer.
                if (lCT.KEY_SLOT_USAGE.ChoiceSelectedElement == "SYNC")
                {
                    FKeySlot.Add(lCT.KEY_SLOT_USAGE.SYNC.IntValue().ToString());
                }
                else if (lCT.KEY_SLOT_USAGE.ChoiceSelectedElement == "STARTUP_SYNC")
                {
                    FKeySlot.Add(lCT.KEY_SLOT_USAGE.STARTUP_SYNC.IntValue().ToString());
                }
                else
                {
                    // Any other choice still adds an empty cell, so later ECUs keep lining up with
                    // their columns.
                    FKeySlot.Add("");
                }

                FSingleSlotEnabled.Add(lCT.SINGLE_SLOT_ENABLED + "");
                FClusterDriftDamping.Add(lCT.CLUSTER_DRIFT_DAMPING + "");
                FDecodingCorrection.Add(lCT.DECODING_CORRECTION + "");
                FDelayCompensationA.Add(lCT.DELAY_COMPENSATION_A + "");
                FDelayCompensationB.Add(lCT.DELAY_COMPENSATION_B + "");
                FOffsetCorrectionOut.Add(lCT.OFFSET_CORRECTION_OUT + "");
                FExternRateCorrection.Add(lCT.EXTERN_RATE_CORRECTION + "");
                FRateCorrectionOut.Add(lCT.RATE_CORRECTION_OUT + "");
                FExternOffsetCorrection.Add(lCT.EXTERN_OFFSET_CORRECTION + "");
                FAllowHaltDueToClock.Add(lCT.ALLOW_HALT_DUE_TO_CLOCK + "");
                FAllowPassiveToActive.Add(lCT.ALLOW_PASSIVE_TO_ACTIVE + "");
                FLatestTx.Add(lCT.LATEST_TX + "");
                FMaxDynamicPayloadLength.Add(lCT.MAX_DYNAMIC_PAYLOAD_LENGTH + "");
            }

            // Rows appear in the order of these calls, with no sorting.
            FillinListView("General", FSection);
            FillinListView("ShortName", FShortName);
            FillinListView("Description", FDesc);
            FillinListView("Timing", FSection);
            FillinListView("MicroPerCycle", FMicroPerCycle);
            FillinListView("MicroPerMacroNom", FMicroPerMacroNom);
            FillinListView("MicroTick", FMicroTick);
            FillinListView("SamplesPerMicroTick", FSamplesPerMicroTick);
            // FSection is already empty at this point, so clearing it again leaves the divider
            // rows without values.
            FSection.Clear();
            FillinListView("Startup and Wake-up", FSection);
            FillinListView("WakeUpChannel", FWakeUpChannel);
            FillinListView("Connector", FConnector);
            FillinListView("MaxDrift", FMaxDrift);
            FillinListView("WakeUpPattern", FWakeUpPattern);
            FillinListView("ListenTimeOut", FListenTimeOut);
            FillinListView("AcceptedStartupRange", FAcceptedStartupRange);
            FillinListView("MacroInitialOffsetA", FMacroInitialOffsetA);
            FillinListView("MacroInitialOffsetB", FMacroInitialOffsetB);
            FillinListView("MicroInitialOffsetA", FMicroInitialOffsetA);
            FillinListView("MicroInitialOffsetB", FMicroInitialOffsetB);
            FSection.Clear();
            FillinListView("Clock Correction", FSection);
            FillinListView("KeySlotUsage", FKeySlotUsage);
            FillinListView("KeySlot", FKeySlot);
            FillinListView("SingleSlotEnabled", FSingleSlotEnabled);
            FillinListView("ClusterDriftDamping", FClusterDriftDamping);
            FillinListView("DecodingCorrection", FDecodingCorrection);
            FillinListView("DelayCompensationA", FDelayCompensationA);
            FillinListView("DelayCompensationB", FDelayCompensationB);
            FillinListView("OffsetCorrectionOut", FOffsetCorrectionOut);
            FillinListView("ExternRateCorrection", FExternRateCorrection);
            FillinListView("RateCorrectionOut", FRateCorrectionOut);
            FillinListView("ExternOffsetCorrection", FExternOffsetCorrection);
            FillinListView("AllowHaltDueToClock", FAllowHaltDueToClock);
            FillinListView("AllowPassiveToActive", FAllowPassiveToActive);
            FSection.Clear();
            // LatestTx and MaxDynamicPayloadLength follow straight on from the Clock Correction
            // rows, with no divider row of their own.
            FillinListView("LatestTx", FLatestTx);
            FillinListView("MaxDynamicPayloadLength", FMaxDynamicPayloadLength);
        }

        /// <summary>
        /// Adds one row whose first cell is AName, followed by the entries of ADefinition in order,
        /// one per ECU column. An empty list gives a row with the label only.
        /// </summary>
        private void FillinListView(string AName, List<string> ADefinition)
        {
            ListViewItem lLVI = new ListViewItem();
            // Every row uses the same image index, 3.
            lLVI.ImageIndex = 3;
            lLVI.Text = AName;
            listView1.Items.Add(lLVI);
            // The row is already in listView1, and the cells added here still show because lLVI is
            // the same object that was added.
            for (int i = 0; i < ADefinition.Count; i++)
                lLVI.SubItems.Add(ADefinition[i]);
        }

        /// <summary>
        /// Rebuilds the tree with four top-level groups filled from the first cluster and shows
        /// that cluster's name in label1.
        /// </summary>
        public void LoadGeneralParameter()
        {
            // Clearing first means calling this method again replaces the tree instead of adding a
            // second copy of the groups.
            treeView1.Nodes.Clear();
            TreeNode  tn = treeView1.Nodes.Add("General Configuration");

            // Only CLUSTER[0] is used, and it must be a flexray.CLUSTER_TYPE, or the cast throws.
            flexray.CLUSTER_TYPE eCLUSTER_TYPE = (flexray.CLUSTER_TYPE)fFibexModule.ELEMENTS.CLUSTERS.CLUSTER[0];
            label1.Text = "Cluster: " + eCLUSTER_TYPE.SHORT_NAME;

            tn.Nodes.Add("Cluster Name: " + eCLUSTER_TYPE.SHORT_NAME);
            // LONG_NAME and DESC are turned into text with ToString, so both must be present. The
            // other fields are concatenated, where a null value shows as empty text.
            tn.Nodes.Add("Cluster LongName: " + eCLUSTER_TYPE.LONG_NAME.ToString());
            tn.Nodes.Add("Cluster Description: " + eCLUSTER_TYPE.DESC.ToString());
            tn.Nodes.Add("Cluster Speed: " + eCLUSTER_TYPE.SPEED);
            tn.Nodes.Add("Cluster IsHighLowBitOrder: " + eCLUSTER_TYPE.IS_HIGH_LOW_BIT_ORDER);
            tn.Nodes.Add("Cluster BitCountingPolicy: " + eCLUSTER_TYPE.BIT_COUNTING_POLICY);
            tn.Nodes.Add("Cluster Protocol: " + eCLUSTER_TYPE.PROTOCOL);
            tn.Nodes.Add("Cluster ProtocolVersion: " + eCLUSTER_TYPE.PROTOCOL_VERSION);
            tn.Nodes.Add("Cluster MaxFrameLength: " + eCLUSTER_TYPE.MAX_FRAME_LENGTH);
            // MEDIUM is shown through uFibexEnumDef.GetMedium under the label BaudRate instead of
            // as a raw value.
            tn.Nodes.Add("Cluster BaudRate: " + uFibexEnumDef.GetMedium(eCLUSTER_TYPE.MEDIUM));
            tn.Nodes.Add("Cluster NumberOfCycles: " + eCLUSTER_TYPE.NUMBER_OF_CYCLES);

            tn = treeView1.Nodes.Add("Timing");
            tn.Nodes.Add("Cluster Cycle: " + eCLUSTER_TYPE.CYCLE);
            // BIT and SAMPLE_CLOCK_PERIOD pass their Value through uFibexEnumDef helpers, as the
            // microtick values do in the table.
            tn.Nodes.Add("Cluster Bit: " + uFibexEnumDef.GetBit(eCLUSTER_TYPE.BIT.Value));
            tn.Nodes.Add("Cluster SampleClockPeriod: " + uFibexEnumDef.GetSampleClockPeriod(eCLUSTER_TYPE.SAMPLE_CLOCK_PERIOD.Value));
            tn.Nodes.Add("Cluster Macrotick: " + eCLUSTER_TYPE.MACROTICK);
            tn.Nodes.Add("Cluster MacroPerCycle: " + eCLUSTER_TYPE.MACRO_PER_CYCLE);
            tn.Nodes.Add("Cluster NumberOfStaticSlots: " + eCLUSTER_TYPE.NUMBER_OF_STATIC_SLOTS);
            tn.Nodes.Add("Cluster StaticSlot: " + eCLUSTER_TYPE.STATIC_SLOT);
            tn.Nodes.Add("Cluster ActionPointOffset: " + eCLUSTER_TYPE.ACTION_POINT_OFFSET);
            tn.Nodes.Add("Cluster T_S_S_Transmitter: " + eCLUSTER_TYPE.T_S_S_TRANSMITTER);
            tn.Nodes.Add("Cluster PayloadLengthStatic: " + eCLUSTER_TYPE.PAYLOAD_LENGTH_STATIC);
            tn.Nodes.Add("Cluster NumberOfMiniSlots: " + eCLUSTER_TYPE.NUMBER_OF_MINISLOTS);
            tn.Nodes.Add("Cluster MiniSlot: " + eCLUSTER_TYPE.MINISLOT);
            tn.Nodes.Add("Cluster MiniSlotActionPointOffset: " + eCLUSTER_TYPE.MINISLOT_ACTION_POINT_OFFSET);
            tn.Nodes.Add("Cluster DynamicSlotIdlePhase: " + eCLUSTER_TYPE.DYNAMIC_SLOT_IDLE_PHASE);
            tn.Nodes.Add("Cluster SymbolWindow: " + eCLUSTER_TYPE.SYMBOL_WINDOW);
            tn.Nodes.Add("Cluster NIT: " + eCLUSTER_TYPE.N_I_T);
            tn.Nodes.Add("Cluster SyncNodeMax: " + eCLUSTER_TYPE.SYNC_NODE_MAX);
            tn.Nodes.Add("Cluster NetworkMgmtVectorLegth: " + eCLUSTER_TYPE.NETWORK_MANAGEMENT_VECTOR_LENGTH);

            tn = treeView1.Nodes.Add("Startup and Wake-up");
            tn.Nodes.Add("Cluster ListenNoise: " + eCLUSTER_TYPE.LISTEN_NOISE);
            tn.Nodes.Add("Cluster ColdStartAttempts: " + eCLUSTER_TYPE.COLD_START_ATTEMPTS);
            tn.Nodes.Add("Cluster CasRxLowMax: " + eCLUSTER_TYPE.CAS_RX_LOW_MAX);
            // With no WAKE_UP element the same five labels are still added with empty values, so
            // the group always holds the same entries.
            if (eCLUSTER_TYPE.WAKE_UP == null)
            {
                tn.Nodes.Add("Cluster WakeUpSymbolRxIdle: ");
                tn.Nodes.Add("Cluster WakeUpSymbolRxLow: ");
                tn.Nodes.Add("Cluster WakeUpSymbolRxWindow: ");
                tn.Nodes.Add("Cluster WakeUpSymbolTxIdle: ");
                tn.Nodes.Add("Cluster WakeUpSymbolTxLow: ");
            }
            else
            {
                flexray.WAKE_UP lWakeUp = eCLUSTER_TYPE.WAKE_UP;
                tn.Nodes.Add("Cluster WakeUpSymbolRxIdle: " + lWakeUp.WAKE_UP_SYMBOL_RX_IDLE);
                tn.Nodes.Add("Cluster WakeUpSymbolRxLow: " + lWakeUp.WAKE_UP_SYMBOL_RX_LOW);
                tn.Nodes.Add("Cluster WakeUpSymbolRxWindow: " + lWakeUp.WAKE_UP_SYMBOL_RX_WINDOW);
                tn.Nodes.Add("Cluster WakeUpSymbolTxIdle: " + lWakeUp.WAKE_UP_SYMBOL_TX_IDLE);
                tn.Nodes.Add("Cluster WakeUpSymbolTxLow: " + lWakeUp.WAKE_UP_SYMBOL_TX_LOW);
            }
            // Added after either branch, so it always comes last in this group.
            tn.Nodes.Add("Cluster MaxInitializationError: " + eCLUSTER_TYPE.MAX_INITIALIZATION_ERROR);

            tn = treeView1.Nodes.Add("Clock Correction");
            tn.Nodes.Add("Cluster ClusterDriftDamping: " + eCLUSTER_TYPE.CLUSTER_DRIFT_DAMPING);
            tn.Nodes.Add("Cluster ActionPointOffsetStart: " + eCLUSTER_TYPE.OFFSET_CORRECTION_START);
            tn.Nodes.Add("Cluster MaxWithoutClockCorrectionFatal: " + eCLUSTER_TYPE.MAX_WITHOUT_CLOCK_CORRECTION_FATAL);
            tn.Nodes.Add("Cluster MaxWithoutClockCorrectionPassive: " + eCLUSTER_TYPE.MAX_WITHOUT_CLOCK_CORRECTION_PASSIVE);

            // Called once every node has been added, so all four groups open expanded.
            treeView1.ExpandAll();
        }
    }
}
