/* Stand-in for Windows' User32 under Mono, built into libUser32.so: only what the upgrade's
   progress dialog calls. */
#include <unistd.h>

#define WAIT_TIMEOUT 258

/* Waits the given milliseconds; no handle or message ends the wait early. */
int MsgWaitForMultipleObjects(int count, void *handles, short waitAll, int milliseconds, int wakeMask)
{
	usleep(milliseconds * 1000);
	return WAIT_TIMEOUT;
}
