/*
 * Stand-in helpers shared by kernel32.c and winmm.c: the simulated CD/DVD drives.
 * EJECTY_DRIVES names a folder with one subfolder per drive letter in upper case ("D", "E").
 * In a drive folder, a file "label" means a disc is in the drive (its first line is the
 * volume label), and a file "tray" holds "open" or "closed" (a missing file means closed).
 * A drive exists while its folder exists.
 */
#ifndef DRIVES_H
#define DRIVES_H

#include <ctype.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

/* Copies a UTF-16 string into ASCII, non-ASCII characters becoming '?'. */
static inline void drives_narrow(const uint16_t *src, char *dst, size_t size)
{
	size_t i = 0;

	if (src != NULL)
		for (; src[i] != 0 && i + 1 < size; i++)
			dst[i] = src[i] < 0x80 ? (char)src[i] : '?';
	dst[i] = '\0';
}

/* The upper-case drive letter, or 0 when c is not a letter. */
static inline char drives_letter(int c)
{
	return isascii(c) && isalpha(c) ? (char)toupper(c) : 0;
}

/* Builds the path of the drive folder, or of a file in it when file is not NULL. */
static inline int drives_path(char letter, const char *file, char *buf, size_t size)
{
	const char *root = getenv("EJECTY_DRIVES");
	int n;

	if (root == NULL || *root == '\0' || letter == 0)
		return 0;
	if (file != NULL)
		n = snprintf(buf, size, "%s/%c/%s", root, letter, file);
	else
		n = snprintf(buf, size, "%s/%c", root, letter);
	return n > 0 && (size_t)n < size;
}

/* True while the drive folder exists. */
static inline int drives_exists(char letter)
{
	char path[4096];
	struct stat st;

	return drives_path(letter, NULL, path, sizeof(path)) && stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

/* Reads the first line of a file of the drive, without its line end; 0 when unreadable. */
static inline int drives_read(char letter, const char *file, char *buf, size_t size)
{
	char path[4096];
	FILE *f;

	buf[0] = '\0';
	if (!drives_path(letter, file, path, sizeof(path)) || (f = fopen(path, "r")) == NULL)
		return 0;
	if (fgets(buf, (int)size, f) == NULL)
		buf[0] = '\0';
	fclose(f);
	buf[strcspn(buf, "\r\n")] = '\0';
	return 1;
}

/* True when the tray file says "open". */
static inline int drives_tray_open(char letter)
{
	char state[64];

	return drives_read(letter, "tray", state, sizeof(state)) && strncmp(state, "open", 4) == 0 &&
		(state[4] == '\0' || isspace((unsigned char)state[4]));
}

/* Writes "open" or "closed" into the tray file; fails when the drive folder has gone. */
static inline int drives_set_tray(char letter, const char *state)
{
	char path[4096];
	FILE *f;
	int ok;

	if (!drives_exists(letter) || !drives_path(letter, "tray", path, sizeof(path)))
		return 0;
	if ((f = fopen(path, "w")) == NULL)
		return 0;
	ok = fputs(state, f) >= 0;
	return fclose(f) == 0 && ok;
}

#endif
