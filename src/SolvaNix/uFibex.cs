using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq; 

namespace SolvaNix
{
    public class uFibex
    {
        private FibexSchema.FIBEX FFibex;
        public string FClusterName;
        public Dictionary<string, UnitSchema.UNIT> FUnitRefList;
        public Dictionary<string, FibexSchema.CODING_TYPE> FSignalCodingList;
        public Dictionary<string, TSignalGroup> uSignalGroupList;
        public Dictionary<string, TSignal> uSignalList;
        public Dictionary<string, FibexSchema.FRAME_TYPE> FFrameList;
        public Dictionary<string, TFrame> uFFrameList;
        public Dictionary<string, TPDU> uFPDUList;
        public Dictionary<string, ECU_TYPE_User>[] FECUListOfChannel;
        public List<CHANNEL_User> FChannelList;

        public flexray.CLUSTER_TYPE FCluster; 
        public TFlexrayNet FFlexrayNetObject;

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
            FECUListOfChannel = new Dictionary<string, ECU_TYPE_User>[2];
            FChannelList = new List<CHANNEL_User>();
            FFlexrayNetObject = new TFlexrayNet();
            FFibex = ASrc;
            FECUListOfChannel[0] = new Dictionary<string, ECU_TYPE_User>();
            FECUListOfChannel[1] = new Dictionary<string, ECU_TYPE_User>();
        }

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

        private FibexSchema.ICONNECTOR_TYPE FindConnector(FibexSchema.ECU_TYPE AECU, string AChannelId)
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
        internal static object ToLowerString(object value) { return ((string)value).ToLower(); }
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
        internal static int GetFrameTimingCount(object list) { return ((List<FrameTiming1>)list).Count; }
        internal static int GetChannelCount(object list) { return ((List<CHANNEL_User>)list).Count; }
    }
}
