/*
 * Turns a parsed FIBEX description of a FlexRay network into lookup dictionaries and into the
 * tables of a TFlexrayNet object. LoadFibexSourceData drives the whole load in a fixed order:
 * cluster, codings and units, signals, signal groups, PDUs, frames, channels, then ECUs.
 * LoadSignal, LoadPdu and LoadFrame turn each schema element into its own record type.
 * AddPortFrame links each ECU port to a frame triggering of its channel. The per-channel ECU maps
 * built last are what GetTransmitterNodesName and GetReceiverNodesName search. The one-line static
 * helpers at the end each cast an object argument to a schema or collection type and return one
 * member, so an argument of the wrong type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq; 

namespace SolvaNix
{
    /// <summary>
    /// Holds both the raw schema objects and the converted records, keyed by FIBEX id, so callers
    /// can move between an id, its schema element and its converted form.
    /// </summary>
    public class uFibex
    {
        /// <summary>
        /// Source document given to the constructor; every step of LoadFibexSourceData reads from
        /// it.
        /// </summary>
        private FibexSchema.FIBEX FFibex;
        public string FClusterName;
        public Dictionary<string, UnitSchema.UNIT> FUnitRefList;
        /// <summary>
        /// Codings keyed by coding id; LoadSignal resolves a signal's CODING_REF against this map,
        /// and a signal whose coding is missing here keeps no coding data.
        /// </summary>
        public Dictionary<string, FibexSchema.CODING_TYPE> FSignalCodingList;
        public Dictionary<string, TSignalGroup> uSignalGroupList;
        public Dictionary<string, TSignal> uSignalList;
        /// <summary>
        /// Raw schema frames keyed by the same frame id as uFFrameList, so each id can be looked up
        /// in either form.
        /// </summary>
        public Dictionary<string, FibexSchema.FRAME_TYPE> FFrameList;
        public Dictionary<string, TFrame> uFFrameList;
        public Dictionary<string, TPDU> uFPDUList;
        /// <summary>
        /// One ECU map per channel slot, indexed by the channel's position in FChannelList and
        /// keyed by ECU id; only ECUs with a connector on that channel are entered.
        /// </summary>
        public Dictionary<string, ECU_TYPE_User>[] FECUListOfChannel;
        public List<CHANNEL_User> FChannelList;

        public flexray.CLUSTER_TYPE FCluster; 
        /// <summary>
        /// Target of the converted data; its signal, signal group, PDU, frame and ECU tables are
        /// refilled by LoadFibexSourceData.
        /// </summary>
        public TFlexrayNet FFlexrayNetObject;

        /// <summary>
        /// Only allocates empty containers and stores the source; nothing is read from ASrc until
        /// LoadFibexSourceData runs.
        /// </summary>
        public uFibex(FibexSchema.FIBEX ASrc)
        {
            FClusterName = "";
            FUnitRefList = new Dictionary<string, UnitSchema.UNIT>();
            FSignalCodingList = new Dictionary<string, FibexSchema.CODING_TYPE>();
            uSignalGroupList = new Dictionary<string, TSignalGroup>();
            uSignalList = new Dictionary<string, TSignal>();
            FFrameList = new Dictionary<string, FibexSchema.FRAME_TYPE>();
            uFFrameList = new Dictionary<string, TFrame>();
            uFPDUList = new Dictionary<string, TPDU>();
            // Two slots, one per FlexRay channel (A and B); both are allocated below so the
            // lookups never meet a null slot.
            FECUListOfChannel = new Dictionary<string, ECU_TYPE_User>[2];
            FChannelList = new List<CHANNEL_User>();
            FFlexrayNetObject = new TFlexrayNet();
            FFibex = ASrc;
            FECUListOfChannel[0] = new Dictionary<string, ECU_TYPE_User>();
            FECUListOfChannel[1] = new Dictionary<string, ECU_TYPE_User>();
        }

        /// <summary>
        /// Lists the ECUs on channel slot AChannel whose transmit map holds a key equal to
        /// ATrigger.FIDRef; those keys are the frame-triggering ids stored by AddPortFrame.
        /// AChannel must be 0 or 1, or the array index throws IndexOutOfRangeException, and the
        /// result is empty when no ECU sends that triggering or before LoadFibexSourceData has run.
        /// </summary>
        public List<string> GetTransmitterNodesName(int AChannel, FRAME_TRIGGER_TYPE ATrigger)
        {
            List<string> nodeNames = new List<string>();
            foreach (String ecuKey in FECUListOfChannel[AChannel].Keys)
            {
                if (FECUListOfChannel[AChannel][ecuKey].FFrameTxTriggerList.Keys.Contains(ATrigger.FIDRef))
                    nodeNames.Add(FECUListOfChannel[AChannel][ecuKey].FECU.SHORT_NAME);
            }

            return nodeNames;
        }

        /// <summary>
        /// Mirror of GetTransmitterNodesName that tests each ECU's receive map, which is filled
        /// from connector input ports.
        /// </summary>
        public List<string> GetReceiverNodesName(int AChannel, FRAME_TRIGGER_TYPE ATrigger)
        {
            List<string> nodeNames = new List<string>();
            foreach (String ecuKey in FECUListOfChannel[AChannel].Keys)
            {
                if (FECUListOfChannel[AChannel][ecuKey].FFrameRxTriggerList.Keys.Contains(ATrigger.FIDRef))
                    nodeNames.Add(FECUListOfChannel[AChannel][ecuKey].FECU.SHORT_NAME);
            }


            return nodeNames;
        }

        /// <summary>
        /// The order matters: signals look up codings and units loaded in step 2, and step 8
        /// resolves ports against the frame triggerings of the channels loaded in step 7. Steps 3
        /// to 6 and step 8 empty their dictionary and list before filling them, so a second call
        /// rebuilds those collections rather than appending. Dictionary.Add throws
        /// ArgumentException when two elements share an id.
        /// </summary>
        public void LoadFibexSourceData()
        {
            object elements = GetElements(FFibex);

            //1- Cluster
            FCluster = (flexray.CLUSTER_TYPE)((FibexSchema.CLUSTERS)GetClusters(elements)).CLUSTER[0];
            FClusterName = (string)GetClusterShortName(FCluster);
            // The cluster's parameters are copied into the net object's cluster record here,
            // before any signal or frame is read.
            LoadClusterParameters(FFlexrayNetObject.cluster, FCluster);

            //2- Codings and units
            CodingUnitLoader.CodingLoader.LoadCodingsAndUnits(FFibex, FSignalCodingList, FUnitRefList);

            //3- Signals
            ClearSignalList(FFlexrayNetObject.signalTable);
            ClearSignalDictionary(uSignalList);
            // Each signal goes into both the id dictionary and the net's signal table, so the two
            // always hold the same signals in document order.
            foreach (FibexSchema.SIGNAL_TYPE signal in ((FibexSchema.SIGNALS)GetSignals(elements)).SIGNAL)
            {
                TSignal xSignal = LoadSignal(signal);
                uSignalList.Add(xSignal.id, xSignal);
                FFlexrayNetObject.signalTable.Add(xSignal);
            }

            //4- Signal groups
            ClearSignalGroupList(FFlexrayNetObject.signalGroupTable);
            ClearSignalGroupDictionary(uSignalGroupList);
            // Requirements and their signal groups are optional in the source, so this step is
            // skipped when either is absent instead of throwing.
            object requirements = GetRequirements(FFibex);
            if (requirements != null && GetSignalGroups(requirements) != null)
            {
                foreach (FibexSchema.SIGNAL_GROUP_TYPE signalGroup in ((FibexSchema.SIGNAL_GROUPS)GetSignalGroups(requirements)).SIGNAL_GROUP)
                {
                    TSignalGroup xSignalGroup = new TSignalGroup();
                    LoadSignalGroupParameters(xSignalGroup, signalGroup);
                    uSignalGroupList.Add(xSignalGroup.id, xSignalGroup);
                    FFlexrayNetObject.signalGroupTable.Add(xSignalGroup);
                }
            }

            //5- PDUs
            ClearPduDictionary(uFPDUList);
            ClearPduList(FFlexrayNetObject.pduTable);
            // Like signals, every PDU is entered both by id and into the net's PDU table.
            foreach (FibexSchema.PDU_TYPE pdu in ((FibexSchema.PDUS)GetPdus(elements)).PDU)
            {
                TPDU xPDU = LoadPdu(pdu);
                uFPDUList.Add(xPDU.id, xPDU);
                FFlexrayNetObject.pduTable.Add(xPDU);
            }

            //6- Frames
            ClearFrameDictionary(FFrameList);
            ClearTFrameDictionary(uFFrameList);
            ClearTFrameList(FFlexrayNetObject.frameTable);
            foreach (FibexSchema.FRAME_TYPE frame in ((FibexSchema.FRAMES)GetFrames(elements)).FRAME)
            {
                TFrame xFrame = LoadFrame(frame);
                // The raw schema frame is stored under the converted frame's id, which LoadFrame
                // copies from the same element, so both frame dictionaries share keys.
                FFrameList.Add(xFrame.id, frame);
                uFFrameList.Add(xFrame.id, xFrame);
                FFlexrayNetObject.frameTable.Add(xFrame);
            }

            //7- Channels
            FibexChannelLoader.FibexLoader.LoadChannels(FFibex, FChannelList);
            // Hands the loaded channel list to the net object; step 8 later reads channelList by
            // the same index as FChannelList.
            FFlexrayNetObject.LoadChannelList(FChannelList);

            //8- ECUs, and the frames each sends and receives on each channel
            FibexSchema.ECUS ecus = (FibexSchema.ECUS)GetEcus(elements);
            ClearEcuList(FFlexrayNetObject.ecuTable);
            foreach (FibexSchema.ECU_TYPE ecu in ecus.ECU)
            {
                TECU xECU = new TECU();
                xECU.id = (string)GetEcuId(ecu);
                xECU.short_name = (string)GetEcuShortName(ecu);
                if (GetConnectors(ecu) != null)
                {
                    foreach (FibexSchema.ICONNECTOR_TYPE connector in ((FibexSchema.CONNECTORS)GetConnectors(ecu)).CONNECTOR)
                    {
                        // Connectors not flagged as wake-up channels add nothing.
                        if (!IsWakeUpChannel(connector))
                            continue;
                        // The connector's channel reference is compared with every loaded channel
                        // id, and each matching channel adds its name.
                        foreach (CHANNEL_User channel in FChannelList)
                        {
                            if (StringEquals(GetChannelRefId(GetChannelRef(connector)), channel.id))
                                xECU.wake_up_channels.Add(channel.FChannelName);
                        }
                    }
                }
                FFlexrayNetObject.ecuTable.Add(xECU);
            }

            // Second pass, per channel: the loop stops at whichever is smaller, the channel count
            // or the two ECU map slots, so a third channel would get no ECU maps.
            for (int chnIdx = 0; chnIdx < GetChannelCount(FChannelList) && chnIdx < FECUListOfChannel.Length; chnIdx++)
            {
                CHANNEL_User channel = FChannelList[chnIdx];
                ClearEcuDictionary(FECUListOfChannel[chnIdx]);
                foreach (FibexSchema.ECU_TYPE ecu in ecus.ECU)
                {
                    // Only the first connector of this ECU on this channel is used, and an ECU
                    // with no connector there is left out of this channel's map.
                    FibexSchema.ICONNECTOR_TYPE connector = FindConnector(ecu, channel.id);
                    if (connector == null)
                        continue;
                    ECU_TYPE_User xECUUser = new ECU_TYPE_User(ecu);
                    TECURef xECURef = new TECURef();
                    // The same ECU id keys both the per-channel map entry and the reference added
                    // to the net's channel.
                    xECURef.reference_ecu_id = (string)GetEcuId(ecu);
                    if (GetOutputs(connector) != null)
                    {
                        // Output ports describe frames the ECU transmits; each one fills the
                        // transmit trigger map and the Tx frame list.
                        foreach (FibexSchema.ECU_PORT_TYPE port in ((FibexSchema.OUTPUTS)GetOutputs(connector)).OUTPUT_PORT)
                            AddPortFrame(channel, port, xECUUser.FFrameTxTriggerList, xECURef.TxFrames);
                    }
                    if (GetInputs(connector) != null)
                    {
                        // Input ports fill the receive side the same way.
                        foreach (FibexSchema.ECU_PORT_TYPE port in ((FibexSchema.INPUTS)GetInputs(connector)).INPUT_PORT)
                            AddPortFrame(channel, port, xECUUser.FFrameRxTriggerList, xECURef.RxFrames);
                    }
                    FECUListOfChannel[chnIdx].Add(xECURef.reference_ecu_id, xECUUser);
                    FFlexrayNetObject.channelList[chnIdx].ref_ecu_list.Add(xECURef);
                }
            }
        }

        /// <summary>
        /// Resolves a port's frame-triggering reference against the triggerings of AChannel. A
        /// reference not found on that channel is skipped without error. On a hit the triggering is
        /// stored under its id, and a frame reference with that id, the triggered frame's id and
        /// its timings is added to AFrameRefList.
        /// </summary>
        private static void AddPortFrame(CHANNEL_User AChannel, FibexSchema.ECU_PORT_TYPE APort, Dictionary<string, FRAME_TRIGGER_TYPE> ATriggerList, List<TFrameRef> AFrameRefList)
        {
            string triggeringId = (string)GetFrameTriggeringRefId(GetFrameTriggeringRef(APort));
            FRAME_TRIGGER_TYPE xTrigger;
            if (!AChannel.FFrameTriggerList.TryGetValue(triggeringId, out xTrigger))
                return;
            // The indexer assignment lets two ports name the same triggering, where Add would
            // throw; the dictionary keeps one entry while the list gets one per port.
            ATriggerList[triggeringId] = xTrigger;
            TFrameRef xFrameRef = new TFrameRef();
            xFrameRef.frame_triggering_id = triggeringId;
            xFrameRef.frame_id = xTrigger.FFrame.ID;
            xFrameRef.timings = xTrigger.FrameTimes;
            AFrameRefList.Add(xFrameRef);
        }

        /// <summary>
        /// Builds a TSignal from its id, short name and default value, then adds coding data when
        /// the coding reference resolves in FSignalCodingList, and manufacturer attributes when an
        /// extension is present.
        /// </summary>
        private TSignal LoadSignal(FibexSchema.SIGNAL_TYPE ASignal)
        {
            TSignal xSignal = new TSignal();
            xSignal.id = (string)GetSignalId(ASignal);
            xSignal.short_name = ASignal.SHORT_NAME;
            // A null or empty default leaves the TSignal's own default untouched.
            if (!IsNullOrEmptyString(ASignal.DEFAULT_VALUE))
                xSignal.defaultvalue = ASignal.DEFAULT_VALUE;

            FibexSchema.CODING_TYPE xCoding;
            object codingRef = GetSignalCodingRef(ASignal);
            if (codingRef != null && FSignalCodingList.TryGetValue((string)GetCodingRefId(codingRef), out xCoding))
                LoadSignalCoding(xSignal, xCoding);

            // Extension elements are matched by lower-cased name, so name case does not matter;
            // unknown names are ignored, and a repeated name keeps the last text.
            if (ASignal.MANUFACTURER_EXTENSION != null)
            {
                TSignalAttributes xAttributes = new TSignalAttributes();
                foreach (LiquidTechnologies.Runtime.Element element in ASignal.MANUFACTURER_EXTENSION.Any)
                {
                    string text = (string)GetElementText(element);
                    switch ((string)ToLowerString(GetElementName(element)))
                    {
                        case "gensigdataid": xAttributes.GenSigDataId = text; break;
                        case "gensigfunctype": xAttributes.GenSigFuncType = text; break;
                        case "gensigsendtype": xAttributes.GenSigSendType = text; break;
                        case "gensigstartvalue": xAttributes.GenSigStartValue = text; break;
                        case "siggroup": xAttributes.SigGroup = text; break;
                    }
                }
                // Signal type and send method are copied from the parsed attributes; they stay
                // null when the matching element is absent.
                xSignal.signaltype = xAttributes.GenSigFuncType;
                xSignal.method = xAttributes.GenSigSendType;
                xSignal.attributes = xAttributes.ToJson();
            }
            return xSignal;
        }

        /// <summary>
        /// Copies the coded type, then reads only the first computation method: its category,
        /// limits, unit name and scale data.
        /// </summary>
        private void LoadSignalCoding(TSignal ASignal, FibexSchema.CODING_TYPE ACoding)
        {
            // Without a CODED_TYPE the bit length and type fields keep their defaults, but the
            // computation method below is still read.
            if (ACoding.CODED_TYPE != null)
            {
                ASignal.bit_length = ACoding.CODED_TYPE.BIT_LENGTH;
                ASignal.coded_type = ACoding.CODED_TYPE.BASE_DATA_TYPE ?? "";
                ASignal.encoding = ACoding.CODED_TYPE.ENCODING ?? "";
                ASignal.category = ACoding.CODED_TYPE.CATEGORY ?? "";
            }
            // No computation methods means no category, limits, unit or scaling on the signal.
            if (ACoding.COMPU_METHODS == null || ACoding.COMPU_METHODS.COMPU_METHOD.Count == 0)
                return;

            UnitSchema.COMPU_METHOD xMethod = ACoding.COMPU_METHODS.COMPU_METHOD[0];
            ASignal.compu_category = xMethod.CATEGORY ?? "";
            if (xMethod.PHYS_CONSTRS != null && xMethod.PHYS_CONSTRS.SCALE_CONSTR != null)
            {
                ASignal.lowerlimit = xMethod.PHYS_CONSTRS.SCALE_CONSTR.LOWER_LIMIT ?? "";
                ASignal.upperlimit = xMethod.PHYS_CONSTRS.SCALE_CONSTR.UPPER_LIMIT ?? "";
            }
            UnitSchema.UNIT xUnit;
            // The unit reference is looked up in FUnitRefList; an unknown id leaves the unit
            // unset.
            if (xMethod.UNIT_REF != null && FUnitRefList.TryGetValue(xMethod.UNIT_REF.ID_REF, out xUnit))
                ASignal.unit = xUnit.DISPLAY_NAME ?? "";
            if (xMethod.COMPU_INTERNAL_TO_PHYS == null || xMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES == null)
                return;

            // Category names are compared case-sensitively; a category other than LINEAR or
            // TEXTTABLE adds no scaling data.
            foreach (UnitSchema.COMPU_SCALE xScale in xMethod.COMPU_INTERNAL_TO_PHYS.COMPU_SCALES.COMPU_SCALE)
            {
                if (ASignal.compu_category == "LINEAR" && xScale.COMPU_RATIONAL_COEFFS != null)
                {
                    // Numerator V[0] is the offset and V[1] the factor, so numerator {-40, 0.5}
                    // with denominator {1} gives offset -40, factor 0.5, denominator 1. The loop
                    // stops at the first scale carrying coefficients.
                    ASignal.factor = xScale.COMPU_RATIONAL_COEFFS.COMPU_NUMERATOR.V[1];
                    ASignal.offset = xScale.COMPU_RATIONAL_COEFFS.COMPU_NUMERATOR.V[0];
                    ASignal.denominator = xScale.COMPU_RATIONAL_COEFFS.COMPU_DENOMINATOR.V[0];
                    break;
                }
                // Text table scales are all collected, each as a lower limit, upper limit and text
                // value.
                if (ASignal.compu_category == "TEXTTABLE" && xScale.COMPU_CONST != null)
                    ASignal.texttable.Add(new TEXT_NODE(xScale.LOWER_LIMIT, xScale.UPPER_LIMIT, xScale.COMPU_CONST.VT));
            }
        }

        /// <summary>
        /// Converts a PDU: its header fields, then its signal instances, then, if it is
        /// multiplexed, its switch and switched PDU instances.
        /// </summary>
        private static TPDU LoadPdu(FibexSchema.PDU_TYPE APdu)
        {
            TPDU xPDU = new TPDU();
            xPDU.id = (string)GetPduId(APdu);
            xPDU.short_name = (string)GetPduShortName(APdu);
            // Only the first description is kept.
            if (APdu.DESC.Count > 0)
                xPDU.description = (string)GetDescPrimitiveValue(APdu.DESC[0]);
            // The PDU type is stored as the enum member's name.
            xPDU.pdu_type = GetPduType(APdu).ToString();
            xPDU.byte_length = GetPduByteLength(APdu);

            object choice = GetPduTypeChoice(APdu);
            // A PDU without a type choice is returned with header fields only.
            if (choice == null)
                return xPDU;
            if (GetSignalInstances(choice) != null)
            {
                // Each signal instance records the referenced signal id, its bit position and its
                // byte order.
                foreach (FibexSchema.SIGNAL_INSTANCE_TYPE instance in ((FibexSchema.SIGNAL_INSTANCES)GetSignalInstances(choice)).SIGNAL_INSTANCE)
                {
                    TSignalRef xSignalRef = new TSignalRef();
                    xSignalRef.signal_ref_id = (string)GetSignalRefId(GetSignalInstanceSignalRef(instance));
                    object choiceSeq = GetSignalInstanceTypeChoiceSeq(GetSignalInstanceTypeChoice(instance));
                    xSignalRef.bit_position = GetBitPosition(choiceSeq);
                    xSignalRef.is_high_low_byte_order = IsHighLowByteOrder(choiceSeq);
                    xPDU.signal_instances.Add(xSignalRef);
                }
            }

            // The signal instances and the multiplexer are read from the same choice object, so
            // one PDU can carry both.
            FibexSchema.MULTIPLEXER_TYPE multiplexer = ((FibexSchema.PDU_TYPE_Type_Seq_Choice)choice).MULTIPLEXER;
            if (multiplexer == null)
                return xPDU;
            object switchValue = GetSwitch(multiplexer);
            xPDU.switch_name = (string)GetSwitchShortName(switchValue);
            xPDU.switch_bit_length = GetSwitchBitLength(switchValue);
            // The switch's position and byte order are read through the same sequence type as
            // signal positions.
            object switchSeq = GetSwitchChoiceSeq(GetSwitchTypeChoice(switchValue));
            xPDU.switch_bit_position = GetBitPosition(switchSeq);
            xPDU.switch_is_high_low_byte_order = IsHighLowByteOrder(switchSeq);
            // Each switched instance maps a switch code to the id of the PDU it stands for.
            foreach (FibexSchema.SWITCHED_PDU_INSTANCE switchedPdu in ((FibexSchema.SWITCHED_PDU_INSTANCES)GetSwitchedPduInstances(GetDynamicPart(multiplexer))).SWITCHED_PDU_INSTANCE)
            {
                PDUSwitchedInstance xSwitched = new PDUSwitchedInstance();
                xSwitched.id = (string)GetSwitchedPduId(switchedPdu);
                xSwitched.pdu_ref_id = (string)GetPduRefId(GetSwitchedPduRef(switchedPdu));
                xSwitched.switch_code = GetSwitchCode(switchedPdu);
                xPDU.switched_pdu_instances.Add(xSwitched);
            }
            return xPDU;
        }

        /// <summary>
        /// Converts a frame's id, short name and byte length, then lists the PDUs placed in it with
        /// their bit positions and byte orders.
        /// </summary>
        private static TFrame LoadFrame(FibexSchema.FRAME_TYPE AFrame)
        {
            TFrame xFrame = new TFrame();
            xFrame.id = (string)GetFrameId(AFrame);
            xFrame.short_name = (string)GetFrameShortName(AFrame);
            xFrame.byte_length = GetFrameByteLength(AFrame);
            // A frame without PDU instances is returned with no PDU instances listed.
            if (GetFramePduInstances(AFrame) == null)
                return xFrame;
            foreach (FibexSchema.PDU_INSTANCE_TYPE instance in ((FibexSchema.PDU_INSTANCES)GetFramePduInstances(AFrame)).PDU_INSTANCE)
            {
                TFrame.TPDUInstance xInstance = new TFrame.TPDUInstance();
                xInstance.pdu_ref_id = (string)GetPduRefId(GetPduInstanceRef(instance));
                object choiceSeq = GetPduInstanceChoiceSeq(GetPduInstanceTypeChoice(instance));
                xInstance.bit_position = GetBitPosition(choiceSeq);
                xInstance.is_high_low_byte_order = IsHighLowByteOrder(choiceSeq);
                xFrame.pdu_instances.Add(xInstance);
            }
            return xFrame;
        }

        /// <summary>
        /// Returns the first connector of AECU whose channel reference equals AChannelId, using
        /// ordinal string comparison, or null when the ECU has no connectors or none on that
        /// channel.
        /// </summary>
        internal FibexSchema.ICONNECTOR_TYPE FindConnector(FibexSchema.ECU_TYPE AECU, string AChannelId)
        {
            if (AECU.CONNECTORS != null)
            {
                for (int i = 0; i < AECU.CONNECTORS.CONNECTOR.Count; i++)
                {
                    if (AECU.CONNECTORS.CONNECTOR[i].CHANNEL_REF.ID_REF == AChannelId)
                        return AECU.CONNECTORS.CONNECTOR[i];
                }
            }

            return null;
        }

        internal static object GetConnectors(object ecu) { return ((FibexSchema.ECU_TYPE)ecu).CONNECTORS; }
        internal static object GetChannelRef(object connector) { return ((FibexSchema.ICONNECTOR_TYPE)connector).CHANNEL_REF; }
        internal static object GetChannelRefId(object channelRef) { return ((FibexSchema.CHANNEL_REF)channelRef).ID_REF; }
        /// <summary>
        /// Casts both arguments to string and compares them by value; two nulls count as equal.
        /// </summary>
        internal static bool StringEquals(object left, object right) { return (string)left == (string)right; }
        internal static int GetCollectionCount(object collection) { return ((LiquidTechnologies.Runtime.XmlCollectionBase)collection).Count; }
        internal static object GetElements(object fibex) { return ((FibexSchema.FIBEX)fibex).ELEMENTS; }
        internal static object GetClusters(object elements) { return ((FibexSchema.ELEMENTS)elements).CLUSTERS; }
        internal static object GetClusterShortName(object cluster) { return ((flexray.CLUSTER_TYPE)cluster).SHORT_NAME; }
        internal static void LoadClusterParameters(object target, object cluster) { ((TCluster)target).LoadParameter((flexray.CLUSTER_TYPE)cluster); }
        internal static void ClearSignalList(object list) { ((List<TSignal>)list).Clear(); }
        internal static void ClearSignalDictionary(object dictionary) { ((Dictionary<string, TSignal>)dictionary).Clear(); }
        internal static object GetSignals(object elements) { return ((FibexSchema.ELEMENTS)elements).SIGNALS; }
        internal static object GetSignalCodingRef(object signal) { return ((FibexSchema.SIGNAL_TYPE)signal).CODING_REF; }
        internal static object GetCodingRefId(object codingRef) { return ((FibexSchema.CODING_REF)codingRef).ID_REF; }
        internal static object GetSignalId(object signal) { return ((FibexSchema.SIGNAL_TYPE)signal).ID; }
        internal static void ClearSignalGroupList(object list) { ((List<TSignalGroup>)list).Clear(); }
        internal static void ClearSignalGroupDictionary(object dictionary) { ((Dictionary<string, TSignalGroup>)dictionary).Clear(); }
        internal static object GetRequirements(object fibex) { return ((FibexSchema.FIBEX)fibex).REQUIREMENTS; }
        internal static object GetSignalGroups(object requirements) { return ((FibexSchema.REQUIREMENTS)requirements).SIGNAL_GROUPS; }
        internal static void LoadSignalGroupParameters(object target, object signalGroup) { ((TSignalGroup)target).LoadParameter((FibexSchema.SIGNAL_GROUP_TYPE)signalGroup); }
        /// <summary>
        /// Returns true for null as well as for an empty string.
        /// </summary>
        internal static bool IsNullOrEmptyString(object value) { return string.IsNullOrEmpty((string)value); }
        internal static object ConcatStrings(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        internal static bool EnumeratorMoveNext(object enumerator) { return ((System.Collections.IEnumerator)enumerator).MoveNext(); }
        internal static void DisposeObject(object disposable) { ((IDisposable)disposable).Dispose(); }
        internal static void ClearPduDictionary(object dictionary) { ((Dictionary<string, TPDU>)dictionary).Clear(); }
        internal static void ClearPduList(object list) { ((List<TPDU>)list).Clear(); }
        internal static object GetPdus(object elements) { return ((FibexSchema.ELEMENTS)elements).PDUS; }
        internal static object GetPduId(object pdu) { return ((FibexSchema.PDU_TYPE)pdu).ID; }
        internal static object GetPduShortName(object pdu) { return ((FibexSchema.PDU_TYPE)pdu).SHORT_NAME; }
        internal static object GetDescPrimitiveValue(object desc) { return ((UnitSchema.DESC)desc).PrimitiveValue; }
        internal static FibexSchema.Enumerations.PDUTYPE GetPduType(object pdu) { return ((FibexSchema.PDU_TYPE)pdu).PDU_TYPEA; }
        internal static uint GetPduByteLength(object pdu) { return ((FibexSchema.PDU_TYPE)pdu).BYTE_LENGTH; }
        internal static void ClearSignalRefList(object list) { ((List<TSignalRef>)list).Clear(); }
        internal static object GetPduTypeChoice(object pdu) { return ((FibexSchema.PDU_TYPE)pdu).PDU_TYPE_Type_Seq_Choice; }
        internal static object GetSignalInstances(object pduChoice) { return ((FibexSchema.PDU_TYPE_Type_Seq_Choice)pduChoice).SIGNAL_INSTANCES; }
        internal static object GetSignalInstanceTypeChoice(object signalInstance) { return ((FibexSchema.SIGNAL_INSTANCE_TYPE)signalInstance).SIGNAL_INSTANCE_TYPE_Choice; }
        internal static object GetSignalInstanceTypeChoiceSeq(object choice) { return ((FibexSchema.SIGNAL_INSTANCE_TYPE_Choice)choice).SIGNAL_INSTANCE_TYPE_Choice_Seq; }
        /// <summary>
        /// Shared by signal, switch and PDU instance positions, since all three expose a sequence
        /// of this type.
        /// </summary>
        internal static ushort GetBitPosition(object choiceSeq) { return ((FibexSchema.SIGNAL_INSTANCE_TYPE_Choice_Seq)choiceSeq).BIT_POSITION; }
        internal static bool IsHighLowByteOrder(object choiceSeq) { return ((FibexSchema.SIGNAL_INSTANCE_TYPE_Choice_Seq)choiceSeq).IS_HIGH_LOW_BYTE_ORDER; }
        internal static object GetSignalInstanceSignalRef(object signalInstance) { return ((FibexSchema.SIGNAL_INSTANCE_TYPE)signalInstance).SIGNAL_REF; }
        internal static object GetSignalRefId(object signalRef) { return ((FibexSchema.SIGNAL_REFA)signalRef).ID_REF; }
        internal static object GetSwitch(object multiplexer) { return ((FibexSchema.MULTIPLEXER_TYPE)multiplexer).switch_; }
        internal static object GetSwitchShortName(object switchValue) { return ((FibexSchema.switch_)switchValue).SHORT_NAME; }
        internal static uint GetSwitchBitLength(object switchValue) { return ((FibexSchema.switch_)switchValue).BIT_LENGTH; }
        internal static object GetSwitchTypeChoice(object switchValue) { return ((FibexSchema.switch_)switchValue).SWITCH_Type_Seq_Choice; }
        internal static object GetSwitchChoiceSeq(object switchChoice) { return ((FibexSchema.SWITCH_Type_Seq_Choice)switchChoice).SIGNAL_INSTANCE_TYPE_Choice_Seq; }
        internal static void ClearSwitchedPduInstances(object list) { ((List<PDUSwitchedInstance>)list).Clear(); }
        internal static object GetDynamicPart(object multiplexer) { return ((FibexSchema.MULTIPLEXER_TYPE)multiplexer).DYNAMIC_PART; }
        internal static object GetSwitchedPduInstances(object dynamicPart) { return ((FibexSchema.DYNAMIC_PART)dynamicPart).SWITCHED_PDU_INSTANCES; }
        internal static object GetSwitchedPduId(object switchedPdu) { return ((FibexSchema.SWITCHED_PDU_INSTANCE)switchedPdu).ID; }
        internal static object GetSwitchedPduRef(object switchedPdu) { return ((FibexSchema.SWITCHED_PDU_INSTANCE)switchedPdu).PDU_REF; }
        internal static object GetPduRefId(object pduRef) { return ((FibexSchema.PDU_REF)pduRef).ID_REF; }
        internal static ulong GetSwitchCode(object switchedPdu) { return ((FibexSchema.SWITCHED_PDU_INSTANCE)switchedPdu).SWITCH_CODE; }
        internal static void ClearFrameDictionary(object dictionary) { ((Dictionary<string, FibexSchema.FRAME_TYPE>)dictionary).Clear(); }
        internal static void ClearTFrameDictionary(object dictionary) { ((Dictionary<string, TFrame>)dictionary).Clear(); }
        internal static void ClearTFrameList(object list) { ((List<TFrame>)list).Clear(); }
        internal static object GetFrames(object elements) { return ((FibexSchema.ELEMENTS)elements).FRAMES; }
        internal static object GetFrameId(object frame) { return ((FibexSchema.FRAME_TYPE)frame).ID; }
        internal static object GetFrameShortName(object frame) { return ((FibexSchema.FRAME_TYPE)frame).SHORT_NAME; }
        internal static uint GetFrameByteLength(object frame) { return ((FibexSchema.FRAME_TYPE)frame).BYTE_LENGTH; }
        internal static object GetFramePduInstances(object frame) { return ((FibexSchema.FRAME_TYPE)frame).PDU_INSTANCES; }
        internal static object GetPduInstanceRef(object pduInstance) { return ((FibexSchema.PDU_INSTANCE_TYPE)pduInstance).PDU_REF; }
        internal static object GetPduInstanceTypeChoice(object pduInstance) { return ((FibexSchema.PDU_INSTANCE_TYPE)pduInstance).PDU_INSTANCE_TYPE_Type_Seq_Choice; }
        internal static object GetPduInstanceChoiceSeq(object pduInstanceChoice) { return ((FibexSchema.PDU_INSTANCE_TYPE_Type_Seq_Choice)pduInstanceChoice).SIGNAL_INSTANCE_TYPE_Choice_Seq; }
        internal static void ClearEcuList(object list) { ((List<TECU>)list).Clear(); }
        internal static object GetEcus(object elements) { return ((FibexSchema.ELEMENTS)elements).ECUS; }
        internal static object GetXmlNamespace(object xmlObject) { return ((LiquidTechnologies.Runtime.XmlObjectInterface)xmlObject).Namespace; }
        internal static object GetElementName(object element) { return ((LiquidTechnologies.Runtime.Element)element).Name; }
        internal static object GetElementText(object element) { return ((LiquidTechnologies.Runtime.Element)element).Text; }
        /// <summary>
        /// Lower-cases with the current culture; used to match manufacturer extension names.
        /// </summary>
        internal static object ToLowerString(object value) { return ((string)value).ToLower(); }
        /// <summary>
        /// Reads the wake-up flag after casting to the flexray connector type, not to the schema
        /// interface used by the other connector helpers.
        /// </summary>
        internal static bool IsWakeUpChannel(object connector) { return ((flexray.CONNECTOR_TYPE)connector).WAKE_UP_CHANNEL; }
        internal static object GetControllers(object ecu) { return ((FibexSchema.ECU_TYPE)ecu).CONTROLLERS; }
        internal static void WriteConsoleLine(object text) { Console.WriteLine((string)text); }
        internal static object GetEcuId(object ecu) { return ((FibexSchema.ECU_TYPE)ecu).ID; }
        internal static object GetEcuShortName(object ecu) { return ((FibexSchema.ECU_TYPE)ecu).SHORT_NAME; }
        internal static void ClearEcuDictionary(object dictionary) { ((Dictionary<string, ECU_TYPE_User>)dictionary).Clear(); }
        internal static bool StringNotEquals(object left, object right) { return (string)left != (string)right; }
        internal static object GetOutputs(object connector) { return ((FibexSchema.ICONNECTOR_TYPE)connector).OUTPUTS; }
        internal static object GetFrameTriggeringRef(object ecuPort) { return ((FibexSchema.ECU_PORT_TYPE)ecuPort).FRAME_TRIGGERING_REF; }
        internal static object GetFrameTriggeringRefId(object triggeringRef) { return ((FibexSchema.FRAME_TRIGGERING_REF)triggeringRef).ID_REF; }
        internal static object GetInputs(object connector) { return ((FibexSchema.ICONNECTOR_TYPE)connector).INPUTS; }
        internal static void ClearFrameTriggerDictionary(object dictionary) { ((Dictionary<string, FRAME_TRIGGER_TYPE>)dictionary).Clear(); }
        internal static void ClearTecuRefList(object list) { ((List<TECURef>)list).Clear(); }
        internal static void ClearIntList(object list) { ((List<int>)list).Clear(); }
        internal static int GetFrameTimingCount(object list) { return ((List<FrameTiming>)list).Count; }
        /// <summary>
        /// Bounds the per-channel loop in LoadFibexSourceData together with the length of
        /// FECUListOfChannel.
        /// </summary>
        internal static int GetChannelCount(object list) { return ((List<CHANNEL_User>)list).Count; }
    }
}
