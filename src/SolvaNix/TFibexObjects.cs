/*
 * Plain data holders describing how signals sit in PDUs and how PDUs sit in frames. A frame's PDU
 * placements name a TPDU through pdu_ref_id, and a PDU's signal placements name a TSignal through
 * signal_ref_id. Nothing here resolves those id strings, so callers must match them. The
 * constructors pre-fill only some fields; any string field they skip stays null.
 */
using System;
using System.Collections.Generic;

namespace SolvaNix
{
    public class TSignal
    {
        public string id;
        public string short_name;
        public uint bit_length;
        public string coded_type;
        public string encoding;
        public string category;
        public string compu_category;
        public string lowerlimit;
        public string upperlimit;
        public double factor;
        public double offset;
        public double denominator;
        public List<TEXT_NODE> texttable;
        public string unit;
        public string defaultvalue;
        public string signaltype;
        public string method;
        public string attributes;
        /// <summary>
        /// The text fields and texttable start empty, so callers can compare or append without null
        /// checks. id, short_name, signaltype, method and attributes stay null, and the numeric
        /// fields stay 0, until assigned.
        /// </summary>
        public TSignal()
        {
            coded_type = "";
            encoding = "";
            category = "";
            compu_category = "";
            lowerlimit = "";
            upperlimit = "";
            unit = "";
            defaultvalue = "";
            texttable = new List<TEXT_NODE>();
        }
    }

    public class TSignalRef
    {
        public string signal_ref_id;
        public UInt16 bit_position;
        public Boolean is_high_low_byte_order;
    }

    public class PDUSwitchedInstance
    {
        public string id;
        public string pdu_ref_id;
        public ulong switch_code;
    }

    public class TPDU
    {
        public string id;
        public string short_name;
        public string description;
        public string pdu_type;
        public uint byte_length;
        public List<TSignalRef> signal_instances;
        public string switch_name;
        public uint switch_bit_length;
        public UInt16 switch_bit_position;
        public Boolean switch_is_high_low_byte_order;
        public List<PDUSwitchedInstance> switched_pdu_instances;
        /// <summary>
        /// Only description and the two lists are pre-filled. id, short_name, pdu_type and
        /// switch_name stay null until set.
        /// </summary>
        public TPDU()
        {
            description = "";
            signal_instances = new List<TSignalRef>();
            switched_pdu_instances = new List<PDUSwitchedInstance>();
        }
    }

    public class TFrame
    {
        public string id;
        public string short_name;
        public uint byte_length;
        public List<TPDUInstance> pdu_instances;
        public TFrame()
        {
            pdu_instances = new List<TPDUInstance>();
        }
        /// <summary>
        /// Places one PDU inside the frame. bit_position is 16-bit, so it can hold values from 0 to
        /// 65535.
        /// </summary>
        public class TPDUInstance
        {
            public string pdu_ref_id;
            public UInt16 bit_position;
            public Boolean is_high_low_byte_order;
        }
    }
}
