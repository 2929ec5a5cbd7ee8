/*
 * Stand-in for Windows' user32.dll: RegisterHotKey and UnregisterHotKey, kept in process
 * memory. A combination of modifiers and key already registered can't be registered again.
 * When DISPLAY is set, a registered key is also grabbed on the X root window, and a thread of
 * this library, with a display connection that only it touches, posts WM_HOTKEY to the
 * registered window when the key is pressed, through Mono's _SWF_PostMessageAtom
 * ClientMessage. Without a display the registrations are only recorded.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/select.h>
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include "post_message.h"

#define MAX_HOTKEYS	64
#define WM_HOTKEY	0x0312

#define MOD_ALT		0x1
#define MOD_CONTROL	0x2
#define MOD_SHIFT	0x4
#define MOD_WIN		0x8

struct hotkey {
	intptr_t hwnd;
	int32_t id;
	uint32_t modifiers;
	uint32_t vk;
	int used;
	/* What the thread has grabbed for this slot: keycode 0 when nothing. */
	int grab_keycode;
	unsigned int grab_state;
};

static struct hotkey hotkeys[MAX_HOTKEYS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int thread_started;

/* The X keysym of the virtual keys Ejecty registers, else NoSymbol. */
static KeySym vk_keysym(uint32_t vk)
{
	switch (vk) {
	case 0xBC: return XK_comma;
	case 0xBE: return XK_period;
	case 0xBA: return XK_semicolon;
	case 0xDE: return XK_apostrophe;
	case 0xBF: return XK_slash;
	default: return NoSymbol;
	}
}

static unsigned int x_state(uint32_t modifiers)
{
	return (modifiers & MOD_ALT ? Mod1Mask : 0) | (modifiers & MOD_CONTROL ? ControlMask : 0) |
		(modifiers & MOD_SHIFT ? ShiftMask : 0) | (modifiers & MOD_WIN ? Mod4Mask : 0);
}

/* Grabs or ungrabs the key with each combination of Lock and NumLock (Mod2) added. */
static void grab(Display *display, int keycode, unsigned int state, int on)
{
	static const unsigned int extra[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
	Window root = DefaultRootWindow(display);

	for (size_t i = 0; i < sizeof(extra) / sizeof(extra[0]); i++) {
		if (on)
			XGrabKey(display, keycode, state | extra[i], root, False, GrabModeAsync, GrabModeAsync);
		else
			XUngrabKey(display, keycode, state | extra[i], root);
	}
	XSync(display, False);
}

/* Brings the grabs in line with the registrations: ungrabs first, then grabs. */
static void apply_grabs(Display *display)
{
	pthread_mutex_lock(&lock);
	for (int i = 0; i < MAX_HOTKEYS; i++) {
		struct hotkey *h = &hotkeys[i];

		if (h->grab_keycode != 0 && (!h->used || h->grab_keycode != XKeysymToKeycode(display,
			vk_keysym(h->vk)) || h->grab_state != x_state(h->modifiers))) {
			grab(display, h->grab_keycode, h->grab_state, 0);
			h->grab_keycode = 0;
		}
	}
	for (int i = 0; i < MAX_HOTKEYS; i++) {
		struct hotkey *h = &hotkeys[i];
		KeySym sym = vk_keysym(h->vk);

		if (h->used && h->grab_keycode == 0 && sym != NoSymbol) {
			h->grab_keycode = XKeysymToKeycode(display, sym);
			h->grab_state = x_state(h->modifiers);
			if (h->grab_keycode != 0)
				grab(display, h->grab_keycode, h->grab_state, 1);
		}
	}
	pthread_mutex_unlock(&lock);
}

/* Posts WM_HOTKEY for the registration that the key press matches, if any. */
static void post_hotkey(Display *display, XKeyEvent *key)
{
	unsigned int state = key->state & (ShiftMask | ControlMask | Mod1Mask | Mod4Mask);
	struct hotkey match = { 0 };

	pthread_mutex_lock(&lock);
	for (int i = 0; i < MAX_HOTKEYS && !match.used; i++)
		if (hotkeys[i].used && hotkeys[i].grab_keycode == (int)key->keycode &&
			hotkeys[i].grab_state == state)
			match = hotkeys[i];
	pthread_mutex_unlock(&lock);
	if (match.used)
		post_message(display, (Window)match.hwnd, (long)match.hwnd, WM_HOTKEY, match.id,
			(long)(match.vk << 16 | match.modifiers));
}

static void *hotkey_thread(void *arg)
{
	Display *display = arg;
	int fd = ConnectionNumber(display);

	for (;;) {
		struct timeval timeout = { 0, 100000 };
		fd_set fds;

		apply_grabs(display);
		while (XPending(display) > 0) {
			XEvent ev;

			XNextEvent(display, &ev);
			if (ev.type == KeyPress)
				post_hotkey(display, &ev.xkey);
		}
		FD_ZERO(&fds);
		FD_SET(fd, &fds);
		select(fd + 1, &fds, NULL, NULL, &timeout);
	}
	return NULL;
}

/* Starts the key thread once, when there is a display; call with lock held. */
static void start_thread(void)
{
	const char *name = getenv("DISPLAY");
	Display *display;
	pthread_t thread;

	if (thread_started || name == NULL || *name == '\0')
		return;
	thread_started = 1;
	if ((display = XOpenDisplay(name)) == NULL)
		return;
	drop_errors(display);
	if (pthread_create(&thread, NULL, hotkey_thread, display) == 0)
		pthread_detach(thread);
	else
		XCloseDisplay(display);
}

int RegisterHotKey(intptr_t hwnd, int32_t id, uint32_t modifiers, uint32_t vk)
{
	struct hotkey *free_slot = NULL;
	int ok = 0;

	pthread_mutex_lock(&lock);
	for (int i = 0; i < MAX_HOTKEYS; i++) {
		if (hotkeys[i].used && hotkeys[i].modifiers == modifiers && hotkeys[i].vk == vk) {
			pthread_mutex_unlock(&lock);
			return 0;
		}
		if (!hotkeys[i].used && free_slot == NULL)
			free_slot = &hotkeys[i];
	}
	if (free_slot != NULL) {
		free_slot->hwnd = hwnd;
		free_slot->id = id;
		free_slot->modifiers = modifiers;
		free_slot->vk = vk;
		free_slot->used = 1;
		ok = 1;
		start_thread();
	}
	pthread_mutex_unlock(&lock);
	return ok;
}

int UnregisterHotKey(intptr_t hwnd, int32_t id)
{
	int ok = 0;

	pthread_mutex_lock(&lock);
	for (int i = 0; i < MAX_HOTKEYS && !ok; i++) {
		if (hotkeys[i].used && hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
			hotkeys[i].used = 0;
			ok = 1;
		}
	}
	pthread_mutex_unlock(&lock);
	return ok;
}
