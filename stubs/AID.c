/* Stand-in for AID.dll, the native library through which the program drives an FT245BM USB FIFO
   chip. Neither the DLL nor the chip can be had off Windows, so this plays one device whose
   incoming bytes are the contents of the file that the environment variable AID_DEVICE names.
   The device is attached while that file exists; bytes appended to the file arrive as new data. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char device[4096];	/* the device file that the counts below belong to */
static uint64_t consumed;	/* bytes read so far: they stay read across Close and Open */
static int opened;

/* The device file, open for reading, or NULL while no device is attached. */
static FILE *attach(void)
{
	const char *name = getenv("AID_DEVICE");
	if (name == NULL)
		return NULL;
	if (strcmp(name, device) != 0) {
		/* another device: nothing of it has been read */
		snprintf(device, sizeof device, "%s", name);
		consumed = 0;
		opened = 0;
	}
	return fopen(name, "rb");
}

/* Bytes the device has sent that have not been read yet. */
static uint64_t waiting(FILE *f)
{
	fseek(f, 0, SEEK_END);
	long size = ftell(f);
	return size > 0 && (uint64_t)size > consumed ? (uint64_t)size - consumed : 0;
}

uint32_t FT_ListDevices(void)
{
	FILE *f = attach();
	if (f == NULL)
		return 0;
	fclose(f);
	return 1;
}

uint32_t FT_Open(void)
{
	if (FT_ListDevices() == 0)
		return 0;
	opened = 1;
	return 1;
}

uint32_t FT_Close(void)
{
	opened = 0;
	return 0;
}

uint32_t FT_GetStatus(uint64_t *rxsize, uint64_t *txsize)
{
	FILE *f = opened ? attach() : NULL;
	*rxsize = 0;
	*txsize = 0;	/* the program never writes */
	if (f == NULL)
		return 0;
	*rxsize = waiting(f);
	fclose(f);
	return 0;
}

uint32_t FT_Read(unsigned char *data, uint64_t size)
{
	FILE *f = opened ? attach() : NULL;
	if (f == NULL)
		return 0;
	uint64_t n = waiting(f);
	if (n > size)
		n = size;
	fseek(f, (long)consumed, SEEK_SET);
	n = fread(data, 1, n, f);
	consumed += n;
	fclose(f);
	return (uint32_t)n;
}
