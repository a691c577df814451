/*
 * Stand-in for the USB NFC reader device: a pcscd reader driver (IFD handler) with one reader,
 * one slot and never a card. IFDHControl answers the reader's escape commands (firmware version
 * and the five keyboard-output settings) and keeps the settings written in memory for as long as
 * pcscd runs. Any other command or control code is answered with an IFD error.
 */
#include <string.h>
#include <ifdhandler.h>
#include <reader.h>

#define ESCAPE_CODE SCARD_CTL_CODE(3500)

static const char firmware[] = "Stand-in Reader V1.00";

/* Settings 01 to 05: output format, keyboard layout, characters to add, buzzer and LED, host
 * interface */
static UCHAR settings[6][3] = { { 0 }, { 0x20, 0x00 }, { 0x00 }, { 0x2C, 0x2C, 0xFF }, { 0xFB }, { 0x02 } };
static const DWORD settingSizes[6] = { 0, 2, 1, 3, 1, 1 };

RESPONSECODE IFDHCreateChannelByName(DWORD Lun, LPSTR DeviceName)
{
	return IFD_SUCCESS;
}

RESPONSECODE IFDHCreateChannel(DWORD Lun, DWORD Channel)
{
	return IFD_SUCCESS;
}

RESPONSECODE IFDHCloseChannel(DWORD Lun)
{
	return IFD_SUCCESS;
}

RESPONSECODE IFDHGetCapabilities(DWORD Lun, DWORD Tag, PDWORD Length, PUCHAR Value)
{
	if (Tag != TAG_IFD_SLOTS_NUMBER && Tag != TAG_IFD_SIMULTANEOUS_ACCESS)
		return IFD_ERROR_TAG;

	*Length = 1;
	Value[0] = 1;
	return IFD_SUCCESS;
}

RESPONSECODE IFDHSetCapabilities(DWORD Lun, DWORD Tag, DWORD Length, PUCHAR Value)
{
	return IFD_ERROR_TAG;
}

RESPONSECODE IFDHSetProtocolParameters(DWORD Lun, DWORD Protocol, UCHAR Flags, UCHAR PTS1,
	UCHAR PTS2, UCHAR PTS3)
{
	return IFD_NOT_SUPPORTED;
}

RESPONSECODE IFDHPowerICC(DWORD Lun, DWORD Action, PUCHAR Atr, PDWORD AtrLength)
{
	*AtrLength = 0;
	return IFD_ERROR_POWER_ACTION;
}

RESPONSECODE IFDHTransmitToICC(DWORD Lun, SCARD_IO_HEADER SendPci, PUCHAR TxBuffer,
	DWORD TxLength, PUCHAR RxBuffer, PDWORD RxLength, PSCARD_IO_HEADER RecvPci)
{
	*RxLength = 0;
	return IFD_ICC_NOT_PRESENT;
}

RESPONSECODE IFDHICCPresence(DWORD Lun)
{
	return IFD_ICC_NOT_PRESENT;
}

/* Command E0 00 00 CMD LEN DATA..., reply E1 00 00 00 LEN DATA... */
RESPONSECODE IFDHControl(DWORD Lun, DWORD dwControlCode, PUCHAR TxBuffer, DWORD TxLength,
	PUCHAR RxBuffer, DWORD RxLength, LPDWORD pdwBytesReturned)
{
	const UCHAR *data;
	DWORD length;
	UCHAR setting;

	*pdwBytesReturned = 0;
	if (dwControlCode != ESCAPE_CODE || TxLength < 5 || TxBuffer[0] != 0xE0 || TxBuffer[1] != 0x00
		|| TxBuffer[2] != 0x00 || TxLength != 5u + TxBuffer[4])
		return IFD_COMMUNICATION_ERROR;

	if (TxBuffer[3] == 0x18 && TxBuffer[4] == 0)
	{
		data = (const UCHAR *)firmware;
		length = strlen(firmware);
	}
	else if (TxBuffer[3] == 0xC2 && TxBuffer[4] >= 1 && TxBuffer[5] >= 1 && TxBuffer[5] <= 5)
	{
		setting = TxBuffer[5];
		length = settingSizes[setting];
		if (TxBuffer[4] == 1 + length)
			memcpy(settings[setting], TxBuffer + 6, length);
		else if (TxBuffer[4] != 1)
			return IFD_COMMUNICATION_ERROR;
		data = settings[setting];
	}
	else
		return IFD_COMMUNICATION_ERROR;

	if (RxLength < 5 + length)
		return IFD_ERROR_INSUFFICIENT_BUFFER;

	RxBuffer[0] = 0xE1;
	RxBuffer[1] = 0x00;
	RxBuffer[2] = 0x00;
	RxBuffer[3] = 0x00;
	RxBuffer[4] = (UCHAR)length;
	memcpy(RxBuffer + 5, data, length);
	*pdwBytesReturned = 5 + length;
	return IFD_SUCCESS;
}
