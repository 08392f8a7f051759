/*
 * Stand-in for the Windows menu API of User32.dll that formMain calls: GetSystemMenu,
 * CreatePopupMenu, AppendMenu and ModifyMenu (by command id only). Mono maps "User32.dll" to this
 * library through the dllmap in TPL2TGA.exe.config. Menus live only in this table: handles are
 * small positive numbers (1, 2, ...), and nothing is drawn.
 */
#include <stdint.h>
#include <string.h>

#define MAX_MENUS 32
#define MAX_ITEMS 32

struct item { unsigned int flags, id; char text[64]; };
struct menu { void *wnd; int count; struct item items[MAX_ITEMS]; };

static struct menu menus[MAX_MENUS];
static int menuCount;

static struct menu *find(intptr_t h)
{
	return (h >= 1 && h <= menuCount) ? &menus[h - 1] : 0;
}

static void set(struct item *it, unsigned int flags, unsigned int id, const char *text)
{
	it->flags = flags;
	it->id = id;
	strncpy(it->text, text ? text : "", sizeof(it->text) - 1);
	it->text[sizeof(it->text) - 1] = 0;
}

intptr_t CreatePopupMenu(void)
{
	if (menuCount == MAX_MENUS)
		return 0;
	menus[menuCount].wnd = 0;
	menus[menuCount].count = 0;
	return ++menuCount;
}

/* One system menu per window, made on first request. */
intptr_t GetSystemMenu(void *hWnd, int bRevert)
{
	int i;
	for (i = 0; i < menuCount; i++)
		if (menus[i].wnd == hWnd && hWnd != 0)
			return i + 1;
	intptr_t h = CreatePopupMenu();
	if (h)
		menus[h - 1].wnd = hWnd;
	return h;
}

int AppendMenu(intptr_t hMenu, unsigned int uFlags, unsigned int uIDNewItem, const char *lpNewItem)
{
	struct menu *m = find(hMenu);
	if (!m || m->count == MAX_ITEMS)
		return 0;
	set(&m->items[m->count++], uFlags, uIDNewItem, lpNewItem);
	return 1;
}

int ModifyMenu(intptr_t hMnu, unsigned int uPosition, unsigned int uFlags, unsigned int uIDNewItem, const char *lpNewItem)
{
	struct menu *m = find(hMnu);
	int i;
	if (!m)
		return 0;
	for (i = 0; i < m->count; i++)
		if (m->items[i].id == uPosition)
		{
			set(&m->items[i], uFlags, uIDNewItem, lpNewItem);
			return 1;
		}
	return 0;
}
