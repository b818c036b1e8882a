/* Stand-in for int15.dll, the vendor's INT 15h BIOS service: the status of serial ports 0 and 1
   and of the parallel port, from the ports Linux found (/sys/class/tty/ttyS<n>, a UART type other
   than 0; /proc/sys/dev/parport/parport0). Byte 0: bit 0 set = no port; byte 4: mode, 0 serial.
   Called functions only. Built into libint15.so beside the assemblies. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static unsigned char serial[2][8], parallel[8];

unsigned char *GetSerialPortStatus(int port)
{
    char path[64], type[16] = "";
    unsigned char *s = serial[port & 1];
    FILE *f;
    snprintf(path, sizeof path, "/sys/class/tty/ttyS%d/type", port & 1);
    if ((f = fopen(path, "r"))) {
        if (!fgets(type, sizeof type, f)) type[0] = 0;
        fclose(f);
    }
    memset(s, 0, 8);
    s[0] = (type[0] == 0 || type[0] == '0') ? 1 : 0;
    return s;
}

unsigned char *GetParallelPortStatus(void)
{
    memset(parallel, 0, sizeof parallel);
    parallel[0] = access("/proc/sys/dev/parport/parport0", F_OK) == 0 ? 0 : 1;
    return parallel;
}
