/* Stand-in for Windows' user32.dll, with the two calls the plug-in makes. A top-level window is a
   file in the working directory named after the window's class; a message sent to it is appended
   to that file as one line: message, wParam, lParam. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

/* The handle is a copy of the class name, since the caller frees its string after the call. */
void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    if (access(lpClassName, F_OK) != 0)
    {
        return NULL;
    }
    return strdup(lpClassName);
}

int SendMessageW(void *hWnd, int msg, int wParam, long lParam)
{
    FILE *window = fopen((const char *)hWnd, "a");
    if (window == NULL)
    {
        return 0;
    }
    fprintf(window, "0x%x %d %ld\n", msg, wParam, lParam);
    fclose(window);
    return 0;
}
