/*
 * Stand-in for Windows' kernel32.dll: the calls Ejecty makes on CD/DVD drives (CreateFileW on
 * "\\.\D:", DeviceIoControl, CloseHandle, GetLogicalDrives, GetDriveTypeW,
 * GetVolumeInformationW), served from the simulated drives folder (see drives.h).
 */
#include <dirent.h>
#include <pthread.h>
#include "drives.h"

#define HANDLE_BASE		0x100
#define INVALID_HANDLE		((intptr_t)-1)

#define DRIVE_NO_ROOT_DIR	1
#define DRIVE_CDROM		5

#define FSCTL_LOCK_VOLUME		0x00090018
#define FSCTL_DISMOUNT_VOLUME		0x00090020
#define IOCTL_STORAGE_MEDIA_REMOVAL	0x002D4804
#define IOCTL_STORAGE_EJECT_MEDIA	0x002D4808
#define IOCTL_STORAGE_LOAD_MEDIA	0x002D480C

/* Open handles per drive letter: the handle of a drive is HANDLE_BASE + its letter index. */
static int open_count[26];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* The drive letter of a handle given out and not closed yet, else 0. */
static char handle_letter(intptr_t handle)
{
	char letter = 0;

	if (handle < HANDLE_BASE || handle >= HANDLE_BASE + 26)
		return 0;
	pthread_mutex_lock(&lock);
	if (open_count[handle - HANDLE_BASE] > 0)
		letter = (char)('A' + handle - HANDLE_BASE);
	pthread_mutex_unlock(&lock);
	return letter;
}

/* The drive letter of a root such as "D:\" or "D:", else 0. */
static char root_letter(const uint16_t *root)
{
	char name[8] = "";

	drives_narrow(root, name, sizeof(name));
	if (name[1] != ':' || (name[2] != '\0' && (name[2] != '\\' || name[3] != '\0')))
		return 0;
	return drives_letter((unsigned char)name[0]);
}

/* Copies UTF-8 text into a UTF-16 buffer of size characters, truncated and NUL-terminated. */
static void copy_utf16(const char *src, uint16_t *dst, int size)
{
	const unsigned char *s = (const unsigned char *)src;
	int n = 0;
	uint32_t c;

	if (dst == NULL || size <= 0)
		return;
	while (*s != 0) {
		int extra = *s >= 0xF0 ? 3 : *s >= 0xE0 ? 2 : *s >= 0xC0 ? 1 : 0;

		c = extra > 0 ? *s & (0x3Fu >> extra) : *s;
		if (*s++ >= 0x80 && extra == 0)
			c = '?';
		for (; extra > 0 && (*s & 0xC0) == 0x80; extra--)
			c = c << 6 | (*s++ & 0x3F);
		if (extra > 0 || c > 0x10FFFF)
			c = '?';
		if (c >= 0x10000) {
			if (n + 2 >= size)
				break;
			c -= 0x10000;
			dst[n++] = (uint16_t)(0xD800 | c >> 10);
			dst[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
		} else {
			if (n + 1 >= size)
				break;
			dst[n++] = (uint16_t)c;
		}
	}
	dst[n] = 0;
}

intptr_t CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *security,
	int32_t disposition, uint32_t flags, intptr_t template_file)
{
	char path[16] = "";
	char letter;

	(void)access, (void)share, (void)security, (void)disposition, (void)flags, (void)template_file;
	drives_narrow(name, path, sizeof(path));
	if (strncmp(path, "\\\\.\\", 4) != 0 || path[5] != ':' || path[6] != '\0')
		return INVALID_HANDLE;
	letter = drives_letter((unsigned char)path[4]);
	if (letter == 0 || !drives_exists(letter))
		return INVALID_HANDLE;
	pthread_mutex_lock(&lock);
	open_count[letter - 'A']++;
	pthread_mutex_unlock(&lock);
	return HANDLE_BASE + (letter - 'A');
}

int DeviceIoControl(intptr_t handle, uint32_t code, void *in_buffer, uint32_t in_size,
	void *out_buffer, uint32_t out_size, int32_t *bytes_returned, void *overlapped)
{
	char letter = handle_letter(handle);

	(void)in_buffer, (void)in_size, (void)out_buffer, (void)out_size, (void)overlapped;
	if (bytes_returned != NULL)
		*bytes_returned = 0;
	if (letter == 0 || !drives_exists(letter))
		return 0;
	switch (code) {
	case FSCTL_LOCK_VOLUME:
	case FSCTL_DISMOUNT_VOLUME:
	case IOCTL_STORAGE_MEDIA_REMOVAL:
		return 1;
	case IOCTL_STORAGE_EJECT_MEDIA:
		return drives_set_tray(letter, "open");
	case IOCTL_STORAGE_LOAD_MEDIA:
		return drives_set_tray(letter, "closed");
	default:
		return 0;
	}
}

int CloseHandle(intptr_t handle)
{
	int ok = 0;

	if (handle < HANDLE_BASE || handle >= HANDLE_BASE + 26)
		return 0;
	pthread_mutex_lock(&lock);
	if (open_count[handle - HANDLE_BASE] > 0) {
		open_count[handle - HANDLE_BASE]--;
		ok = 1;
	}
	pthread_mutex_unlock(&lock);
	return ok;
}

uint32_t GetLogicalDrives(void)
{
	const char *root = getenv("EJECTY_DRIVES");
	uint32_t mask = 0;
	struct dirent *entry;
	DIR *dir;

	if (root == NULL || *root == '\0' || (dir = opendir(root)) == NULL)
		return 0;
	while ((entry = readdir(dir)) != NULL) {
		char c = entry->d_name[0];

		if (c >= 'A' && c <= 'Z' && entry->d_name[1] == '\0' && drives_exists(c))
			mask |= 1u << (c - 'A');
	}
	closedir(dir);
	return mask;
}

uint32_t GetDriveTypeW(const uint16_t *root)
{
	char letter = root_letter(root);

	return letter != 0 && drives_exists(letter) ? DRIVE_CDROM : DRIVE_NO_ROOT_DIR;
}

int GetVolumeInformationW(const uint16_t *root, uint16_t *volume_name, int32_t volume_name_size,
	uint32_t *serial, uint32_t *max_component_length, uint32_t *fs_flags,
	uint16_t *fs_name, int32_t fs_name_size)
{
	char letter = root_letter(root);
	char label[256];

	if (letter == 0 || !drives_exists(letter) || drives_tray_open(letter))
		return 0;
	if (!drives_read(letter, "label", label, sizeof(label)))
		return 0;
	copy_utf16(label, volume_name, volume_name_size);
	if (serial != NULL)
		*serial = 0xEC7D0000u | (uint32_t)letter;
	if (max_component_length != NULL)
		*max_component_length = 110;
	if (fs_flags != NULL)
		*fs_flags = 0;
	copy_utf16("CDFS", fs_name, fs_name_size);
	return 1;
}
