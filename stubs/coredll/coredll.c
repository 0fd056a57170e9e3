/*
 * Stand-in for the handheld's kernel (coredll.dll), which can't be had here. Built as
 * libcoredll.so beside the program, where Mono finds it for coredll.dll.
 *
 * KernelIoControl answers IOCTL_HAL_GET_DEVICEID with this machine's ID (/etc/machine-id), or with
 * the hex ID in QUICKORDER_DEVICE_ID when that is set, in the DEVICE_ID layout: size, preset-ID
 * offset and length, platform-ID offset and length, then the bytes. The ID's first half is the
 * platform ID and the rest the preset ID. Errors go out as errno.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define IOCTL_HAL_GET_DEVICEID 0x01010054
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INSUFFICIENT_BUFFER 122
#define HEADER 20

int KernelIoControl(int code, void *in, int inSize, unsigned char *out, int outSize, int *returned)
{
	char hex[1024] = "";
	unsigned char id[512];
	int length = 0, platform, needed, header[5];
	const char *given = getenv("QUICKORDER_DEVICE_ID");
	FILE *file;

	if (code != IOCTL_HAL_GET_DEVICEID) {
		errno = ERROR_NOT_SUPPORTED;
		return 0;
	}
	if (given)
		strncpy(hex, given, sizeof hex - 1);
	else if ((file = fopen("/etc/machine-id", "r"))) {
		if (!fgets(hex, sizeof hex, file))
			hex[0] = '\0';
		fclose(file);
	}
	while (length < (int)sizeof id && sscanf(hex + 2 * length, "%2hhx", &id[length]) == 1)
		length++;

	platform = length / 2;
	needed = HEADER + length;
	if (outSize < needed) {
		if (outSize >= 4)
			memcpy(out, &needed, 4);
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	header[0] = needed;
	header[1] = HEADER + platform;      /* preset ID */
	header[2] = length - platform;
	header[3] = HEADER;                 /* platform ID */
	header[4] = platform;
	memcpy(out, header, HEADER);
	memcpy(out + HEADER, id, length);
	if (returned)
		*returned = needed;
	return 1;
}
