/* Stand-in for the two user32.dll calls of GeoTab's mouse-wheel message filter (Windows only).
 * Mono loads it for user32.dll (dllmap in GeoTab5.exe.config). WindowFromPoint finds no other
 * native window under the pointer, so the filter lets the wheel message go on to the control
 * that has it, which scrolls; SendMessage does nothing. */
#include <stdint.h>

typedef struct { int32_t x, y; } POINT;

void *WindowFromPoint(POINT pt) { (void)pt; return 0; }

intptr_t SendMessage(void *hwnd, int32_t msg, intptr_t wp, intptr_t lp) { (void)hwnd; (void)msg; (void)wp; (void)lp; return 0; }
