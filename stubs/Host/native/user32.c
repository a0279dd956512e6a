/* Stand-in for the windowing library's menu functions (user32) that plug-ins and the host's menu manager call: a menu
   is a handle to an item list kept in memory (text, command id, submenu); items are inserted and deleted by position
   or command id, and nothing is drawn. Window functions answer as for no window. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define MF_BYPOSITION 0x400
#define MF_POPUP 0x10
#define MF_SEPARATOR 0x800

typedef struct { uint16_t* text; uintptr_t id; unsigned flags; } Item;
typedef struct { int count; Item* items; } Menu;

static int g_redraws;

void* CreateMenu(void) { return calloc(1, sizeof(Menu)); }
void* CreatePopupMenu(void) { return calloc(1, sizeof(Menu)); }

static uint16_t* copy_text(const uint16_t* s)
{
  size_t n = 0;
  uint16_t* t;
  while (s && s[n]) n++;
  t = (uint16_t*)calloc(n + 1, sizeof(uint16_t));
  if (s) memcpy(t, s, n * sizeof(uint16_t));
  return t;
}

static int find(Menu* m, unsigned item, unsigned flags)
{
  int i;
  if (!m) return -1;
  if (flags & MF_BYPOSITION) return item < (unsigned)m->count ? (int)item : -1;
  for (i = 0; i < m->count; i++)
    if (!(m->items[i].flags & MF_POPUP) && m->items[i].id == item) return i;
  return -1;
}

int InsertMenuW(void* menu, unsigned pos, unsigned flags, uintptr_t id, const uint16_t* text)
{
  Menu* m = (Menu*)menu;
  int i;
  if (!m) return 0;
  i = (flags & MF_BYPOSITION) && pos <= (unsigned)m->count ? (int)pos : m->count;
  m->items = (Item*)realloc(m->items, (m->count + 1) * sizeof(Item));
  memmove(m->items + i + 1, m->items + i, (m->count - i) * sizeof(Item));
  m->items[i].text = copy_text(text);
  m->items[i].id = id;
  m->items[i].flags = flags & ~MF_BYPOSITION;
  m->count++;
  return 1;
}

int AppendMenuW(void* menu, unsigned flags, uintptr_t id, const uint16_t* text)
{
  return InsertMenuW(menu, 0xFFFFFFFFu, flags | MF_BYPOSITION, id, text);
}

static void destroy(Menu* m)
{
  int i;
  if (!m) return;
  for (i = 0; i < m->count; i++)
  {
    free(m->items[i].text);
    if (m->items[i].flags & MF_POPUP) destroy((Menu*)m->items[i].id);
  }
  free(m->items);
  free(m);
}

/* As the windowing library does, deleting an entry that opens a submenu destroys that submenu too. */
int DeleteMenu(void* menu, unsigned item, unsigned flags)
{
  Menu* m = (Menu*)menu;
  int i = find(m, item, flags);
  if (i < 0) return 0;
  free(m->items[i].text);
  if (m->items[i].flags & MF_POPUP) destroy((Menu*)m->items[i].id);
  memmove(m->items + i, m->items + i + 1, (m->count - i - 1) * sizeof(Item));
  m->count--;
  return 1;
}

int DestroyMenu(void* menu) { destroy((Menu*)menu); return 1; }
int GetMenuItemCount(void* menu) { return menu ? ((Menu*)menu)->count : -1; }

void* GetSubMenu(void* menu, int pos)
{
  Menu* m = (Menu*)menu;
  return m && pos >= 0 && pos < m->count && (m->items[pos].flags & MF_POPUP) ? (void*)m->items[pos].id : 0;
}

unsigned GetMenuItemID(void* menu, int pos)
{
  Menu* m = (Menu*)menu;
  if (!m || pos < 0 || pos >= m->count) return 0xFFFFFFFFu;
  return (m->items[pos].flags & MF_POPUP) ? 0xFFFFFFFFu : (unsigned)m->items[pos].id;
}

int GetMenuStringW(void* menu, unsigned item, uint16_t* buffer, int max, unsigned flags)
{
  Menu* m = (Menu*)menu;
  int i = find(m, item, flags), n = 0;
  if (i < 0) return 0;
  while (m->items[i].text[n]) n++;
  if (buffer && max > 0)
  {
    int c = n < max - 1 ? n : max - 1;
    memcpy(buffer, m->items[i].text, c * sizeof(uint16_t));
    buffer[c] = 0;
  }
  return n;
}

/* Redraws are only counted; the host stand-in draws no menu bar. */
int DrawMenuBar(void* window) { g_redraws++; return 1; }
int MenuBarRedrawCount(void) { return g_redraws; }
