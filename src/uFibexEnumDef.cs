/*
 * Static lookups turn FIBEX cluster and controller enumeration values into numbers or strings,
 * with one method per enumeration type. None of them throws on an unlisted value; each falls back
 * to a fixed default instead, so callers always get a usable value but cannot tell a fallback from
 * a matched case.
 */
using FibexSchema;
using flexray.Enumerations;
using FibexSchema.Enumerations;

namespace SolvaNix
{
    public class uFibexEnumDef
    {
        /// <summary>
        /// Unlisted values fall through to 0.0125, the same result as the _10ns member, so an
        /// unexpected enumeration value cannot be told apart from _10ns.
        /// </summary>
        public static double GetMicroTick(MICROTICK AMicroTick)
        {
            double res;
            switch (AMicroTick)
            {
                case MICROTICK._10ns:
                    res = 0.01250;
                    break;
                case MICROTICK._20ns:
                    res = 0.02500;
                    break;
                case MICROTICK._40ns:
                    res = 0.05000;
                    break;
                case MICROTICK._100ns:
                    res = 0.10000;
                    break;
                case MICROTICK._200ns:
                    res = 0.20000;
                    break;
                default:
                    res = 0.01250;
                    break;
            }
            return res;
        }

        /// <summary>
        /// Maps the enumeration to its integer count, and any unlisted value yields 0 rather than
        /// an exception, so a result used as a divisor or multiplier should be checked first.
        /// </summary>
        public static int GetSamplesPerMicroTick(CONTROLLER_TYPE_SAMPLES_PER_MICROTICK ASamplesPerTick)
        {
            int res;
            switch (ASamplesPerTick)
            {
                case CONTROLLER_TYPE_SAMPLES_PER_MICROTICK._1:
                    res = 1;
                    break;
                case CONTROLLER_TYPE_SAMPLES_PER_MICROTICK._2:
                    res = 2;
                    break;
                case CONTROLLER_TYPE_SAMPLES_PER_MICROTICK._4:
                    res = 4;
                    break;
                default:
                    res = 0;
                    break;
            }
            return res;
        }

        public static double GetBit(CLUSTER_TYPE_BIT ABit)
        {
            // The initial 0.1 doubles as the default for unlisted members; the scale is such that
            // _100ns gives 0.1 and _400ns gives 0.4.
            double res = 0.1;
            switch (ABit)
            {
                case CLUSTER_TYPE_BIT._100ns:
                    res = 0.1;
                    break;
                case CLUSTER_TYPE_BIT._200ns:
                    res = 0.2;
                    break;
                case CLUSTER_TYPE_BIT._400ns:
                    res = 0.4;
                    break;
            }
            return res;
        }

        public static double GetSampleClockPeriod(CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD ASampleClockPeriod)
        {
            // Starts at the _12p5ns value, so unlisted members also return 0.0125; for example,
            // _25ns gives 0.025.
            double res = 0.0125;
            switch (ASampleClockPeriod)
            {
                case CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD._12p5ns:
                    res = 0.0125;
                    break;
                case CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD._25ns:
                    res = 0.025;
                    break;
                case CLUSTER_TYPE_SAMPLE_CLOCK_PERIOD._50ns:
                    res = 0.05;
                    break;
            }
            return res;
        }

        public static string GetMedium(FibexSchema.Enumerations.CLUSTER_TYPE_MEDIUM? AMedium)
        {
            // A null medium and any unlisted member both return this empty string, so callers
            // cannot tell a missing medium from an unrecognised one.
            string res = "";
            if (AMedium != null)
            {
                switch (AMedium)
                {
                    case FibexSchema.Enumerations.CLUSTER_TYPE_MEDIUM.copper:
                        res = "copper";
                        break;
                    case FibexSchema.Enumerations.CLUSTER_TYPE_MEDIUM.optical:
                        res = "optical";
                        break;
                    case FibexSchema.Enumerations.CLUSTER_TYPE_MEDIUM.unknown:
                        res = "unknown";
                        break;
                }
            }
            return res;
        }
    }
}
