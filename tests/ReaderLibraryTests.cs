/*
 * Unit tests for PPSSetting and PiccOperatingParameter that need no reader; they check how raw
 * bytes map to enum values and back.
 */
using Acs.Readers.Pcsc;
using Xunit;
using static UsbNfcBasicDeviceProgramming.PiccOperatingParameter;

namespace UsbNfcBasicDeviceProgramming.Tests
{
    public class ReaderLibraryTests
    {
        [Fact]
        public void PPSSettingMapsRawBytesAndTakesUnknownBytesAs106K()
        {
            // Bytes 0x00 to 0x03 map in order to PPS_106K through PPS_848K.
            Assert.Equal(PPS_SETTING.PPS_106K, new PPSSetting(0x00).getPPSSetting());
            Assert.Equal(PPS_SETTING.PPS_212K, new PPSSetting(0x01).getPPSSetting());
            Assert.Equal(PPS_SETTING.PPS_424K, new PPSSetting(0x02).getPPSSetting());
            Assert.Equal(PPS_SETTING.PPS_848K, new PPSSetting(0x03).getPPSSetting());

            PPSSetting setting = new PPSSetting(0x03);
            // Replaces the byte on an existing instance; 0x04 is outside 0x00 to 0x03 and yields
            // PPS_106K.
            setting.setPPSSettingByte(0x04);
            Assert.Equal(PPS_SETTING.PPS_106K, setting.getPPSSetting());
        }

        [Fact]
        public void PiccOperatingParameterMapsRawByteToOptionsAndBackDroppingHighBits()
        {
            // 0x35 sets alternating options from type A through topaz, and only its low five bits,
            // 0x15, come back from getRawOperatingParameter.
            PiccOperatingParameter parameter = new PiccOperatingParameter(0x35);

            Assert.Equal(PARAMETER_OPTION.DETECT, parameter.iso14443TypeA);
            Assert.Equal(PARAMETER_OPTION.SKIP, parameter.iso14443TypeB);
            Assert.Equal(PARAMETER_OPTION.DETECT, parameter.felica212);
            Assert.Equal(PARAMETER_OPTION.SKIP, parameter.felica424);
            Assert.Equal(PARAMETER_OPTION.DETECT, parameter.topaz);
            Assert.Equal(0x15, parameter.getRawOperatingParameter());

            // Likewise 0xFF loses its top three bits and returns 0x1F.
            Assert.Equal(0x1F, new PiccOperatingParameter(0xFF).getRawOperatingParameter());
        }
    }
}
