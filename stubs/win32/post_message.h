/*
 * Stand-in helper shared by kernel32.c and user32.c: posts a Windows message to a Mono window
 * the way Mono's Windows Forms posts its own, as a ClientMessage with the atom
 * _SWF_PostMessageAtom. The message is sent to the X window given, for the handle hwnd; format
 * 32 carries 32 bits of each value.
 */
#ifndef POST_MESSAGE_H
#define POST_MESSAGE_H

#include <X11/Xlib.h>

static inline void post_message(Display *display, Window window, long hwnd, long msg, long wparam,
	long lparam)
{
	XEvent ev = { 0 };

	ev.xclient.type = ClientMessage;
	ev.xclient.window = window;
	ev.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
	ev.xclient.format = 32;
	ev.xclient.data.l[0] = hwnd;
	ev.xclient.data.l[1] = msg;
	ev.xclient.data.l[2] = wparam;
	ev.xclient.data.l[3] = lparam;
	XSendEvent(display, window, False, NoEventMask, &ev);
	XFlush(display);
}

#endif
