/*
 * Holds a SKIP or DETECT flag for each of five card types and converts them to and from one
 * operating byte. The byte constructor reads bits 0x01, 0x02, 0x04, 0x08 and 0x10 as Type A, Type
 * B, FeliCa 212, FeliCa 424 and Topaz. getRawOperatingParameter rebuilds the byte from the same
 * bits, so those five bits come back unchanged while bits 0x20 and above are dropped.
 */
namespace UsbNfcBasicDeviceProgramming
{
    // PICC Operating Parameter Class
    public class PiccOperatingParameter
    {
        private PARAMETER_OPTION _iso14443TypeA = PARAMETER_OPTION.SKIP;
        private PARAMETER_OPTION _iso14443TypeB = PARAMETER_OPTION.SKIP;
        private PARAMETER_OPTION _felica212 = PARAMETER_OPTION.SKIP;
        private PARAMETER_OPTION _felica424 = PARAMETER_OPTION.SKIP;
        private PARAMETER_OPTION _topaz = PARAMETER_OPTION.SKIP;

        /// <summary>
        /// Leaves every type at SKIP, which matches raw byte 0x00.
        /// </summary>
        public PiccOperatingParameter()
        {

        }

        // construct the class from a raw operating byte.
        public PiccOperatingParameter(byte rawOperatingParameter)
        {
            // Each bit is tested on its own, so 0x05 sets Type A and FeliCa 212 to DETECT and
            // leaves the rest at SKIP.
            if ((rawOperatingParameter & 0x01) == 0x01)
                iso14443TypeA = PARAMETER_OPTION.DETECT;

            if ((rawOperatingParameter & 0x02) == 0x02)
                iso14443TypeB = PARAMETER_OPTION.DETECT;

            if ((rawOperatingParameter & 0x04) == 0x04)
                felica212 = PARAMETER_OPTION.DETECT;

            if ((rawOperatingParameter & 0x08) == 0x08)
                felica424 = PARAMETER_OPTION.DETECT;

            if ((rawOperatingParameter & 0x10) == 0x10)
                topaz = PARAMETER_OPTION.DETECT;
        }

        // Possible options that can be set for each PICC type
        public enum PARAMETER_OPTION
        {
            SKIP, //Don't detect
            DETECT  //Detect 
        }

        public PARAMETER_OPTION iso14443TypeA { set { _iso14443TypeA = value; } get { return _iso14443TypeA; } }
        public PARAMETER_OPTION iso14443TypeB { set { _iso14443TypeB = value; } get { return _iso14443TypeB; } }
        public PARAMETER_OPTION felica212 { set { _felica212 = value; } get { return _felica212; } }
        public PARAMETER_OPTION felica424 { set { _felica424 = value; } get { return _felica424; } }
        public PARAMETER_OPTION topaz { set { _topaz = value; } get { return _topaz; } }

        // get the raw operating parameter
        public byte getRawOperatingParameter()
        {
            // Starts at zero so SKIP types keep their bit clear; for example, Type B and Topaz set
            // to DETECT give 0x02 | 0x10 = 0x12.
            byte result = 0x0;

            if (iso14443TypeA == PARAMETER_OPTION.DETECT)
                result |= 0x01;

            if (iso14443TypeB == PARAMETER_OPTION.DETECT)
                result |= 0x02;

            if (felica212 == PARAMETER_OPTION.DETECT)
                result |= 0x04;

            if (felica424 == PARAMETER_OPTION.DETECT)
                result |= 0x08;
            if (topaz == PARAMETER_OPTION.DETECT)
                result |= 0x10;
            return result;
        }

    }
}
