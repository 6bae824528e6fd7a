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
        public TECURef()
        {
            TxFrames = new List<TFrameRef>();
            RxFrames = new List<TFrameRef>();
        }
    }
}
