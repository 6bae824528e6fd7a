/*
 * Holds FlexRay cluster protocol and timing parameters copied from a parsed FIBEX cluster element
 * into plain fields. A caller constructs an empty instance, whose fields keep their type defaults,
 * then calls LoadParameter with the cluster object. LoadParameter assigns every field in one pass,
 * grouped into protocol, static segment, dynamic segment and other settings. Optional parts of the
 * source turn into fixed fallbacks: an empty string for a missing description or medium, zero for
 * a missing frame length or cycle count, and -1 for each wake-up symbol value when the wake-up
 * block is absent. Medium, bit and sample clock period are looked up through uFibexEnumDef, while
 * the bit counting policy is mapped to text inline.
 */
using System;
using System.Xml.Schema;
using FibexSchema;
using flexray;
using FibexSchema.Enumerations;

namespace SolvaNix
{
    public class TCluster
    {
        public string short_name;
        public string long_name;
        public string description;
        public ulong speed;
         /// <summary>
        /// 对应Spy-Reveal中的"Big Endian",表示字节序
        /// </summary>
        public bool is_high_bit_order;
        public string bit_counting_policy;
        public string protocol;
        public string protocol_version;
        public UInt32 max_frame_length;
        public string medium;
        public Int16 number_of_cycles;
        public UInt16 cycle;
        public double bit;
        public double sample_clock_period;
        public float macro_tick;
        public UInt16 macro_per_cycle;

        public int number_of_static_slots;
        public UInt16 static_slot;
        public byte action_point_offset;
        public byte t_s_s_transmitter;
        public byte payload_length_static;

        public UInt16 number_of_mini_slots;
        public byte mini_slot;
        public byte mini_slot_action_point_offset;
        public byte dynamic_slot_idle_phase;
        public byte symbol_window;
        public UInt16 NIT;

        public byte sync_node_max;
        public byte network_management_vector_length;
        public byte listen_noise;
        public byte cold_start_attempts;
        public byte cas_rx_low_max;
        
        public Int16 wake_up_symbol_rx_idle;
        public Int16 wake_up_symbol_rx_low;
        public Int16 wake_up_symbol_rx_window;
        public Int16 wake_up_symbol_tx_idle;
        public Int16 wake_up_symbol_tx_low;

        public float max_initialization_error;
        public byte cluster_drift_damping;
        public UInt16 offset_correction_start;
        
        public byte max_without_clock_correction_fatal;
        public byte max_without_clock_correction_passive;

        /// <summary>
        /// The cluster object is dereferenced at once, so it must not be null. Fields are set in
        /// source order, so an exception partway through leaves the earlier fields updated and the
        /// later ones at their previous values.
        /// </summary>
        public void LoadParameter(CLUSTER_TYPE AClusterObj)
   {
            short_name = AClusterObj.SHORT_NAME;
            long_name = AClusterObj.LONG_NAME.ToString();
            // Only the first DESC entry is kept; a null DESC list and an empty one both give an
            // empty description rather than null.
            if(AClusterObj.DESC != null)
             {
                if(AClusterObj.DESC.Count > 0)
                 {
                     description = AClusterObj.DESC[0].PrimitiveValue;
                  }
                   else
                  {
                      description = "";
                  }
            }
            else
            {
                description = "";
            }
              speed = AClusterObj.SPEED;
              // Reset to zero first, so a missing MAX_FRAME_LENGTH yields 0 instead of keeping a
              // value from an earlier call.
              max_frame_length = 0;

              if(AClusterObj.MAX_FRAME_LENGTH != null)
              {
                  max_frame_length = AClusterObj.MAX_FRAME_LENGTH.Value;
              }
               

            // A missing medium becomes an empty string; a present one is converted to its string
            // form by uFibexEnumDef.GetMedium.
            if (AClusterObj.MEDIUM == null)
              {
               medium = "";
              }
           if(AClusterObj.MEDIUM != null)
            {
                medium = uFibexEnumDef.GetMedium(AClusterObj.MEDIUM);
            }       

            // A missing cycle count stores 0; a present one is narrowed to short.
            number_of_cycles = 0;
            if (AClusterObj.NUMBER_OF_CYCLES == null)
            {
            number_of_cycles = 0;   
            }
            if(AClusterObj.NUMBER_OF_CYCLES != null) 
            { 
                number_of_cycles = (short)AClusterObj.NUMBER_OF_CYCLES;
            }

             cycle = AClusterObj.CYCLE;

        #region================Protocol部分========================
            protocol = AClusterObj.PROTOCOL;
            protocol_version = AClusterObj.PROTOCOL_VERSION;
            // Any policy other than the two handled values is stored as an empty string rather
            // than raising an error.
            if (AClusterObj.BIT_COUNTING_POLICY == BIT_COUNTING_POLICY.COUNT_0_BASED)
            {
                bit_counting_policy = "Count 0 Based";
            }
            else if (AClusterObj.BIT_COUNTING_POLICY == BIT_COUNTING_POLICY.COUNT_1_BASED)
            {
                bit_counting_policy = "Count 1 Based";
            }
            else
            {
                bit_counting_policy = "";
            }
            is_high_bit_order = AClusterObj.IS_HIGH_LOW_BIT_ORDER;

            // BIT and SAMPLE_CLOCK_PERIOD are cast to the flexray enumeration types before the
            // lookup, and the numeric results are stored as double.
            bit = uFibexEnumDef.GetBit((flexray.Enumerations.CLUSTER_TYPE_BIT)AClusterObj.BIT);
            sample_clock_period = uFibexEnumDef.GetSampleClockPeriod((flexray.Enumerations.CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD)AClusterObj.SAMPLE_CLOCK_PERIOD);
            macro_tick = (float)AClusterObj.MACROTICK;
            macro_per_cycle = AClusterObj.MACRO_PER_CYCLE;
#endregion

        #region =================Static Segment部分==================
            number_of_static_slots = AClusterObj.NUMBER_OF_STATIC_SLOTS;
            static_slot = AClusterObj.STATIC_SLOT;
            action_point_offset = AClusterObj.ACTION_POINT_OFFSET;
            t_s_s_transmitter = AClusterObj.T_S_S_TRANSMITTER;
            payload_length_static = AClusterObj.PAYLOAD_LENGTH_STATIC;
        #endregion

        #region =================Dynamic Segment部分=================
            number_of_mini_slots = AClusterObj.NUMBER_OF_MINISLOTS;
            mini_slot = AClusterObj.MINISLOT;
            mini_slot_action_point_offset = AClusterObj.MINISLOT_ACTION_POINT_OFFSET;
            dynamic_slot_idle_phase = AClusterObj.DYNAMIC_SLOT_IDLE_PHASE;
            symbol_window = AClusterObj.SYMBOL_WINDOW;
            NIT = AClusterObj.N_I_T;
#endregion

        #region ==================Other 参数==========================
        sync_node_max = AClusterObj.SYNC_NODE_MAX;
        network_management_vector_length = AClusterObj.NETWORK_MANAGEMENT_VECTOR_LENGTH;
        listen_noise = AClusterObj.LISTEN_NOISE;
        cold_start_attempts = AClusterObj.COLD_START_ATTEMPTS;
        cas_rx_low_max = AClusterObj.CAS_RX_LOW_MAX;

        // These locals share their names with the wake-up fields and hide them, so the assignments
        // below need this. to reach the fields.
        Int16? wake_up_symbol_rx_idle = null;        
        Int16? wake_up_symbol_rx_low = null;
        Int16? wake_up_symbol_rx_window = null;
        Int16? wake_up_symbol_tx_idle = null;
        Int16? wake_up_symbol_tx_low = null;
        
        // When the WAKE_UP block is absent, all five locals stay null.
        if (AClusterObj.WAKE_UP != null)
            {
            wake_up_symbol_rx_idle = (Int16)AClusterObj.WAKE_UP.WAKE_UP_SYMBOL_RX_IDLE;
            wake_up_symbol_rx_low = (Int16)AClusterObj.WAKE_UP.WAKE_UP_SYMBOL_RX_LOW;
            wake_up_symbol_rx_window = (Int16)AClusterObj.WAKE_UP.WAKE_UP_SYMBOL_RX_WINDOW;
            wake_up_symbol_tx_idle = (Int16)AClusterObj.WAKE_UP.WAKE_UP_SYMBOL_TX_IDLE;
            wake_up_symbol_tx_low = (Int16)AClusterObj.WAKE_UP.WAKE_UP_SYMBOL_TX_LOW;
            }

        // A null local stores -1 to mark an unset value. For example, with no WAKE_UP block, all
        // five wake-up fields end up as -1.
        if (wake_up_symbol_rx_idle != null)
        {
            this.wake_up_symbol_rx_idle = (Int16)wake_up_symbol_rx_idle;
        }
        else
        {
             this.wake_up_symbol_rx_idle = -1;
        }

        if (wake_up_symbol_rx_low != null)
        {
            this.wake_up_symbol_rx_low = (Int16)wake_up_symbol_rx_low;
        }
        else
        {
            this.wake_up_symbol_rx_low = -1;
        }

        if (wake_up_symbol_rx_window != null)
        {
            this.wake_up_symbol_rx_window = (Int16)wake_up_symbol_rx_window;
        }
        else
        {
           this.wake_up_symbol_rx_window = -1;
        }

        if (wake_up_symbol_tx_idle != null)
        { 
             this.wake_up_symbol_tx_idle = (Int16)wake_up_symbol_tx_idle;
        }
        else
        {
             this.wake_up_symbol_tx_idle = -1;
        }

        if (wake_up_symbol_tx_low != null)
        {
            this.wake_up_symbol_tx_low = (Int16)wake_up_symbol_tx_low;
        }
        else
        {
           this.wake_up_symbol_tx_low = -1;
        }

        // The remaining clock correction settings are copied directly; the maximum initialization
        // error is narrowed to float in the same way as the macrotick.
        max_initialization_error =(float)AClusterObj.MAX_INITIALIZATION_ERROR;
        cluster_drift_damping = AClusterObj.CLUSTER_DRIFT_DAMPING;
        offset_correction_start = AClusterObj.OFFSET_CORRECTION_START;
        max_without_clock_correction_fatal = AClusterObj.MAX_WITHOUT_CLOCK_CORRECTION_FATAL;
        max_without_clock_correction_passive = AClusterObj.MAX_WITHOUT_CLOCK_CORRECTION_PASSIVE;
      #endregion
        }

      #region  =================构造函数==================
        /// <summary>
        /// Leaves every field at its default value (null strings, zero numbers, false) until
        /// LoadParameter fills them.
        /// </summary>
        public TCluster()
        {
        }
        #endregion
    }
}
