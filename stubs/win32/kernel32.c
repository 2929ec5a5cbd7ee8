/*
 * Stand-in for Windows' kernel32.dll: the calls Ejecty makes on CD/DVD drives (CreateFileW on
 * "\\.\D:", DeviceIoControl, CloseHandle, GetLogicalDrives, GetDriveTypeW,
 * GetVolumeInformationW), served from the simulated drives folder (see drives.h).
 *
 * It also stands in for Windows telling the windows of a program that a disc came or went:
 * when DISPLAY and EJECTY_DRIVES are set, a thread started when the library loads reads the
 * drives every half second and posts WM_DEVICECHANGE (DBT_DEVICEARRIVAL when a drive gains
 * media, DBT_DEVICEREMOVECOMPLETE when it loses it) to this process's own top-level windows,
 * through Mono's _SWF_PostMessageAtom ClientMessage. Its first reading sends nothing, and a
 * drive that appears or goes between two readings sends nothing either: on Windows that is a
 * device change, not a media change, and Ejecty picks it up at its next Refresh. The tests
 * turn the thread off with EJECTY_NO_DEVICE_WATCH (set to anything), which the start script
 * leaves unset.
 */
#include <dirent.h>
#include <pthread.h>
#include <sys/mman.h>
#include <unistd.h>
#include <X11/Xlib.h>
#include <X11/extensions/XRes.h>
#include "drives.h"
#include "post_message.h"

#define HANDLE_BASE		0x100
#define INVALID_HANDLE		((intptr_t)-1)

#define DRIVE_NO_ROOT_DIR	1
#define DRIVE_CDROM		5

#define FSCTL_LOCK_VOLUME		0x00090018
#define FSCTL_DISMOUNT_VOLUME		0x00090020
#define IOCTL_STORAGE_MEDIA_REMOVAL	0x002D4804
#define IOCTL_STORAGE_EJECT_MEDIA	0x002D4808
#define IOCTL_STORAGE_LOAD_MEDIA	0x002D480C

#define WM_DEVICECHANGE			0x0219
#define DBT_DEVICEARRIVAL		0x8000
#define DBT_DEVICEREMOVECOMPLETE	0x8004
#define DBT_DEVTYP_VOLUME		2
#define DBTF_MEDIA			1
#define MAX_OWN_CLIENTS			8

struct dev_broadcast_volume {
	int32_t size;
	int32_t device_type;
	int32_t reserved;
	int32_t unit_mask;
	uint16_t flags;
};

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

/* Reads the label of the disc in a drive whose tray is not open; 0 when there is no such disc. */
static int media_label(char letter, char *label, size_t size)
{
	return drives_exists(letter) && !drives_tray_open(letter) &&
		drives_read(letter, "label", label, size);
}

int GetVolumeInformationW(const uint16_t *root, uint16_t *volume_name, int32_t volume_name_size,
	uint32_t *serial, uint32_t *max_component_length, uint32_t *fs_flags,
	uint16_t *fs_name, int32_t fs_name_size)
{
	char letter = root_letter(root);
	char label[256];

	if (letter == 0 || !media_label(letter, label, sizeof(label)))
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

/* The drives among those given that hold a disc. */
static uint32_t media_mask(uint32_t drives)
{
	uint32_t mask = 0;
	char label[256];

	for (int i = 0; i < 26; i++)
		if (drives & 1u << i && media_label((char)('A' + i), label, sizeof(label)))
			mask |= 1u << i;
	return mask;
}

/*
 * One structure per drive letter, below 2 GiB: a format-32 ClientMessage carries 32 bits a
 * value. A letter's structure stays as it is until that letter's next message.
 */
static struct dev_broadcast_volume *low_memory(void)
{
	for (uintptr_t hint = 0x10000000; hint < 0x80000000u; hint += 0x10000000) {
		void *p = mmap((void *)hint, 4096, PROT_READ | PROT_WRITE,
			MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);

		if (p == MAP_FAILED)
			continue;
		if ((uintptr_t)p < 0x80000000u)
			return p;
		munmap(p, 4096);
	}
	return NULL;
}

/* Finds the X clients of this process (X-Resource): their resource bases and masks. */
static int own_clients(Display *display, XID *bases, XID *masks)
{
	XResClient *clients = NULL;
	XResClientIdSpec *specs;
	XResClientIdValue *ids = NULL;
	long count = 0;
	int num_clients = 0, found = 0;

	if (!XResQueryClients(display, &num_clients, &clients) || num_clients == 0)
		return 0;
	if ((specs = calloc((size_t)num_clients, sizeof(*specs))) != NULL) {
		for (int i = 0; i < num_clients; i++) {
			specs[i].client = clients[i].resource_base;
			specs[i].mask = XRES_CLIENT_ID_PID_MASK;
		}
		if (XResQueryClientIds(display, num_clients, specs, &count, &ids) == Success) {
			for (long j = 0; j < count; j++) {
				for (int i = 0; i < num_clients && found < MAX_OWN_CLIENTS; i++) {
					if ((ids[j].spec.client & ~clients[i].resource_mask) == clients[i].resource_base &&
						XResGetClientPid(&ids[j]) == getpid()) {
						bases[found] = clients[i].resource_base;
						masks[found++] = clients[i].resource_mask;
					}
				}
			}
			XResClientIdsDestroy(count, ids);
		}
		free(specs);
	}
	XFree(clients);
	return found;
}

/*
 * Posts the message to each top-level window of this process. A Mono form's handle is the
 * first child of its top-level X window.
 */
static void post_device_change(Display *display, long event, long data)
{
	XID bases[MAX_OWN_CLIENTS], masks[MAX_OWN_CLIENTS];
	Window root, parent, *tops = NULL, *children;
	unsigned int num_tops = 0, num_children;
	int num_own = own_clients(display, bases, masks);

	if (num_own == 0 ||
		!XQueryTree(display, DefaultRootWindow(display), &root, &parent, &tops, &num_tops))
		return;
	for (unsigned int i = 0; i < num_tops; i++) {
		int own = 0;

		for (int c = 0; c < num_own; c++)
			own |= (tops[i] & ~masks[c]) == bases[c];
		children = NULL;
		if (own && XQueryTree(display, tops[i], &root, &parent, &children, &num_children) &&
			num_children > 0)
			post_message(display, tops[i], (long)children[0], WM_DEVICECHANGE, event, data);
		if (children != NULL)
			XFree(children);
	}
	if (tops != NULL)
		XFree(tops);
}

static void *watch_thread(void *arg)
{
	struct dev_broadcast_volume *volumes = low_memory();
	Display *display = XOpenDisplay(NULL);
	uint32_t previous_drives = GetLogicalDrives(), previous = media_mask(previous_drives);

	(void)arg;
	if (volumes == NULL || display == NULL)
		return NULL;
	drop_errors(display);
	for (;;) {
		uint32_t drives, now;

		usleep(500000);
		drives = GetLogicalDrives();
		now = media_mask(drives);
		for (int i = 0; i < 26; i++) {
			if (((previous ^ now) & previous_drives & drives & 1u << i) == 0)
				continue;
			volumes[i].size = sizeof(volumes[i]);
			volumes[i].device_type = DBT_DEVTYP_VOLUME;
			volumes[i].reserved = 0;
			volumes[i].unit_mask = (int32_t)(1u << i);
			volumes[i].flags = DBTF_MEDIA;
			post_device_change(display, now & 1u << i ? DBT_DEVICEARRIVAL :
				DBT_DEVICEREMOVECOMPLETE, (long)(uintptr_t)&volumes[i]);
		}
		previous_drives = drives;
		previous = now;
	}
	return NULL;
}

__attribute__((constructor)) static void start_watch(void)
{
	const char *display = getenv("DISPLAY"), *drives = getenv("EJECTY_DRIVES");
	pthread_t thread;

	if (display == NULL || *display == '\0' || drives == NULL || *drives == '\0' ||
		getenv("EJECTY_NO_DEVICE_WATCH") != NULL)
		return;
	if (pthread_create(&thread, NULL, watch_thread, NULL) == 0)
		pthread_detach(thread);
}
