/*
 * Stand-in for Windows' user32.dll: RegisterHotKey and UnregisterHotKey, kept in process
 * memory. A combination of modifiers and key already registered can't be registered again.
 * (No WM_HOTKEY message is ever sent.)
 */
#include <pthread.h>
#include <stdint.h>

#define MAX_HOTKEYS	64

struct hotkey {
	intptr_t hwnd;
	int32_t id;
	uint32_t modifiers;
	uint32_t vk;
	int used;
};

static struct hotkey hotkeys[MAX_HOTKEYS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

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
