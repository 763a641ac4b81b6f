/* Stand-in for the phone's coredll.dll: PlaySound prints the sound's name instead of playing it. */
#include <stdio.h>

int PlaySound(const char *filename, int module, int flags)
{
    printf("PlaySound %s\n", filename);
    fflush(stdout);
    return 1;
}
