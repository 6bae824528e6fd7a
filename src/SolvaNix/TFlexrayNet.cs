/*
 * Holds a FlexRay network description and turns it into JSON. TChannel copies a parsed channel
 * record's id, short name and a channel-name string. TFlexrayNet owns the cluster and its tables,
 * rebuilds its channels from user channel records, and serializes itself with Newtonsoft.Json.
 */
using System.Collections.Generic;


namespace SolvaNix
{
    public class TChannel
    {
        public string id;
        public string short_name;
        public string flexray_channel_name;
        public List<TECURef> ref_ecu_list;//ECU chan关系
        public void LoadParameter(flexray.CHANNEL_TYPE AChannel)
        {
            id = AChannel.ID;
            short_name = AChannel.SHORT_NAME;
            if (AChannel.FLEXRAY_CHANNEL_NAME == flexray.Enumerations.CHANNEL_TYPE_FLEXRAY_CHANNEL_NAME.A)
            {
                flexray_channel_name = "FlexRayChannel_A";
                return;
            }
            // Each known name returns early, so the fallback below is set only for enum values
            // other than A and B.
            if (AChannel.FLEXRAY_CHANNEL_NAME == flexray.Enumerations.CHANNEL_TYPE_FLEXRAY_CHANNEL_NAME.B)
            {
                flexray_channel_name = "FlexRayChannel_B";
                return;
            }
            flexray_channel_name = "UNREADABLE_STRING";
        }
        public TChannel()
        {
            ref_ecu_list = new List<TECURef>();
        }

    }
    public class TFlexrayNet
    {
        public TCluster cluster;
        public List<TChannel> channelList;
        public List<TSignalGroup> signalGroupTable;//可空
        public List<TSignal> signalTable;
        public List<TPDU> pduTable;
        public List<TFrame> frameTable;
        public List<TECU> ecuTable;
        public void LoadChannelList(List<CHANNEL_User> AChannelList)
        {
            // Clearing first keeps channelList[i] aligned with AChannelList[i]; two input records
            // always land at indices 0 and 1, whatever the list held before.
            channelList.Clear();
            for (int i = 0; i < AChannelList.Count; i++)
            {
                channelList.Add(new TChannel());
                channelList[i].LoadParameter(AChannelList[i].FChannel);
            }

        }
        public string ToJson(bool indent=false)
        {
            Newtonsoft.Json.Formatting format = indent ? Newtonsoft.Json.Formatting.Indented :
                                        Newtonsoft.Json.Formatting.None;
            Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings();
            settings.Formatting = format;
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, settings);
        }
        /// <summary>
        /// Newtonsoft.Json calls a method named ShouldSerialize plus the exact member name, so this
        /// leaves signalGroupTable out when it is null or empty; renaming the field breaks that
        /// match.
        /// </summary>
        public bool ShouldSerializesignalGroupTable()
        {
            // 当signalGroupTable不为空且有数据时才序列化该字段
            return signalGroupTable != null && 
                signalGroupTable.Count > 0;
        }
        /// <summary>
        /// Every list starts empty, so LoadChannelList can call Clear right after construction.
        /// </summary>
        public TFlexrayNet()
        {
            cluster = new TCluster();
            ecuTable = new List<TECU>();
            channelList = new List<TChannel>();
            signalGroupTable = new List<TSignalGroup>();
            signalTable = new List<TSignal>();
            pduTable = new List<TPDU>();
            frameTable = new List<TFrame>();
        }
    }
}
