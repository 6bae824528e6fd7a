using System.Collections.Generic;
using LiquidTechnologies.Runtime;
using FibexSchema;
using SolvaNix;

namespace FibexChannelLoader
{
    internal class FibexLoader
    {
        //Process only fibex elements using Fibex API.
        public static void LoadChannels(object fibexObject, List<CHANNEL_User> FChannelList)
        {
            FIBEX ffibex = (FIBEX)fibexObject;
            FChannelList.Clear();

            //1- Channels
            for (int ii = 0; ii < ffibex.ELEMENTS.CHANNELS.CHANNEL.Count; ii++)
            {
                // Every CHANNEL entry must be a FlexRay channel, or this cast throws.
                flexray.CHANNEL_TYPE Channel = (flexray.CHANNEL_TYPE)ffibex.ELEMENTS.CHANNELS.CHANNEL[ii];
                CHANNEL_User ChlUser = new CHANNEL_User();
                ChlUser.id = Channel.ID;      
                ChlUser.FChannelName = Channel.SHORT_NAME;
                ChlUser.FChannel = Channel;
                FChannelList.Add(ChlUser);

                if (Channel.PDU_TRIGGERINGS != null)
                {
                    for (int jj = 0; jj < Channel.PDU_TRIGGERINGS.PDU_TRIGGERING.Count; jj++)
                    {
                        string PDURef = Channel.PDU_TRIGGERINGS.PDU_TRIGGERING[jj].PDU_REF.ID_REF;
                        PDU_TYPE FTmpPDU = FindPduById(ffibex, PDURef);
                       
                        // A PDU triggering whose PDU reference matches no PDU is skipped.
                        if (FTmpPDU != null)
                            ChlUser.FPDUTriggerList.Add(Channel.PDU_TRIGGERINGS.PDU_TRIGGERING[jj].ID, FTmpPDU);
                    }
                }

                if (Channel.FRAME_TRIGGERINGS != null)
                {
                    for (int kk = 0; kk < Channel.FRAME_TRIGGERINGS.FRAME_TRIGGERING.Count; kk++)
                    {
                        string FFrameTriggeringID = Channel.FRAME_TRIGGERINGS.FRAME_TRIGGERING[kk].ID;
                        string FrameRefID = Channel.FRAME_TRIGGERINGS.FRAME_TRIGGERING[kk].FRAME_REF.ID_REF;
                        FRAME_TRIGGER_TYPE FFrameTrigger = new FRAME_TRIGGER_TYPE();

                        // Unlike PDU triggerings, a frame triggering is kept even when no frame
                        // matches, and FFrame is then null.
                        FFrameTrigger.FFrame = FindFrameById(ffibex, FrameRefID);

                        // TIMINGS must be present on every frame triggering.
                        var frameTimings = Channel.FRAME_TRIGGERINGS.FRAME_TRIGGERING[kk].TIMINGS;
                        FFrameTrigger.FrameTimes.Clear();
                        for (int timingIdx = 0; timingIdx < frameTimings.FRAME_TIMINGS_Group.Count; ++timingIdx)
                        {
                            // Timing groups without an absolutely scheduled timing are skipped, so
                            // FrameTimes can stay empty.
                            if (frameTimings.FRAME_TIMINGS_Group[timingIdx].ABSOLUTELY_SCHEDULED_TIMING != null)
                            {
                                FrameTiming ft = new FrameTiming();
                                ft.slot = frameTimings.FRAME_TIMINGS_Group[timingIdx].ABSOLUTELY_SCHEDULED_TIMING.SLOT_ID.IntValue();
                                ft.basecycle = frameTimings.FRAME_TIMINGS_Group[timingIdx].ABSOLUTELY_SCHEDULED_TIMING.ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice.ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice_Seq.BASE_CYCLE;
                                ft.repetition_cycle = frameTimings.FRAME_TIMINGS_Group[timingIdx].ABSOLUTELY_SCHEDULED_TIMING.ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice.ABSOLUTELY_SCHEDULED_TIMING_TYPE_Choice_Seq.CYCLE_REPETITION;
                                FFrameTrigger.FrameTimes.Add(ft);
                            }
                        }

                        FFrameTrigger.FIDRef = FFrameTriggeringID;
                        ChlUser.FFrameTriggerList.Add(FFrameTriggeringID, FFrameTrigger);
                    }
                    
                }
            }
        }

        /// <summary>
        /// This scans the list in order and returns the first PDU with that ID, or null. tmpID must
        /// be a string. Each triggering rescans all PDUs.
        /// </summary>
        public static PDU_TYPE FindPduById(object fibexObject, object tmpID)
        {
            FIBEX ffibex = (FIBEX)fibexObject;
            for (int ii = 0; ii < ffibex.ELEMENTS.PDUS.PDU.Count; ii++)
            {
                if (ffibex.ELEMENTS.PDUS.PDU[ii].ID == (string)tmpID)
                    return ffibex.ELEMENTS.PDUS.PDU[ii];
            }
            return null;
        }

        public static FRAME_TYPE FindFrameById(object fibexObject, object tmpID)
        {
            FIBEX ffibex = (FIBEX)fibexObject;
            for (int ii = 0; ii < ffibex.ELEMENTS.FRAMES.FRAME.Count; ii++)
            {
                if (ffibex.ELEMENTS.FRAMES.FRAME[ii].ID == (string)tmpID)
                    return ffibex.ELEMENTS.FRAMES.FRAME[ii];
            }
            return null;
        }
    }
}

namespace CodingUnitLoader
{
    internal class CodingLoader
    {
        /// <summary>
        /// Both dictionaries are cleared first, so a file without processing information leaves
        /// them empty. Dictionary.Add throws on a repeated coding or unit ID.
        /// </summary>
        public static void LoadCodingsAndUnits(object fibexObject, Dictionary<string, CODING_TYPE> ACodingList, Dictionary<string, UnitSchema.UNIT> FUnitRefList)
        {
            FIBEX ffibex = (FIBEX)fibexObject;
            ACodingList.Clear();
            FUnitRefList.Clear();
            if (ffibex.PROCESSING_INFORMATION == null)
                return;
            CODINGS codingdsLs = ffibex.PROCESSING_INFORMATION.CODINGS;
            for (int ii = 0; ii < codingdsLs.CODING.Count; ii++)
            {
                CODING_TYPE coding_Type = codingdsLs.CODING[ii];
                ACodingList.Add(coding_Type.ID, coding_Type);     
            }

            if (ffibex.PROCESSING_INFORMATION.UNIT_SPEC != null)
            {
                UnitSchema.UNITS unitsLs = ffibex.PROCESSING_INFORMATION.UNIT_SPEC.UNITS;
                for (int ii = 0; ii < unitsLs.UNIT.Count; ii++)
                {
                    FUnitRefList.Add(unitsLs.UNIT[ii].ID, unitsLs.UNIT[ii]);
                }
            }
        }
    }
}
