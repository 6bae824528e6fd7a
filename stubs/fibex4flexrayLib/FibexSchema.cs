// Stand-in for the classes that LiquidTechnologies generated from the ASAM FIBEX 3.x schema, with only the
// members WeltaVia reads. ClassFactory (Runtime.cs) fills them: an XML name maps to the member of that name
// with '-' as '_', and the C# namespace follows the XML one (fx: FibexSchema, flexray: flexray, ho: UnitSchema).
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace FibexSchema.Enumerations
{
    public enum CLUSTER_TYPE_MEDIUM { copper, optical, unknown }
    public enum BIT_COUNTING_POLICY { COUNT_0_BASED, COUNT_1_BASED }
    public enum PDUTYPE { APPLICATION, MULTIPLEXED }
    public enum FRAMETYPE { APPLICATION }
}

namespace flexray.Enumerations
{
    public enum CHANNEL_TYPE_FLEXRAY_CHANNEL_NAME { A, B }
    public enum CLUSTER_TYPE_BIT { [XmlEnum("0.1")] _100ns, [XmlEnum("0.2")] _200ns, [XmlEnum("0.4")] _400ns }
    public enum CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD { [XmlEnum("0.0125")] _12p5ns, [XmlEnum("0.025")] _25ns, [XmlEnum("0.05")] _50ns }
    public enum MICROTICK { [XmlEnum("0.0125")] _10ns, [XmlEnum("0.025")] _20ns, [XmlEnum("0.05")] _40ns, [XmlEnum("0.1")] _100ns, [XmlEnum("0.2")] _200ns }
    public enum CONTROLLER_TYPE_SAMPLES_PER_MICROTICK { _1, _2, _4 }
}

namespace FibexSchema
{
    public class FIBEX : XmlObjectBase { public ELEMENTS ELEMENTS; public PROCESSING_INFORMATION PROCESSING_INFORMATION; public REQUIREMENTS REQUIREMENTS; }
    public class ELEMENTS : XmlObjectBase { public CLUSTERS CLUSTERS; public CHANNELS CHANNELS; public ECUS ECUS; public PDUS PDUS; public FRAMES FRAMES; public SIGNALS SIGNALS; }
    public class CLUSTERS : XmlObjectBase { public XmlCollection<XmlObjectBase> CLUSTER; }
    public class CHANNELS : XmlObjectBase { public XmlCollection<XmlObjectBase> CHANNEL; }
    public class ECUS : XmlObjectBase { public XmlCollection<ECU_TYPE> ECU; }
    public class PDUS : XmlObjectBase { public XmlCollection<PDU_TYPE> PDU; }
    public class FRAMES : XmlObjectBase { public XmlCollection<FRAME_TYPE> FRAME; }
    public class SIGNALS : XmlObjectBase { public XmlCollection<SIGNAL_TYPE> SIGNAL; }

    public class CHANNEL_REF : XmlObjectBase { public string ID_REF; }
    public class CODING_REF : XmlObjectBase { public string ID_REF; }
    public class SIGNAL_REF : XmlObjectBase { public string ID_REF; }
    public class SIGNAL_REFA : XmlObjectBase { public string ID_REF; }
    public class PDU_REF : XmlObjectBase { public string ID_REF; }
    public class FRAME_REF : XmlObjectBase { public string ID_REF; }
    public class FRAME_TRIGGERING_REF : XmlObjectBase { public string ID_REF; }

    public class PDU_TRIGGERINGS : XmlObjectBase { public XmlCollection<PDU_TRIGGERING> PDU_TRIGGERING; }
    public class PDU_TRIGGERING : XmlObjectBase { public string ID; public PDU_REF PDU_REF; }
    public class FRAME_TRIGGERINGS : XmlObjectBase { public XmlCollection<FRAME_TRIGGERING> FRAME_TRIGGERING; }
    public class FRAME_TRIGGERING : XmlObjectBase { public string ID; public TIMINGS TIMINGS; public FRAME_REF FRAME_REF; }
    public class TIMINGS : XmlObjectBase { public XmlCollection<FRAME_TIMINGS_Group> FRAME_TIMINGS_Group; }
    public class FRAME_TIMINGS_Group : XmlObjectBase { public ABSOLUTELY_SCHEDULED_TIMING ABSOLUTELY_SCHEDULED_TIMING; }
    public class ABSOLUTELY_SCHEDULED_TIMING : XmlObjectBase
    {
        public BigInteger SLOT_ID;
        public ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice;
    }
    public class ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice : XmlObjectBase { public ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice_Seq ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice_Seq; }
    public class ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice_Seq : XmlObjectBase { public int BASE_CYCLE; public int CYCLE_REPETITION; }

    public class ECU_TYPE : XmlObjectBase { public string ID; public string SHORT_NAME; public CONTROLLERS CONTROLLERS; public CONNECTORS CONNECTORS; }
    public class CONTROLLERS : XmlObjectBase { public XmlCollection<XmlObjectBase> CONTROLLER; }
    public class CONNECTORS : XmlObjectBase { public XmlCollection<ICONNECTOR_TYPE> CONNECTOR; }
    public interface ICONNECTOR_TYPE
    {
        CHANNEL_REF CHANNEL_REF { get; }
        INPUTS INPUTS { get; }
        OUTPUTS OUTPUTS { get; }
    }
    public class INPUTS : XmlObjectBase { public XmlCollection<ECU_PORT_TYPE> INPUT_PORT; }
    public class OUTPUTS : XmlObjectBase { public XmlCollection<ECU_PORT_TYPE> OUTPUT_PORT; }
    public class ECU_PORT_TYPE : XmlObjectBase { public string ID; public FRAME_TRIGGERING_REF FRAME_TRIGGERING_REF; }

    public class SIGNAL_INSTANCE_TYPE_Choice_Seq : XmlObjectBase { public ushort BIT_POSITION; public bool IS_HIGH_LOW_BYTE_ORDER; }

    public class PDU_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public XmlCollection<UnitSchema.DESC> DESC;
        public uint BYTE_LENGTH;
        public Enumerations.PDUTYPE PDU_TYPEA;
        public PDU_TYPE_Type_Seq_Choice PDU_TYPE_Type_Seq_Choice;
    }
    public class PDU_TYPE_Type_Seq_Choice : XmlObjectBase { public SIGNAL_INSTANCES SIGNAL_INSTANCES; public MULTIPLEXER_TYPE MULTIPLEXER; }
    public class SIGNAL_INSTANCES : XmlObjectBase { public XmlCollection<SIGNAL_INSTANCE_TYPE> SIGNAL_INSTANCE; }
    public class SIGNAL_INSTANCE_TYPE : XmlObjectBase
    {
        public string ID;
        public SIGNAL_REFA SIGNAL_REF;
        public SIGNAL_INSTANCE_TYPE_Choice SIGNAL_INSTANCE_TYPE_Choice;
    }
    public class SIGNAL_INSTANCE_TYPE_Choice : XmlObjectBase { public SIGNAL_INSTANCE_TYPE_Choice_Seq SIGNAL_INSTANCE_TYPE_Choice_Seq; }
    public class MULTIPLEXER_TYPE : XmlObjectBase { public switch_ switch_; public DYNAMIC_PART DYNAMIC_PART; }
    public class switch_ : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public uint BIT_LENGTH;
        public SWITCH_Type_Seq_Choice SWITCH_Type_Seq_Choice;
    }
    public class SWITCH_Type_Seq_Choice : XmlObjectBase { public SIGNAL_INSTANCE_TYPE_Choice_Seq SIGNAL_INSTANCE_TYPE_Choice_Seq; }
    public class DYNAMIC_PART : XmlObjectBase { public string ID; public string SHORT_NAME; public SWITCHED_PDU_INSTANCES SWITCHED_PDU_INSTANCES; }
    public class SWITCHED_PDU_INSTANCES : XmlObjectBase { public XmlCollection<SWITCHED_PDU_INSTANCE> SWITCHED_PDU_INSTANCE; }
    public class SWITCHED_PDU_INSTANCE : XmlObjectBase { public string ID; public PDU_REF PDU_REF; public ulong SWITCH_CODE; }

    public class FRAME_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public uint BYTE_LENGTH;
        public Enumerations.FRAMETYPE FRAME_TYPEA;
        public PDU_INSTANCES PDU_INSTANCES;
    }
    public class PDU_INSTANCES : XmlObjectBase { public XmlCollection<PDU_INSTANCE_TYPE> PDU_INSTANCE; }
    public class PDU_INSTANCE_TYPE : XmlObjectBase
    {
        public string ID;
        public PDU_REF PDU_REF;
        public PDU_INSTANCE_TYPE_Type_Seq_Choice PDU_INSTANCE_TYPE_Type_Seq_Choice;
    }
    public class PDU_INSTANCE_TYPE_Type_Seq_Choice : XmlObjectBase { public SIGNAL_INSTANCE_TYPE_Choice_Seq SIGNAL_INSTANCE_TYPE_Choice_Seq; }

    public class SIGNAL_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public string DEFAULT_VALUE;
        public CODING_REF CODING_REF;
        public MANUFACTURER_EXTENSION MANUFACTURER_EXTENSION;
    }
    public class MANUFACTURER_EXTENSION : XmlObjectBase { public XmlCollection<Element> Any; }

    public class PROCESSING_INFORMATION : XmlObjectBase { public UnitSchema.UNIT_SPEC UNIT_SPEC; public CODINGS CODINGS; }
    public class CODINGS : XmlObjectBase { public XmlCollection<CODING_TYPE> CODING; }
    public class CODING_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public UnitSchema.CODED_TYPE CODED_TYPE;
        public UnitSchema.COMPU_METHODS COMPU_METHODS;
    }

    public class REQUIREMENTS : XmlObjectBase { public SIGNAL_GROUPS SIGNAL_GROUPS; }
    public class SIGNAL_GROUPS : XmlObjectBase { public XmlCollection<SIGNAL_GROUP_TYPE> SIGNAL_GROUP; }
    public class SIGNAL_GROUP_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public uint? BIT_LENGTH;
        public ORDERED_SIGNALS ORDERED_SIGNALS;
    }
    public class ORDERED_SIGNALS : XmlObjectBase { public XmlCollection<ORDERED_SIGNAL> ORDERED_SIGNAL; }
    public class ORDERED_SIGNAL : XmlObjectBase { public SIGNAL_REF SIGNAL_REF; public ORDERED_SIGNAL_Choice ORDERED_SIGNAL_Choice; }
    public class ORDERED_SIGNAL_Choice : XmlObjectBase { public SIGNAL_INSTANCE_TYPE_Choice_Seq SIGNAL_INSTANCE_TYPE_Choice_Seq; }
}

namespace flexray
{
    using FibexSchema;
    using flexray.Enumerations;

    public class CLUSTER_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public string LONG_NAME;
        public XmlCollection<UnitSchema.DESC> DESC;
        public ulong SPEED;
        public bool IS_HIGH_LOW_BIT_ORDER;
        public FibexSchema.Enumerations.BIT_COUNTING_POLICY BIT_COUNTING_POLICY;
        public string PROTOCOL;
        public string PROTOCOL_VERSION;
        public FibexSchema.Enumerations.CLUSTER_TYPE_MEDIUM? MEDIUM;
        public uint? MAX_FRAME_LENGTH;
        public byte COLD_START_ATTEMPTS, ACTION_POINT_OFFSET, DYNAMIC_SLOT_IDLE_PHASE, MINISLOT, MINISLOT_ACTION_POINT_OFFSET;
        public byte SYMBOL_WINDOW, T_S_S_TRANSMITTER, LISTEN_NOISE, PAYLOAD_LENGTH_STATIC, SYNC_NODE_MAX, CAS_RX_LOW_MAX;
        public byte MAX_WITHOUT_CLOCK_CORRECTION_FATAL, MAX_WITHOUT_CLOCK_CORRECTION_PASSIVE, NETWORK_MANAGEMENT_VECTOR_LENGTH, CLUSTER_DRIFT_DAMPING;
        public ushort N_I_T, STATIC_SLOT, MACRO_PER_CYCLE, NUMBER_OF_MINISLOTS, NUMBER_OF_STATIC_SLOTS, OFFSET_CORRECTION_START, CYCLE;
        public double MACROTICK, MAX_INITIALIZATION_ERROR;
        public CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD? SAMPLE_CLOCK_PERIOD;
        public CLUSTER_TYPE_BIT? BIT;
        public short? NUMBER_OF_CYCLES;
        public WAKE_UP WAKE_UP;
    }
    public class WAKE_UP : XmlObjectBase
    {
        public ushort WAKE_UP_SYMBOL_RX_IDLE, WAKE_UP_SYMBOL_RX_LOW, WAKE_UP_SYMBOL_RX_WINDOW, WAKE_UP_SYMBOL_TX_IDLE, WAKE_UP_SYMBOL_TX_LOW;
    }

    public class CHANNEL_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public PDU_TRIGGERINGS PDU_TRIGGERINGS;
        public FRAME_TRIGGERINGS FRAME_TRIGGERINGS;
        public CHANNEL_TYPE_FLEXRAY_CHANNEL_NAME? FLEXRAY_CHANNEL_NAME;
    }

    public class CONTROLLER_TYPE : XmlObjectBase
    {
        public string ID;
        public string SHORT_NAME;
        public KEY_SLOT_USAGE KEY_SLOT_USAGE;
        public uint MAX_DYNAMIC_PAYLOAD_LENGTH, CLUSTER_DRIFT_DAMPING, DECODING_CORRECTION, LISTEN_TIMEOUT, MAX_DRIFT, EXTERN_OFFSET_CORRECTION;
        public uint EXTERN_RATE_CORRECTION, LATEST_TX, MICRO_PER_CYCLE, OFFSET_CORRECTION_OUT, RATE_CORRECTION_OUT, DELAY_COMPENSATION_A;
        public uint DELAY_COMPENSATION_B, WAKE_UP_PATTERN, ALLOW_PASSIVE_TO_ACTIVE, ACCEPTED_STARTUP_RANGE;
        public uint MACRO_INITIAL_OFFSET_A, MACRO_INITIAL_OFFSET_B, MICRO_INITIAL_OFFSET_A, MICRO_INITIAL_OFFSET_B;
        public bool ALLOW_HALT_DUE_TO_CLOCK, SINGLE_SLOT_ENABLED;
        public CONTROLLER_TYPE_SAMPLES_PER_MICROTICK? SAMPLES_PER_MICROTICK;
        public CONTROLLER_TYPE_Type_Seq_Choice CONTROLLER_TYPE_Type_Seq_Choice;
    }
    public class CONTROLLER_TYPE_Type_Seq_Choice : XmlObjectBase { public MICROTICK? MICROTICK; public uint MICRO_PER_MACRO_NOM; }
    public class KEY_SLOT_USAGE : XmlObjectBase
    {
        public string ChoiceSelectedElement;
        public BigInteger SYNC;
        public BigInteger STARTUP_SYNC;
        public string NONE;
    }

    public class CONNECTOR_TYPE : XmlObjectBase, ICONNECTOR_TYPE
    {
        public string ID;
        public CHANNEL_REF CHANNEL_REF { get; set; }
        public INPUTS INPUTS { get; set; }
        public OUTPUTS OUTPUTS { get; set; }
        public bool WAKE_UP_CHANNEL;
    }
}

namespace UnitSchema
{
    public class DESC : XmlObjectBase { public string PrimitiveValue; }
    public class UNIT_SPEC : XmlObjectBase { public UNITS UNITS; }
    public class UNITS : XmlObjectBase { public XmlCollection<UNIT> UNIT; }
    public class UNIT : XmlObjectBase { public string ID; public string SHORT_NAME; public string DISPLAY_NAME; }
    public class UNIT_REF : XmlObjectBase { public string ID_REF; }
    public class CODED_TYPE : XmlObjectBase { public string BASE_DATA_TYPE; public string CATEGORY; public string ENCODING; public uint BIT_LENGTH; }
    public class COMPU_METHODS : XmlObjectBase { public XmlCollection<COMPU_METHOD> COMPU_METHOD; }
    public class COMPU_METHOD : XmlObjectBase
    {
        public string SHORT_NAME;
        public string CATEGORY;
        public UNIT_REF UNIT_REF;
        public PHYS_CONSTRS PHYS_CONSTRS;
        public COMPU_INTERNAL_TO_PHYS COMPU_INTERNAL_TO_PHYS;
    }
    public class PHYS_CONSTRS : XmlObjectBase { public SCALE_CONSTR SCALE_CONSTR; }
    public class SCALE_CONSTR : XmlObjectBase { public string LOWER_LIMIT; public string UPPER_LIMIT; }
    public class COMPU_INTERNAL_TO_PHYS : XmlObjectBase { public COMPU_SCALES COMPU_SCALES; }
    public class COMPU_SCALES : XmlObjectBase { public XmlCollection<COMPU_SCALE> COMPU_SCALE; }
    public class COMPU_SCALE : XmlObjectBase
    {
        public double LOWER_LIMIT;
        public double UPPER_LIMIT;
        public COMPU_RATIONAL_COEFFS COMPU_RATIONAL_COEFFS;
        public COMPU_CONST COMPU_CONST;
    }
    public class COMPU_RATIONAL_COEFFS : XmlObjectBase { public COMPU_NUMERATOR COMPU_NUMERATOR; public COMPU_DENOMINATOR COMPU_DENOMINATOR; }
    public class COMPU_NUMERATOR : XmlObjectBase { public XmlCollection<double> V; }
    public class COMPU_DENOMINATOR : XmlObjectBase { public XmlCollection<double> V; }
    public class COMPU_CONST : XmlObjectBase { public string VT; }
}
