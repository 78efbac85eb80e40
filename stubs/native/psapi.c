/* A stand-in for psapi.dll's EmptyWorkingSet (imported by MyCommon ClearMemory.cs).
 * Linux has no working set to empty; the nearest is giving the C heap's free pages back to the
 * system, which is done for this process (the handle of another process cannot be reached from
 * here). Mapped from MyCommon.dll.config. */
#include <malloc.h>

/* BOOL EmptyWorkingSet(HANDLE hProcess): nonzero on success. */
int EmptyWorkingSet(void *process)
{
    (void)process;
    malloc_trim(0);
    return 1;
}
