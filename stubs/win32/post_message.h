/*
 * Stand-in helpers shared by kernel32.c and user32.c for the display connection of their own
 * thread. post_message posts a Windows message to a Mono window the way Mono's Windows Forms
 * posts its own, as a ClientMessage with the atom _SWF_PostMessageAtom. The message is sent to
 * the X window given, for the handle hwnd; format 32 carries 32 bits of each value.
 * drop_errors keeps the X errors of such a connection (BadWindow for a window just destroyed)
 * from the process-wide error handler, which is Mono's.
 */
#ifndef POST_MESSAGE_H
#define POST_MESSAGE_H

#include <X11/Xlib.h>
#include <X11/Xlibint.h>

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

static Bool drop_error(Display *display, XErrorEvent *event, xError *wire)
{
	(void)display, (void)event, (void)wire;
	return False;
}

static inline void drop_errors(Display *display)
{
	for (int code = 1; code < 256; code++)
		XESetWireToError(display, code, drop_error);
}

#endif
