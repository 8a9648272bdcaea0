/* Stand-in for the Windows kernel32 library off Windows: only GetPrivateProfileString, which
   PF.Getinivalue calls to read ViewResult.ini. The build makes it libkernel32.so, where Mono
   looks for DllImport("kernel32"). */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

/* Cuts the blanks from both ends of s, in place. */
static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) end--;
    *end = '\0';
    return s;
}

/* Copies src into buf of size bytes, cut to fit, and returns the characters copied. */
static int copy(const char *src, char *buf, int size)
{
    int n;
    if (size <= 0) return 0;
    n = (int)strlen(src);
    if (n > size - 1) n = size - 1;
    memcpy(buf, src, n);
    buf[n] = '\0';
    return n;
}

/* Reads key in [section] of the INI file (names without regard to case), or def when either is
   missing, into retVal of size characters; returns the characters copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    char path[4096], line[4096], *p, *end;
    int inSection = 0;
    FILE *f;

    copy(filePath, path, sizeof path);
    for (p = path; *p; p++)
        if (*p == '\\') *p = '/';
    f = fopen(path, "r");
    if (f != NULL)
    {
        while (fgets(line, sizeof line, f) != NULL)
        {
            p = trim(line);
            if (*p == '[')
            {
                if ((end = strchr(p, ']')) != NULL) *end = '\0';
                inSection = strcasecmp(trim(p + 1), section) == 0;
            }
            else if (inSection && (end = strchr(p, '=')) != NULL)
            {
                *end = '\0';
                if (strcasecmp(trim(p), key) == 0)
                {
                    fclose(f);
                    return copy(trim(end + 1), retVal, size);
                }
            }
        }
        fclose(f);
    }
    return copy(def != NULL ? def : "", retVal, size);
}
