/*
 * Plain holders that pair FibexSchema and flexray objects with collections created in their
 * constructors. A frame trigger keeps a list of FrameTiming entries, an ECU keeps separate
 * transmit and receive trigger dictionaries, and a channel keeps frame and PDU trigger
 * dictionaries, all keyed by string.
 */
using System.Collections.Generic;

using FibexSchema;
using flexray;
using flexray.Enumerations;

namespace SolvaNix
{
    public class FrameTiming {
        public int slot;
        public int basecycle;
        public int repetition_cycle;
        public FrameTiming()
        {}
    }

    public class FRAME_TRIGGER_TYPE
    {
        public FibexSchema.FRAME_TYPE FFrame;
        public List<FrameTiming> FrameTimes;
        public string FIDRef;

        /// <summary>
        /// The timing list starts empty and FIDRef starts as an empty string rather than null,
        /// while FFrame stays null until assigned.
        /// </summary>
        public FRAME_TRIGGER_TYPE()
        {
            FrameTimes = new List<FrameTiming>();
            FIDRef = "";
        }
    }

    public class ECU_TYPE_User
    {
        public FibexSchema.ECU_TYPE FECU;
        public Dictionary<string, FRAME_TRIGGER_TYPE> FFrameTxTriggerList;
        public Dictionary<string, FRAME_TRIGGER_TYPE> FFrameRxTriggerList;
        public ECU_TYPE_User(FibexSchema.ECU_TYPE AECU)
        {
            FECU = AECU;
            FFrameTxTriggerList = new Dictionary<string, FRAME_TRIGGER_TYPE>();
            FFrameRxTriggerList = new Dictionary<string, FRAME_TRIGGER_TYPE>();
        }
    }

    public class CHANNEL_User
    {
        public string id;
        public flexray.CHANNEL_TYPE FChannel;
        public string FChannelName;
        public Dictionary<string, FRAME_TRIGGER_TYPE> FFrameTriggerList;
        public Dictionary<string, FibexSchema.PDU_TYPE> FPDUTriggerList;
        /// <summary>
        /// Only the two dictionaries are created here, so id, FChannel and FChannelName stay null
        /// until assigned.
        /// </summary>
        public CHANNEL_User()
        {
            FPDUTriggerList = new Dictionary<string, FibexSchema.PDU_TYPE>();
            FFrameTriggerList = new Dictionary<string, FRAME_TRIGGER_TYPE>();
        }
    }
}
