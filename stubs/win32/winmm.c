/*
 * Stand-in for Windows' winmm.dll: mciSendStringW for the CD audio commands Ejecty sends
 * ("open D: type CDAudio alias driveD", "set driveD door open|closed", "close driveD"),
 * acting on the simulated drives folder (see drives.h). Open aliases live in process memory.
 */
#include <pthread.h>
#include <strings.h>
#include "drives.h"

#define MCIERR_UNRECOGNIZED_COMMAND	261
#define MCIERR_HARDWARE			262
#define MCIERR_INVALID_DEVICE_NAME	263
#define MCIERR_OUT_OF_MEMORY		264
#define MCIERR_FILE_NOT_FOUND		275
#define MCIERR_DUPLICATE_ALIAS		289

#define MAX_ALIASES	32

struct alias {
	char name[64];
	char letter;
};

static struct alias aliases[MAX_ALIASES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* The open alias of that name (MCI names ignore case), else NULL. */
static struct alias *find_alias(const char *name)
{
	for (int i = 0; i < MAX_ALIASES; i++)
		if (aliases[i].letter != 0 && strcasecmp(aliases[i].name, name) == 0)
			return &aliases[i];
	return NULL;
}

static int open_device(const char *device, const char *name)
{
	char letter = drives_letter((unsigned char)device[0]);
	struct alias *free_slot = NULL;

	if (letter == 0 || device[1] != ':' || device[2] != '\0' || !drives_exists(letter))
		return MCIERR_FILE_NOT_FOUND;
	if (strlen(name) >= sizeof(aliases[0].name))
		return MCIERR_INVALID_DEVICE_NAME;
	if (find_alias(name) != NULL)
		return MCIERR_DUPLICATE_ALIAS;
	for (int i = 0; i < MAX_ALIASES && free_slot == NULL; i++)
		if (aliases[i].letter == 0)
			free_slot = &aliases[i];
	if (free_slot == NULL)
		return MCIERR_OUT_OF_MEMORY;
	strcpy(free_slot->name, name);
	free_slot->letter = letter;
	return 0;
}

static int set_door(const char *name, const char *state)
{
	struct alias *alias = find_alias(name);

	if (alias == NULL)
		return MCIERR_INVALID_DEVICE_NAME;
	return drives_set_tray(alias->letter, state) ? 0 : MCIERR_HARDWARE;
}

static int close_device(const char *name)
{
	struct alias *alias = find_alias(name);

	if (alias == NULL)
		return MCIERR_INVALID_DEVICE_NAME;
	alias->letter = 0;
	return 0;
}

int mciSendStringW(const uint16_t *command, uint16_t *return_string, uint32_t return_length,
	intptr_t callback)
{
	char text[256];
	char word[7][64];
	int count;
	int result = MCIERR_UNRECOGNIZED_COMMAND;

	(void)callback;
	if (return_string != NULL && return_length > 0)
		return_string[0] = 0;
	drives_narrow(command, text, sizeof(text));
	count = sscanf(text, "%63s %63s %63s %63s %63s %63s %63s",
		word[0], word[1], word[2], word[3], word[4], word[5], word[6]);
	pthread_mutex_lock(&lock);
	if (count == 6 && strcasecmp(word[0], "open") == 0 && strcasecmp(word[2], "type") == 0 &&
		strcasecmp(word[3], "cdaudio") == 0 && strcasecmp(word[4], "alias") == 0)
		result = open_device(word[1], word[5]);
	else if (count == 4 && strcasecmp(word[0], "set") == 0 && strcasecmp(word[2], "door") == 0 &&
		strcasecmp(word[3], "open") == 0)
		result = set_door(word[1], "open");
	else if (count == 4 && strcasecmp(word[0], "set") == 0 && strcasecmp(word[2], "door") == 0 &&
		strcasecmp(word[3], "closed") == 0)
		result = set_door(word[1], "closed");
	else if (count == 2 && strcasecmp(word[0], "close") == 0)
		result = close_device(word[1]);
	pthread_mutex_unlock(&lock);
	return result;
}
