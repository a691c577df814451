/*
 * Holds one of four PPS_SETTING speeds, chosen from a reader's raw byte or set directly. Bytes
 * 0x00 to 0x03 map in order to 106K, 212K, 424K and 848K, and any other byte falls back to
 * PPS_106K, which is also the default.
 */
namespace Acs.Readers.Pcsc
{
    // PPS settings that the reader's raw byte stands for
    public enum PPS_SETTING
    {
        PPS_106K,
        PPS_212K,
        PPS_424K,
        PPS_848K
    }

    // PPS setting class
    public class PPSSetting
    {
        private PPS_SETTING _PPSSetting = PPS_SETTING.PPS_106K;

        public PPSSetting()
        {
            _PPSSetting = PPS_SETTING.PPS_106K;
        }

        // constructur from PPS setting Byte
        public PPSSetting(byte rawPPSSetting)
        {
            // Uses the same mapping as setPPSSettingByte, so passing 0x07 leaves PPS_106K.
            setPPSSettingByte(rawPPSSetting);           
        }

        // Set _PPSSetting value
        public void setPPSetting(PPS_SETTING ppsSetting)
        {
            _PPSSetting = ppsSetting;
        } 

        // Get _PPSSetting value
        public PPS_SETTING getPPSSetting()
        {
            return _PPSSetting;
        }

        // Set _PPSSetting value with byte type
        public void setPPSSettingByte(byte rawPPSSetting)
        {
            switch (rawPPSSetting)
            {
                case 0x00:
                    _PPSSetting = PPS_SETTING.PPS_106K;
                    break;
                case 0x01:
                    _PPSSetting = PPS_SETTING.PPS_212K;
                    break;
                case 0x02:
                    _PPSSetting = PPS_SETTING.PPS_424K;
                    break;
                case 0x03:
                    _PPSSetting = PPS_SETTING.PPS_848K;
                    break;
                // An unknown byte such as 0xFF gives PPS_106K rather than an error, so afterwards
                // it cannot be told apart from 0x00.
                default:
                    _PPSSetting = PPS_SETTING.PPS_106K;
                    break;
            }
        }
    }
}
