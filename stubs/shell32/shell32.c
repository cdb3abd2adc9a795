/* Stand-in for the Windows shell (shell32.dll), which this host lacks. FilePathesListTreeViewer.Icon
 * asks it for the icon of a file type; this answer says "no icon", and the program shows its
 * items without one. Built as libshell32.so beside the program, where Mono looks for it. */
#include <stdint.h>

intptr_t SHGetFileInfo(const char *path, unsigned int attributes, void *info, unsigned int infoSize, unsigned int flags)
{
    return 0;
}
