/* Stand-in for the Windows DLL wininet.dll (Mono loads it as libwininet.so beside the exe).
 * InternetGetConnectedState reports a connection unless TIMEKEEPER_OFFLINE is set to
 * something other than "" or "0", so the agent's "no connection" paths can be tried. */
#include <stdlib.h>
#include <string.h>

int InternetGetConnectedState(int *description, int reserved)
{
    const char *offline = getenv("TIMEKEEPER_OFFLINE");
    (void)reserved;
    if (description)
        *description = 0;
    return !(offline && *offline && strcmp(offline, "0") != 0);
}
