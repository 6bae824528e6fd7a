/*
 * Plain data records for ECUs and frames: an ECU reference groups its transmit and receive frame
 * references, and each frame reference pairs triggering and frame ids with a timing list.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using FibexSchema;
using flexray;
using FibexSchema.Enumerations;

namespace SolvaNix
{
    public class TECURef
    {
        public string reference_ecu_id;
        public List<TFrameRef> TxFrames;
        public List<TFrameRef> RxFrames;
        /// <summary>
        /// Both lists start empty rather than null, so callers can add frames directly.
        /// </summary>
        public TECURef()
        {
            TxFrames = new List<TFrameRef>();
            RxFrames = new List<TFrameRef>();
        }
    }

    public class TFrameRef
    {
        public string frame_triggering_id;
        public string frame_id;
        public List<FrameTiming> timings;
    }

    public class TECU
    {
        public string id;
        public string short_name;
        public List<string> wake_up_channels;
        public TECU()
        {
            wake_up_channels = new List<string>();
        }
    }
}
