/*
 * Stand-in for the four Win32 calls ToDo Box makes (USER32 RegisterHotKey and UnregisterHotKey,
 * KERNEL32 GlobalAddAtom and GlobalDeleteAtom), built as libwinapi.so for Mono's dllmap.
 * It keeps a real atom table and a table of registered hotkeys and answers as Win32 does,
 * but it does not grab keys from X: no key press ever sends WM_HOTKEY.
 */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ATOM_BASE 0xC000
#define MAX_ATOMS 0x4000
#define MAX_HOTKEYS 256

static struct { char *name; int refs; } atoms[MAX_ATOMS];
static struct { void *hwnd; int id, modifiers, key, used; } hotkeys[MAX_HOTKEYS];

unsigned short GlobalAddAtom(const char *name)
{
	int i, free_slot = -1;
	if (name == NULL || *name == '\0' || strlen(name) > 255)
		return 0;
	for (i = 0; i < MAX_ATOMS; i++) {
		if (atoms[i].refs > 0 && strcasecmp(atoms[i].name, name) == 0) {
			atoms[i].refs++;
			return ATOM_BASE + i;
		}
		if (atoms[i].refs == 0 && free_slot < 0)
			free_slot = i;
	}
	if (free_slot < 0)
		return 0;
	atoms[free_slot].name = strdup(name);
	atoms[free_slot].refs = 1;
	return ATOM_BASE + free_slot;
}

/* Returns 0 on success and the atom itself on failure, as Win32 does. */
unsigned short GlobalDeleteAtom(unsigned short atom)
{
	int i = atom - ATOM_BASE;
	if (atom < ATOM_BASE || atoms[i].refs == 0)
		return atom;
	if (--atoms[i].refs == 0) {
		free(atoms[i].name);
		atoms[i].name = NULL;
	}
	return 0;
}

int RegisterHotKey(void *hwnd, int id, int modifiers, int key)
{
	int i, free_slot = -1;
	for (i = 0; i < MAX_HOTKEYS; i++) {
		if (!hotkeys[i].used) {
			if (free_slot < 0)
				free_slot = i;
		} else if ((hotkeys[i].hwnd == hwnd && hotkeys[i].id == id)
				|| (hotkeys[i].modifiers == modifiers && hotkeys[i].key == key)) {
			return 0;
		}
	}
	if (free_slot < 0)
		return 0;
	hotkeys[free_slot].hwnd = hwnd;
	hotkeys[free_slot].id = id;
	hotkeys[free_slot].modifiers = modifiers;
	hotkeys[free_slot].key = key;
	hotkeys[free_slot].used = 1;
	return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
	int i;
	for (i = 0; i < MAX_HOTKEYS; i++) {
		if (hotkeys[i].used && hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
			hotkeys[i].used = 0;
			return 1;
		}
	}
	return 0;
}
