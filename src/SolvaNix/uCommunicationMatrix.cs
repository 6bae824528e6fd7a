/*
 * Browses a FlexRay communication database held in a uFibex object inside a WinForms user control.
 * LoadGeneralParameter lists the network's channels in the left tree. Selecting a channel stores
 * its index in sChnIndex and calls LoadChannelDatabase, which rebuilds the right-hand tree of
 * signals, signal groups, PDUs, frames and ECUs. Clicking a node in that tree reads the node's
 * layer and Tag, looks the object up in FFibexObject, and one of the Display methods refills the
 * two-column property list row by row through DisplayProperty. The channel tree must be loaded
 * before any database tree can appear, because channel nodes are the only caller of
 * LoadChannelDatabase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Text;

namespace SolvaNix
{
    public class uCommunicationMatrix : UserControl
    {
        /// <summary>
        /// Source of every name, count and property shown; set once in the constructor and read by
        /// all loading and display methods.
        /// </summary>
        private uFibex FFibexObject;
        /// <summary>
        /// Rebuilt on every LoadChannelDatabase call; each load replaces the previous node.
        /// </summary>
        private uDefTreeview FSignalNode;
        private uDefTreeview FSignalGroupNode;
        /// <summary>
        /// Index of the channel whose database tree is currently shown; -1 means none has been
        /// loaded yet. The click handler and DisplayTimingProperty use it to pick the channel's
        /// frame triggerings and TX/RX node names.
        /// </summary>
        private int sChnIndex = -1;
        /// <summary>
        /// Owns components created with a container (the image list); released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private TreeView treeView1;
        private Panel panel2;
        private PictureBox pictureBox1;
        private Splitter splitter1;
        private Panel panel3;
        private Splitter splitter2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TreeView treeView2;
        private Label label1;
        private ImageList imageList1;
        private TabControl tabControl2;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private ListView listView2;

        /// <summary>
        /// Tags each database tree node with its kind so the click handler knows which dictionary
        /// its Tag keys into. EN_IDLE marks category and connector heading nodes, which get no Tag
        /// and so show nothing when clicked.
        /// </summary>
        public enum ENODELAYER
        {
            EN_IDLE = 0,
            EN_ECU = 1,
            EN_ECU_TX = 2,
            EN_ECU_RX = 3,
            EN_FRAME = 4,
            EN_PDU = 5,
            EN_SIGNAL = 6,
            EN_SIGNAL_GROUP = 7
        };

        /// <summary>
        /// Tree node that carries a layer; where a node maps to a database object, its Tag holds
        /// that object's dictionary key as a string.
        /// </summary>
        public class uDefTreeview : TreeNode
        {
            public ENODELAYER FNodeLayer;

            public uDefTreeview(ENODELAYER ANodeLayer, string AName)
            {
                FNodeLayer = ANodeLayer;
                Text = AName;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because it creates listView2. The two columns added
        /// here hold DisplayProperty's item text and its single subitem.
        /// </summary>
        public uCommunicationMatrix(uFibex AFibexObject)
        {
            InitializeComponent();
            FFibexObject = AFibexObject;
            listView2.Columns.Add("Signal Properties",100,HorizontalAlignment.Left);
            listView2.Columns.Add("Signal Properties Value", 180, HorizontalAlignment.Left);

        }

        /// <summary>
        /// Builds one root node per entry in the network's channel list, tagging it with the list
        /// index. Clearing first means repeated calls replace the list rather than add to it.
        /// </summary>
        public void LoadGeneralParameter()
        {
            int netIdx;
            TreeNode xChannelItem;
            treeView1.Nodes.Clear();
            for (netIdx = 0; netIdx < FFibexObject.FFlexrayNetObject.channelList.Count;netIdx++)
            {
                xChannelItem = treeView1.Nodes.Add(FFibexObject.FFlexrayNetObject.channelList[netIdx].short_name + Localization.FeatureGate.GetString(2184) + FFibexObject.FFlexrayNetObject.channelList[netIdx].flexray_channel_name + Localization.FeatureGate.GetString(2192));
                // The boxed int is read back in treeView1_AfterSelect and passed on as the channel
                // index for LoadChannelDatabase.
                xChannelItem.Tag = netIdx;
            }
            treeView1.ExpandAll();

        }

        /// <summary>
        /// Rebuilds the database tree under one cluster root with five category nodes. Signals,
        /// signal groups, PDUs and frames come from cluster-wide dictionaries, so they are the same
        /// for every channel; only the ECU section uses AChnIndex. Each category caption includes
        /// its item count.
        /// </summary>
        public void LoadChannelDatabase(int AChnIndex)
        {
            uDefTreeview xClusterNode;
            uDefTreeview xFrameSeries_Node;
            uDefTreeview xSignalSeries_Node;
            uDefTreeview xSignalGroupSeries_Node;
            uDefTreeview xPDUSeries_Node;
            uDefTreeview xLocalECUNode;
            uDefTreeview xLocalECUNode_RX;
            uDefTreeview xLocalECUNode_TX;
            uDefTreeview xFrameNode;
            uDefTreeview xPDUNode;
            string xRefItemName;
            int PDUIdx;
            IDictionary<string, ECU_TYPE_User> xECUList;

            treeView2.Nodes.Clear();
            xClusterNode = new uDefTreeview(ENODELAYER.EN_IDLE, FFibexObject.FClusterName);
            treeView2.Nodes.Add(xClusterNode);

            FSignalNode = new uDefTreeview(ENODELAYER.EN_IDLE, "Fibex_Signal" + FFibexObject.uSignalList.Count.ToString() + Localization.FeatureGate.GetString(2218));
            xClusterNode.Nodes.Add(FSignalNode);
            foreach(string signalname in FFibexObject.uSignalList.Keys)
            {
                xSignalSeries_Node = new uDefTreeview(ENODELAYER.EN_SIGNAL, FFibexObject.uSignalList[signalname].short_name);
                FSignalNode.Nodes.Add(xSignalSeries_Node);
                xSignalSeries_Node.ImageIndex = 2;
                xSignalSeries_Node.SelectedImageIndex = xSignalSeries_Node.ImageIndex;
                // The dictionary key, not the short name, goes into Tag so the click handler can
                // index uSignalList directly.
                xSignalSeries_Node.Tag = signalname;
            }

            FSignalGroupNode = new uDefTreeview(ENODELAYER.EN_IDLE, "Fibex_SignalGroup:" + FFibexObject.uSignalGroupList.Count.ToString() + Localization.FeatureGate.GetString(2218));
            xClusterNode.Nodes.Add(FSignalGroupNode);
            foreach (string signalgroup in FFibexObject.uSignalGroupList.Keys)
            {
                xSignalGroupSeries_Node = new uDefTreeview(ENODELAYER.EN_SIGNAL_GROUP, FFibexObject.uSignalGroupList[signalgroup].short_name);
                FSignalGroupNode.Nodes.Add(xSignalGroupSeries_Node);
                xSignalGroupSeries_Node.ImageIndex = 2;
                xSignalGroupSeries_Node.SelectedImageIndex = xSignalGroupSeries_Node.ImageIndex;
                xSignalGroupSeries_Node.Tag = signalgroup;
                // Members are plain TreeNodes with no Tag, so clicking one shows nothing.
                foreach (TSignalGroup.TOrderedSignal orderedsignal in FFibexObject.uSignalGroupList[signalgroup].ordered_signals)
                {
                    xRefItemName = orderedsignal.signal_ref_id;
                    // A reference with no matching signal is shown as its raw reference id instead
                    // of a short name.
                    if (FFibexObject.uSignalList.ContainsKey(xRefItemName))
                    {
                        xRefItemName = FFibexObject.uSignalList[xRefItemName].short_name;
                    }
                    xSignalGroupSeries_Node.Nodes.Add(xRefItemName);
                }
            }

            xPDUNode = new uDefTreeview(ENODELAYER.EN_IDLE, "Fibex_PDU:" + FFibexObject.uFPDUList.Count.ToString() + Localization.FeatureGate.GetString(2218));
            xClusterNode.Nodes.Add(xPDUNode);
            foreach (string pdu in FFibexObject.uFPDUList.Keys)
            {
                xPDUSeries_Node = new uDefTreeview(ENODELAYER.EN_PDU, FFibexObject.uFPDUList[pdu].short_name);
                xPDUNode.Nodes.Add(xPDUSeries_Node);
                xPDUSeries_Node.ImageIndex = 3;
                xPDUSeries_Node.SelectedImageIndex = xPDUSeries_Node.ImageIndex;
                xPDUSeries_Node.Tag = pdu;
            }

            xFrameNode = new uDefTreeview(ENODELAYER.EN_IDLE, "Fibex_Frame:" + FFibexObject.FFrameList.Count.ToString() + Localization.FeatureGate.GetString(2218));
            xClusterNode.Nodes.Add(xFrameNode);
            foreach(string frame in FFibexObject.FFrameList.Keys)
            {
                xFrameSeries_Node = new uDefTreeview(ENODELAYER.EN_FRAME, FFibexObject.FFrameList[frame].SHORT_NAME);
                xFrameNode.Nodes.Add(xFrameSeries_Node);
                xFrameSeries_Node.ImageIndex = 4;
                xFrameSeries_Node.SelectedImageIndex = xFrameSeries_Node.ImageIndex;
                xFrameSeries_Node.Tag = frame;
                // Frames without PDU instances keep no children. Child PDU nodes are plain
                // TreeNodes showing the PDU short name, looked up by the instance's PDU reference
                // id.
                if (FFibexObject.FFrameList[frame].PDU_INSTANCES != null)
                {
                    for (PDUIdx = 0; PDUIdx < FFibexObject.FFrameList[frame].PDU_INSTANCES.PDU_INSTANCE.Count; PDUIdx++)
                    {
                        TPDU xPDU;
                        xPDU = FFibexObject.uFPDUList[FFibexObject.FFrameList[frame].PDU_INSTANCES.PDU_INSTANCE[PDUIdx].PDU_REF.ID_REF];
                        if (xPDU != null)
                        {
                            xFrameSeries_Node.Nodes.Add(xPDU.short_name);
                        }
                    }
                }
            }

            uDefTreeview xECUNode;
            // The count shows how many ECUs are on the selected channel, not in the whole cluster.
            xECUNode = new uDefTreeview(ENODELAYER.EN_IDLE, "Fibex_ECU:" + FFibexObject.FECUListOfChannel[AChnIndex].Count.ToString() + Localization.FeatureGate.GetString(2218));
            xClusterNode.Nodes.Add(xECUNode);
            xECUList = FFibexObject.FECUListOfChannel[AChnIndex];
            foreach (string ecu in xECUList.Keys)
            {
                FibexSchema.ICONNECTOR_TYPE xConnector;
                FibexSchema.OUTPUTS xOutPorts;
                FibexSchema.INPUTS xInPorts;
                int PortIdx;
                string xItemName;

                // Each ECU gets a TX and an RX heading; under them go the frames its connector on
                // this channel sends or receives.
                xLocalECUNode = new uDefTreeview(ENODELAYER.EN_ECU, xECUList[ecu].FECU.SHORT_NAME);
                xECUNode.Nodes.Add(xLocalECUNode);

                //Add TX node
                xLocalECUNode_TX = new uDefTreeview(ENODELAYER.EN_IDLE, "Connector TX");
                xLocalECUNode.Nodes.Add(xLocalECUNode_TX);
                // The connector is found by the ECU object and the selected channel's id, so the
                // same ECU lists different ports on different channels.
                xConnector = FFibexObject.FindConnector(xECUList[ecu].FECU, FFibexObject.FChannelList[AChnIndex].id);
                xOutPorts = xConnector.OUTPUTS;
                if (xOutPorts != null)
                {
                    for (PortIdx = 0; PortIdx < xOutPorts.OUTPUT_PORT.Count; PortIdx++)
                    {
                        xItemName = xOutPorts.OUTPUT_PORT[PortIdx].FRAME_TRIGGERING_REF.ID_REF;
                        uDefTreeview xECU_TX_PortFrameNode;

                        // Ports whose frame triggering reference is not in this channel's trigger
                        // list are skipped. For listed ones, the node text is the triggered
                        // frame's short name and the Tag is the triggering id, which the click
                        // handler uses to show timing.
                        if(FFibexObject.FChannelList[AChnIndex].FFrameTriggerList.ContainsKey(xItemName))
                        {
                            xECU_TX_PortFrameNode = new uDefTreeview(ENODELAYER.EN_ECU_TX, FFibexObject.FChannelList[AChnIndex].FFrameTriggerList[xItemName].FFrame.SHORT_NAME);
                            xLocalECUNode_TX.Nodes.Add(xECU_TX_PortFrameNode);
                            xECU_TX_PortFrameNode.Tag = xItemName;
                        }
                    }
                }

                //Add RX node
                xLocalECUNode_RX = new uDefTreeview(ENODELAYER.EN_IDLE, "Connector RX");

                xLocalECUNode.Nodes.Add(xLocalECUNode_RX);
                xConnector = FFibexObject.FindConnector(xECUList[ecu].FECU, FFibexObject.FChannelList[AChnIndex].id);
                xInPorts = xConnector.INPUTS;
                if (xInPorts != null)
                {
                    for (PortIdx = 0; PortIdx < xInPorts.INPUT_PORT.Count; PortIdx++)
                    {
                        xItemName = xInPorts.INPUT_PORT[PortIdx].FRAME_TRIGGERING_REF.ID_REF;
                        uDefTreeview xECU_RX_PortFrameNode;

                        if (FFibexObject.FChannelList[AChnIndex].FFrameTriggerList.ContainsKey(xItemName))
                        {
                            xECU_RX_PortFrameNode = new uDefTreeview(ENODELAYER.EN_ECU_RX, FFibexObject.FChannelList[AChnIndex].FFrameTriggerList[xItemName].FFrame.SHORT_NAME);
                            xLocalECUNode_RX.Nodes.Add(xECU_RX_PortFrameNode);
                            xECU_RX_PortFrameNode.Tag = xItemName;
                        }
                    }
                }
            }
            // Only the cluster root is expanded, so the five category nodes are visible but their
            // contents stay collapsed.
            xClusterNode.Expand();
        }

        /// <summary>
        /// Runs after treeView2_MouseDown has moved the selection to the node under the pointer.
        /// Nodes with no Tag (headings, ECU nodes, signal-group members, frame PDU children) return
        /// early, so the cast below is only reached for nodes built as uDefTreeview with a key.
        /// </summary>
        private void treeView2_Click(object sender, EventArgs e)
        {
            uDefTreeview xSelItem;
            string xKey;
            if (treeView2.SelectedNode == null)
            {
                return;
            }
            if (treeView2.SelectedNode.Tag == null)
            {
                return;
            }
            xSelItem = (uDefTreeview)treeView2.SelectedNode;
            xKey = (string)xSelItem.Tag;
            switch (xSelItem.FNodeLayer)
            {
                case ENODELAYER.EN_ECU_TX:
                case ENODELAYER.EN_ECU_RX:
                    // TX/RX keys are triggering ids of channel sChnIndex, the channel whose tree
                    // was last loaded, so they resolve in that channel's trigger list.
                    DisplayTimingProperty(FFibexObject.FChannelList[sChnIndex].FFrameTriggerList[xKey]);
                    break;
                case ENODELAYER.EN_FRAME:
                    DisplayFrameProperty(FFibexObject.FFrameList[xKey]);
                    break;
                case ENODELAYER.EN_PDU:
                    DisplayPDUProperty(FFibexObject.uFPDUList[xKey]);
                    break;
                case ENODELAYER.EN_SIGNAL:
                    DisplaySignalProperty(FFibexObject.uSignalList[xKey]);
                    break;
                case ENODELAYER.EN_SIGNAL_GROUP:
                    DisplaySignalGroupProperty(FFibexObject.uSignalGroupList[xKey]);
                    break;
            }
        }

        /// <summary>
        /// Re-selecting the channel already shown, or a node tagged with a negative index, returns
        /// without rebuilding the database tree.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode xSelItem;
            if (treeView1.SelectedNode != null)
            {
                xSelItem = treeView1.SelectedNode;
                if ((sChnIndex == (int)xSelItem.Tag) || ((int)xSelItem.Tag < 0))
                {
                    return;
                }
                sChnIndex = (int)xSelItem.Tag;
                  
                LoadChannelDatabase(sChnIndex);
            }
       }

        /// <summary>
        /// Selects the node under the mouse so the Click handler, which reads SelectedNode, acts on
        /// the node actually clicked. Clicking empty space sets the selection to null, which the
        /// Click handler ignores.
        /// </summary>
        private void treeView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TreeView)
            {
                treeView2.SelectedNode = treeView2.GetNodeAt(e.X, e.Y);      
            }
 
        }

        /// <summary>
        /// Each Display method clears the list inside BeginUpdate/EndUpdate, so only the clicked
        /// object's rows remain and the list is redrawn once.
        /// </summary>
        private void DisplayFrameProperty(FibexSchema.FRAME_TYPE AFrameObject)
        {
            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            DisplayProperty("Label", AFrameObject.SHORT_NAME);
            DisplayProperty("Size(bytes)",AFrameObject.BYTE_LENGTH.ToString());
            DisplayProperty("Type", AFrameObject.FRAME_TYPEA.ToString());
            this.listView2.EndUpdate();
        }
        private void DisplayPDUProperty(TPDU APDU)
        {
            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            DisplayProperty("Label", APDU.short_name);
            DisplayProperty("Size(bytes)", APDU.byte_length.ToString());
            DisplayProperty("PDU Type", APDU.pdu_type.ToString());
            this.listView2.EndUpdate();

        }
        /// <summary>
        /// Joins names with a comma after each one: ["A","B"] gives "A,B,", and an empty list gives
        /// "".
        /// </summary>
        private string GetNodeNamesString(List<string> AList)
        {
            string xString = "";
            for (int i = 0; i < AList.Count; i++)
            {
                xString += AList[i] + ",";
            }
            return xString;
        }

        /// <summary>
        /// Writes three rows per FrameTimes entry, numbered by entry: two entries give Slot_0,
        /// BaseCycle_0, RepCycle_0, Slot_1, BaseCycle_1, RepCycle_1. It then adds TX and RX rows
        /// with the sending and receiving node names for channel sChnIndex.
        /// </summary>
        private void DisplayTimingProperty(FRAME_TRIGGER_TYPE AFrameTriggerObject)
        {
            int TimingIdx = 0;
            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            DisplayProperty("Label", AFrameTriggerObject.FFrame.SHORT_NAME);

            for (TimingIdx = 0; TimingIdx < AFrameTriggerObject.FrameTimes.Count; TimingIdx++ )
            {
                DisplayProperty(("Slot_" + TimingIdx.ToString()), AFrameTriggerObject.FrameTimes[TimingIdx].slot.ToString());
                DisplayProperty(("BaseCycle_" + TimingIdx.ToString()), AFrameTriggerObject.FrameTimes[TimingIdx].basecycle.ToString());
                DisplayProperty(("RepCycle_" + TimingIdx.ToString()), AFrameTriggerObject.FrameTimes[TimingIdx].repetition_cycle.ToString());

            }
            DisplayProperty("TX", GetNodeNamesString(FFibexObject.GetTransmitterNodesName(sChnIndex, AFrameTriggerObject)));
            DisplayProperty("RX", GetNodeNamesString(FFibexObject.GetReceiverNodesName(sChnIndex, AFrameTriggerObject)));
            this.listView2.EndUpdate();
        }

        /// <summary>
        /// Appends one row: AItem in the first column and AValue as the only subitem in the second.
        /// Callers wrap calls in BeginUpdate/EndUpdate themselves.
        /// </summary>
        private void DisplayProperty(string AItem, string AValue)
        {
            ListViewItem xListViewItem;

            xListViewItem = new ListViewItem();
            xListViewItem.ImageIndex = 3;
            xListViewItem.Text = AItem;
            this.listView2.Items.Add(xListViewItem);
            xListViewItem.SubItems.Add(AValue);
        }

        private void DisplaySignalGroupProperty(TSignalGroup ASignalGroupObject)
        {
            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            DisplayProperty("Label", ASignalGroupObject.short_name);
            DisplayProperty("Size(Bits)", ASignalGroupObject.bit_length.ToString());
            this.listView2.EndUpdate();

        }

        /// <summary>
        /// Method and OfficialID rows appear only when signaltype is set. After the fixed rows, the
        /// compu category chooses extra rows: limits only, limits plus a coefficient text, or one
        /// pair of rows per text-table entry. Any other category adds nothing before Unit and
        /// DefaultValue.
        /// </summary>
        private void DisplaySignalProperty(TSignal ASignalObject)
        {
            string xCompuCategory;
            int textIdx=0;

            this.listView2.BeginUpdate();
            this.listView2.Items.Clear();
            DisplayProperty("Label", ASignalObject.short_name);
            if (ASignalObject.signaltype != null)
            {
                DisplayProperty("SignalType", ASignalObject.signaltype.ToString());
                if (ASignalObject.method != null)
                {
                    DisplayProperty("Method", ASignalObject.method.ToString());
                }
                if (ASignalObject.attributes != null)
                {
                    DisplayProperty("OfficialID", ASignalObject.attributes);
                }
            }
            DisplayProperty("Size(Bits)", ASignalObject.bit_length.ToString());
            DisplayProperty("CodeType", ASignalObject.coded_type.ToString());
            DisplayProperty("Encoding", ASignalObject.encoding.ToString());
            DisplayProperty("Category", ASignalObject.category.ToString());
            DisplayProperty(Localization.FeatureGate.GetString(2670), ASignalObject.compu_category.ToString());

            xCompuCategory = ASignalObject.compu_category;
            if (xCompuCategory == Localization.FeatureGate.GetString(2698))
            {
                DisplayProperty("LowerLimit", ASignalObject.lowerlimit.ToString());
                DisplayProperty("UpperLimit", ASignalObject.upperlimit.ToString());
                DisplayProperty("Coefficient", " ");
            }
            else if (xCompuCategory == "LINEAR")
            {
                DisplayProperty("LowerLimit", ASignalObject.lowerlimit.ToString());
                DisplayProperty("UpperLimit", ASignalObject.upperlimit.ToString());
                DisplayProperty("Coefficient", Localization.FeatureGate.GetString(2930) + ASignalObject.factor.ToString() + Localization.FeatureGate.GetString(2956) + ASignalObject.offset.ToString() + Localization.FeatureGate.GetString(2966) + ASignalObject.denominator.ToString());
            }
            else if (xCompuCategory == Localization.FeatureGate.GetString(2770))
            {
                // Each entry adds two rows, its lower value and its text, so three entries add six
                // rows.
                for (textIdx = 0; textIdx < ASignalObject.texttable.Count; textIdx++)
                {
                    DisplayProperty(Localization.FeatureGate.GetString(2974), ASignalObject.texttable[textIdx].value_lower.ToString());
                    DisplayProperty("TextValue", ASignalObject.texttable[textIdx].textvalue);
                }
            }

            DisplayProperty("Unit", ASignalObject.unit);
            DisplayProperty("DefaultValue", ASignalObject.defaultvalue);

            this.listView2.EndUpdate();

        }

        /// <summary>
        /// components holds only container-owned parts; the child controls are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The left panel holds a heading strip, the channel tree filling the
        /// middle, and the property tabs docked at the bottom below a splitter. splitter2 separates
        /// that panel from tabControl1, which fills the rest with the database tree. tabControl1 is
        /// added to Controls before splitter2 and panel1; WinForms docks later-added controls
        /// first, so the fill control takes only the space left after the left panel and splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uCommunicationMatrix));
            this.panel1 = new Panel();
            this.treeView1 = new TreeView();
            this.imageList1 = new ImageList(this.components);
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.splitter1 = new Splitter();
            this.panel3 = new Panel();
            this.tabControl2 = new TabControl();
            this.tabPage2 = new TabPage();
            this.listView2 = new ListView();
            this.tabPage3 = new TabPage();
            this.splitter2 = new Splitter();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.treeView2 = new TreeView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = Localization.FeatureGate.GetString(3050);
            this.panel1.Size = new Size(277, 552);
            this.panel1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new Point(0, 27);
            this.treeView1.Name = Localization.FeatureGate.GetString(3068);
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(277, 134);
            this.treeView1.TabIndex = 4;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject(Localization.FeatureGate.GetString(3090))));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, Localization.FeatureGate.GetString(3138));
            this.imageList1.Images.SetKeyName(1, Localization.FeatureGate.GetString(3196));
            this.imageList1.Images.SetKeyName(2, Localization.FeatureGate.GetString(3260));
            this.imageList1.Images.SetKeyName(3, Localization.FeatureGate.GetString(3290));
            this.imageList1.Images.SetKeyName(4, Localization.FeatureGate.GetString(3336));
            this.imageList1.Images.SetKeyName(5, Localization.FeatureGate.GetString(3434));
            this.imageList1.Images.SetKeyName(6, Localization.FeatureGate.GetString(3460));
            this.imageList1.Images.SetKeyName(7, Localization.FeatureGate.GetString(3484));
            this.imageList1.Images.SetKeyName(8, Localization.FeatureGate.GetString(3544));
            this.imageList1.Images.SetKeyName(9, Localization.FeatureGate.GetString(3686));
            this.imageList1.Images.SetKeyName(10, Localization.FeatureGate.GetString(3752));
            this.imageList1.Images.SetKeyName(11, Localization.FeatureGate.GetString(3818));
            this.imageList1.Images.SetKeyName(12, Localization.FeatureGate.GetString(3874));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = Localization.FeatureGate.GetString(3938);
            this.panel2.Size = new Size(277, 27);
            this.panel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 5);
            this.label1.Name = Localization.FeatureGate.GetString(3962);
            this.label1.Size = new Size(113, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = Localization.FeatureGate.GetString(3986);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject(Localization.FeatureGate.GetString(4026))));
            this.pictureBox1.Location = new Point(3, 5);
            this.pictureBox1.Name = Localization.FeatureGate.GetString(4064);
            this.pictureBox1.Size = new Size(16, 16);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Bottom;
            this.splitter1.Location = new Point(0, 161);
            this.splitter1.Name = Localization.FeatureGate.GetString(4090);
            this.splitter1.Size = new Size(277, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl2);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 164);
            this.panel3.Name = Localization.FeatureGate.GetString(4112);
            this.panel3.Size = new Size(277, 388);
            this.panel3.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.Location = new Point(0, 0);
            this.tabControl2.Name = Localization.FeatureGate.GetString(4142);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(277, 388);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.listView2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = Localization.FeatureGate.GetString(4168);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(269, 362);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Signal Properties Value";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // listView2
            // 
            this.listView2.Dock = DockStyle.Fill;
            this.listView2.HideSelection = false;
            this.listView2.Location = new Point(3, 3);
            this.listView2.Name = Localization.FeatureGate.GetString(4198);
            this.listView2.Size = new Size(263, 356);
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = View.Details;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = Localization.FeatureGate.GetString(4238);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(269, 362);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = Localization.FeatureGate.GetString(4260);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // splitter2
            // 
            this.splitter2.Location = new Point(277, 0);
            this.splitter2.Name = Localization.FeatureGate.GetString(4276);
            this.splitter2.Size = new Size(3, 552);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(280, 0);
            this.tabControl1.Name = Localization.FeatureGate.GetString(4298);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(799, 552);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeView2);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = Localization.FeatureGate.GetString(4316);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(791, 526);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = Localization.FeatureGate.GetString(4342);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // treeView2
            // 
            this.treeView2.Dock = DockStyle.Fill;
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList1;
            this.treeView2.Location = new Point(3, 3);
            this.treeView2.Name = Localization.FeatureGate.GetString(4378);
            this.treeView2.SelectedImageIndex = 0;
            this.treeView2.Size = new Size(785, 520);
            this.treeView2.TabIndex = 3;
            this.treeView2.Click += new EventHandler(this.treeView2_Click);
            this.treeView2.MouseDown += new MouseEventHandler(this.treeView2_MouseDown);
            // 
            // uCommunicationMatrix
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel1);
            this.Name = Localization.FeatureGate.GetString(4402);
            this.Size = new Size(1079, 552);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
