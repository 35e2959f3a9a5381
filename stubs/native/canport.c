/* Stand-in for the native side of the board's CAN driver (a device, not rebuilt): sends a port's
 * frames across this machine's loopback, as stubs/CanPort.cs does (see canport.h). */
#include "canport.h"
#include <arpa/inet.h>
#include <netinet/in.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

#define MAX_PORTS 8

static struct sockaddr_in peers[MAX_PORTS];
static int sockets[MAX_PORTS];

int CanPortOpen(const char *port)
{
    int n, h, base = 47000;
    const char *env = getenv("CANSTUB_BASE");
    if (strncmp(port, "CID", 3) != 0 || (n = atoi(port + 3)) <= 0) return -1;
    if (env && atoi(env) > 0) base = atoi(env);
    for (h = 0; h < MAX_PORTS && sockets[h]; h++) ;
    if (h == MAX_PORTS) return -1;
    sockets[h] = socket(AF_INET, SOCK_DGRAM, 0);
    if (sockets[h] < 0) { sockets[h] = 0; return -1; }
    memset(&peers[h], 0, sizeof peers[h]);
    peers[h].sin_family = AF_INET;
    peers[h].sin_port = htons((unsigned short)(base + 10 * n + 1));
    peers[h].sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    return h;
}

int CanPortWrite(int handle, unsigned int id, int extended, int length, const unsigned char *data)
{
    unsigned char d[14];
    if (handle < 0 || handle >= MAX_PORTS || !sockets[handle] || length < 0 || length > 8) return -1;
    d[0] = id & 0xFF; d[1] = (id >> 8) & 0xFF; d[2] = (id >> 16) & 0xFF; d[3] = (id >> 24) & 0xFF;
    d[4] = extended ? 1 : 0;
    d[5] = (unsigned char)length;
    memcpy(d + 6, data, length);
    return sendto(sockets[handle], d, 6 + length, 0, (struct sockaddr *)&peers[handle], sizeof peers[handle]) < 0 ? -1 : 0;
}

void CanPortClose(int handle)
{
    if (handle < 0 || handle >= MAX_PORTS || !sockets[handle]) return;
    close(sockets[handle]);
    sockets[handle] = 0;
}
