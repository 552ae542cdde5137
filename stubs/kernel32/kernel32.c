/* Stand-in for the Windows kernel32.dll GetShortPathName call (native, reached through a <dllmap>
   in the program's .config). This machine has no 8.3 names: the short path of an existing path is
   the path itself, in this machine's form ('/' for the '\' that Windows also takes as a separator);
   a missing path returns 0 with errno (ENOENT = 2, ERROR_FILE_NOT_FOUND) as the last error. */
#include <errno.h>
#include <string.h>
#include <stdlib.h>
#include <sys/stat.h>

int GetShortPathName(const char *longPath, char *shortPath, int bufferSize)
{
    struct stat st;
    char *unixPath;
    size_t i, len;
    int found;

    if (longPath == NULL) {
        errno = EINVAL;
        return 0;
    }
    len = strlen(longPath);
    unixPath = strdup(longPath);
    for (i = 0; i < len; i++)
        if (unixPath[i] == '\\')
            unixPath[i] = '/';
    found = stat(unixPath, &st) == 0;
    if (found && shortPath != NULL && (int)len + 1 <= bufferSize)
        memcpy(shortPath, unixPath, len + 1);
    free(unixPath);
    if (!found)
        return 0;
    /* too small a buffer: the size needed, terminating zero included */
    if (shortPath == NULL || (int)len + 1 > bufferSize)
        return (int)len + 1;
    return (int)len;
}
