/* Stand-in for TVicPort.dll, a driver for direct I/O port access: no such driver can be opened
   here, so the port driver is unavailable; reads answer an idle bus (0xff).
   Called functions only. Built into libTVicPort.so beside the assemblies. */
int OpenTVicPort(void) { return 0; }
void CloseTVicPort(void) { }
unsigned char ReadPort(unsigned short port) { return 0xff; }
void WritePort(unsigned short port, unsigned char value) { }
