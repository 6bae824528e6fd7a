/*
 * Holds plain data objects that are filled from FIBEX schema objects and turned into JSON through
 * Newtonsoft.Json. TSignalGroup copies a signal group's id, short name and bit length, then builds
 * one nested TOrderedSignal per ordered signal entry. Each TOrderedSignal reads its signal
 * reference, bit position and byte order. TEXT_NODE pairs a numeric range with a text value, and
 * TSignalAttributes holds string attributes, some of which never reach the JSON.
 */
using FibexSchema;
using LiquidTechnologies.Runtime;
using System;
using System.Collections.Generic;

namespace SolvaNix
{
    /// <summary>
    /// Stores a text label for the range between a lower and an upper bound; the constructor copies
    /// the values unchanged.
    /// </summary>
    public class TEXT_NODE
    {
        public double value_lower;
        public double value_upper;
        public string textvalue;
        public TEXT_NODE(double AValue_Lower,double AValue_Upper,string  ATextValue)
        {
            value_lower = AValue_Lower;
            value_upper = AValue_Upper;
            textvalue = ATextValue;
        }
    }
    public class TSignalGroup
    {
        public string id;
        public string short_name;
        public uint bit_length;

        public List<TOrderedSignal> ordered_signals;
        public void LoadParameter(FibexSchema.SIGNAL_GROUP_TYPE ASignalGroupObject)
        {
            if (ASignalGroupObject == null) return;
            // The list is cleared before loading, so a second call replaces the signals instead of
            // appending; a null argument returns before this and keeps the old data.
            this.ordered_signals.Clear();
            this.id = ASignalGroupObject.ID;
            this.short_name = ASignalGroupObject.SHORT_NAME;
            // Without BIT_LENGTH the previous bit_length stays, which is 0 on a new object.
            if (ASignalGroupObject.BIT_LENGTH.HasValue)
                this.bit_length = ASignalGroupObject.BIT_LENGTH.Value;
            if (ASignalGroupObject.ORDERED_SIGNALS == null) return;
            using (var enumerator = ASignalGroupObject.ORDERED_SIGNALS.ORDERED_SIGNAL.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    FibexSchema.ORDERED_SIGNAL child = enumerator.Current;
                    TOrderedSignal orderedSignal = new TOrderedSignal();
                    if (orderedSignal != null)
                    {
                        orderedSignal.LoadParameter(child);
                        this.ordered_signals.Add(orderedSignal);
                    }
                }
            }
        }
        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        /// <summary>
        /// LoadParameter calls Clear on ordered_signals, so the list has to exist before that call.
        /// </summary>
        public TSignalGroup()
        {
            this.ordered_signals = new List<TOrderedSignal>();
        }
        public class TOrderedSignal
        {
            public UInt16 bit_posision;
            public Boolean is_high_low_byte_order;
            public string signal_ref_id;
            public void LoadParameter(FibexSchema.ORDERED_SIGNAL AOrderedSignal)
            {
                if (AOrderedSignal == null) return;
                // signal_ref_id is set only when both the reference and its ID_REF are present.
                if (AOrderedSignal.SIGNAL_REF != null)
                    if (AOrderedSignal.SIGNAL_REF.ID_REF != null)
                        this.signal_ref_id = AOrderedSignal.SIGNAL_REF.ID_REF;
                FibexSchema.ORDERED_SIGNAL_Choice o = AOrderedSignal.ORDERED_SIGNAL_Choice;
                // If the choice or its sequence is missing, byte order and bit position keep their
                // earlier values, which are false and 0 on a new object.
                if (o == null) return;
                FibexSchema.SIGNAL_INSTANCE_TYPE_Choice_Seq s = o.SIGNAL_INSTANCE_TYPE_Choice_Seq;
                if (s == null) return;
                this.is_high_low_byte_order = s.IS_HIGH_LOW_BYTE_ORDER;
                this.bit_posision = s.BIT_POSITION;
            }
        }
    }
    public class TSignalAttributes
    {
        public string GenSigDataId;
        public string GenSigFuncType;
        /// <summary>
        /// ToJson never writes the three fields marked JsonIgnore.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string GenSigSendType;
        [Newtonsoft.Json.JsonIgnore]
        public string GenSigStartValue;
        [Newtonsoft.Json.JsonIgnore]
        public string SigGroup;
        public TSignalAttributes()
        {
            GenSigDataId = "";
            GenSigSendType = "";
            GenSigStartValue = "";
            SigGroup = "";
            GenSigFuncType = "";
        }
        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        /// <summary>
        /// Newtonsoft.Json calls this before writing GenSigDataId, so the id is written only when
        /// GenSigFuncType is "PhysicalValue"; with the default "" it is left out.
        /// </summary>
        public bool ShouldSerializeGenSigDataId()
        {
            if ((!string.IsNullOrEmpty(this.GenSigFuncType)) && this.GenSigFuncType == "PhysicalValue")
                return true;
            else
                return false;
        }
    }
}
