/* Stand-in for the Windows windowing calls (user32) that the licence manager and its client make,
   in this process only: a window is a handle with a queue of posted messages; a registered message
   name gets an id from 0xC000 up, the same id for the same name (case ignored). Nothing is drawn. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { void *hwnd; uint32_t message; intptr_t wParam, lParam; uint32_t time; int32_t x, y; } MSG;
typedef struct Posted { struct Posted *next; MSG msg; } Posted;
typedef struct Window { struct Window *next; uintptr_t handle; Posted *first; } Window;
typedef struct Name { struct Name *next; uint32_t id; uint16_t text[]; } Name;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Window *windows;
static Name *names;
static uintptr_t last_handle = 0x10000;
static uint32_t last_id = 0xC000;

static Window *find(void *hwnd)
{
  for (Window *w = windows; w; w = w->next)
    if (w->handle == (uintptr_t)hwnd) return w;
  return NULL;
}

static uint16_t lower(uint16_t c) { return c >= 'A' && c <= 'Z' ? c + 32 : c; }

void *CreateWindowExW(uint32_t exStyle, const uint16_t *className, const uint16_t *windowName, uint32_t style,
  int x, int y, int width, int height, void *parent, void *menu, void *instance, void *param)
{
  Window *w = calloc(1, sizeof *w);
  if (!w) return NULL;
  pthread_mutex_lock(&lock);
  w->handle = last_handle += 4;
  w->next = windows;
  windows = w;
  pthread_mutex_unlock(&lock);
  return (void *)w->handle;
}

int DestroyWindow(void *hwnd)
{
  pthread_mutex_lock(&lock);
  Window *w = NULL;
  for (Window **p = &windows; *p; p = &(*p)->next)
    if ((*p)->handle == (uintptr_t)hwnd) { w = *p; *p = w->next; break; }
  pthread_mutex_unlock(&lock);
  if (!w) return 0;
  while (w->first) { Posted *m = w->first; w->first = m->next; free(m); }
  free(w);
  return 1;
}

int IsWindow(void *hwnd)
{
  pthread_mutex_lock(&lock);
  int found = find(hwnd) != NULL;
  pthread_mutex_unlock(&lock);
  return found;
}

int PostMessageW(void *hwnd, uint32_t message, intptr_t wParam, intptr_t lParam)
{
  pthread_mutex_lock(&lock);
  Window *w = find(hwnd);
  Posted *m = w ? calloc(1, sizeof *m) : NULL;
  if (m)
  {
    m->msg.hwnd = hwnd;
    m->msg.message = message;
    m->msg.wParam = wParam;
    m->msg.lParam = lParam;
    Posted **last = &w->first;
    while (*last) last = &(*last)->next;
    *last = m;
  }
  pthread_mutex_unlock(&lock);
  return m != NULL;
}

/* The first message posted to the window (any window when hwnd is null) within [min, max] (all when
   both are 0); removed when remove is 1. */
int PeekMessageW(MSG *msg, void *hwnd, uint32_t min, uint32_t max, uint32_t remove)
{
  int found = 0;
  pthread_mutex_lock(&lock);
  for (Window *w = windows; w && !found; w = w->next)
  {
    if (hwnd && w->handle != (uintptr_t)hwnd) continue;
    for (Posted **p = &w->first; *p; p = &(*p)->next)
    {
      if ((min || max) && ((*p)->msg.message < min || (*p)->msg.message > max)) continue;
      *msg = (*p)->msg;
      if (remove & 1) { Posted *m = *p; *p = m->next; free(m); }
      found = 1;
      break;
    }
  }
  pthread_mutex_unlock(&lock);
  return found;
}

uint32_t RegisterWindowMessageW(const uint16_t *text)
{
  size_t n = 0;
  while (text && text[n]) n++;
  if (!n) return 0;
  pthread_mutex_lock(&lock);
  uint32_t id = 0;
  for (Name *e = names; e && !id; e = e->next)
  {
    size_t i = 0;
    while (i < n && e->text[i] && lower(e->text[i]) == lower(text[i])) i++;
    if (i == n && !e->text[n]) id = e->id;
  }
  Name *e = id ? NULL : malloc(sizeof *e + (n + 1) * sizeof(uint16_t));
  if (e)
  {
    e->id = id = ++last_id;
    memcpy(e->text, text, (n + 1) * sizeof(uint16_t));
    e->next = names;
    names = e;
  }
  pthread_mutex_unlock(&lock);
  return id;
}
