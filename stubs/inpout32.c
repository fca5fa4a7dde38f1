/* Stand-in for inpout32.dll, the Windows parallel-port driver that LPT.cs calls.
 * Built as libinpout32.so; it only prints each write, so LPT1 (888) and LPT2 (632) can be seen. */
#include <stdio.h>

short Out32(short port, short datum)
{
    printf("Out32 port %d value %d\n", port, datum);
    fflush(stdout);
    return 0;
}
