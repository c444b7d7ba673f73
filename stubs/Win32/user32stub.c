/*
 * Stand-in for user32's keybd_event on machines without Windows (mapped in the keyboard
 * helper's App.config). The operating system's keyboard input is a host these machines lack,
 * so each key event is printed on standard output instead: "keybd_event <vk> down|up".
 */
#include <stdio.h>

void keybd_event(unsigned char bVk, unsigned char bScan, int dwFlags, int dwExtraInfo)
{
    (void)bScan;
    (void)dwExtraInfo;
    printf("keybd_event %u %s\n", bVk, (dwFlags & 2) ? "up" : "down");
    fflush(stdout);
}
