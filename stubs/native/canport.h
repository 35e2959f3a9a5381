/* Stand-in for the native side of the board's CAN driver (CID1:, CID2:), a device: the same
 * loopback convention as stubs/CanPort.cs. Frames a port sends go as UDP datagrams to
 * 127.0.0.1:(BASE + 10*n + 1) for port "CIDn:", BASE = 47000 or $CANSTUB_BASE; datagram:
 * id (4 bytes, little endian), flags (bit 0 = extended), length, data bytes. */
#ifndef CANPORT_H
#define CANPORT_H

int CanPortOpen(const char *port);
int CanPortWrite(int handle, unsigned int id, int extended, int length, const unsigned char *data);
void CanPortClose(int handle);

#endif
