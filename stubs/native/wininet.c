/* A stand-in for winInet.dll's InternetGetConnectedState (imported by MyCommon CheckNetStatus.cs).
 * It really checks for a network interface that is up, running, not loopback and has an address,
 * and reports it as a LAN connection. Mapped from MyCommon.dll.config. */
#define _GNU_SOURCE
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

/* BOOL InternetGetConnectedState(LPDWORD lpdwFlags, DWORD dwReserved) */
int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *ifa;
    int connected = 0;

    (void)reserved;
    if (flags != NULL)
        *flags = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (ifa = list; ifa != NULL; ifa = ifa->ifa_next)
    {
        if (ifa->ifa_addr == NULL)
            continue;
        if (ifa->ifa_addr->sa_family != AF_INET && ifa->ifa_addr->sa_family != AF_INET6)
            continue;
        if ((ifa->ifa_flags & IFF_LOOPBACK) || !(ifa->ifa_flags & IFF_UP) || !(ifa->ifa_flags & IFF_RUNNING))
            continue;
        connected = 1;
        break;
    }
    freeifaddrs(list);
    if (connected && flags != NULL)
        *flags = INTERNET_CONNECTION_LAN;
    return connected;
}
