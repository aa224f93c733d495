/* Stand-in for the Windows DLL kernel32.dll (Mono loads it as libkernel32.so beside the exe).
 * SetProcessWorkingSetSize has no Linux counterpart; trimming is left to the OS and the call
 * succeeds. */
int SetProcessWorkingSetSize(void *process, int minimum, int maximum)
{
    (void)process; (void)minimum; (void)maximum;
    return 1;
}
