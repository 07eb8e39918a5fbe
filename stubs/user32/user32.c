/*
 * Stand-in for Windows' user32.dll, built as libuser32.so for Mono: SetParent only.
 * There are no native parent windows here, so it changes nothing and returns NULL
 * (no previous parent), as Windows does for a window placed under no parent.
 */
#include <stddef.h>

void *SetParent(void *hWndChild, void *hWndNewParent)
{
	(void)hWndChild;
	(void)hWndNewParent;
	return NULL;
}
