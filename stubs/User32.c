/* Stand-in for the Windows User32 library off Windows: RegisterWindowMessage and PostMessage,
   which NativeMethods calls. The build makes it libUser32.so, where Mono looks for
   DllImport("User32"). */
#include <ctype.h>

/* The same name gives the same number in every process: a hash of the name, without regard to
   case, in the range of registered messages, 0xC000 to 0xFFFF. */
int RegisterWindowMessage(const char *message)
{
    unsigned int hash = 2166136261u;
    for (; *message; message++)
        hash = (hash ^ (unsigned char)tolower((unsigned char)*message)) * 16777619u;
    return 0xC000 + (int)(hash % 0x4000);
}

/* There is no Windows message queue between processes here: nothing is delivered, and the
   return value 0 (FALSE) says so. */
int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return 0;
}
