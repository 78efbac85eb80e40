/* A stand-in for JD2000DLL.Dll, the caller-ID phone box's driver (imported by MyCommon JDAPI.cs).
 * No phone box is attached here: the device opens and never rings, so the number callback is kept
 * but never called. Mapped from MyCommon.dll.config. */
#include <stddef.h>

typedef void (*TelReadNo)(const char *telno, const char *time, const char *devId);
typedef void (*TelKeyPress)(const char *key, const char *devId);

static int device_open = 0;
static TelReadNo read_no = NULL;
static TelKeyPress key_press = NULL;

/* BOOL SetPort(): the port is always there. */
int SetPort(void)
{
    return 1;
}

/* 0 means the device opened. */
int OpenDevice(void)
{
    device_open = 1;
    return 0;
}

int SetReadNo(TelReadNo callback)
{
    read_no = callback;
    return 0;
}

int SetKeyPress(TelKeyPress callback)
{
    key_press = callback;
    return 0;
}

int Closedev(void)
{
    device_open = 0;
    read_no = NULL;
    key_press = NULL;
    return 0;
}
