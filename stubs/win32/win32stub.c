/*
 * Native stand-in for the Win32 entries that BpmGen2GUI's DialogBoxHelper calls
 * (user32: SetWindowsHookEx, UnhookWindowsHookEx, GetWindowLong, GetWindowRect,
 * SetWindowPos; kernel32: GetCurrentThreadId). Windows is the host these
 * machines lack: there is no CBT hook under X11, so no hook is installed and
 * Mono places the message box itself. Mapped to the DllImports by App.config.
 */
#include <stdint.h>
#include <string.h>
#include <pthread.h>

typedef struct { int32_t left, top, right, bottom; } RECT;

intptr_t SetWindowsHookEx(int32_t idHook, void *callback, intptr_t module, int32_t threadId)
{
    return 1;
}

int32_t UnhookWindowsHookEx(int32_t hook)
{
    return 1;
}

int32_t GetWindowLong(intptr_t window, int32_t index)
{
    return 0;
}

int32_t SetWindowPos(int32_t window, int32_t insertAfter, int32_t x, int32_t y, int32_t cx, int32_t cy, int32_t flags)
{
    return 1;
}

int32_t GetWindowRect(intptr_t window, RECT *rect)
{
    memset(rect, 0, sizeof(*rect));
    return 1;
}

int32_t GetCurrentThreadId(void)
{
    return (int32_t)(uintptr_t)pthread_self();
}
