/* Stand-in for the Windows kernel's mailslots (kernel32), on this machine only: a mailslot is a
   queue of messages in this process. \\.\mailslot\name, \\*\mailslot\name (the domain) and
   \\<this computer>\mailslot\name reach this machine's mailslot of that name. No other computer is
   reachable here: what is written to one is dropped, as a datagram to an absent computer is. */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

#define INVALID ((void *)(intptr_t)-1)
#define MAILSLOT_NO_MESSAGE 0xFFFFFFFFu

typedef struct Message { struct Message *next; uint32_t size; unsigned char data[]; } Message;
typedef struct Handle { struct Handle *next; int server, local; char name[256]; Message *first; } Handle;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Handle *servers;

/* Splits \\computer\mailslot\name (UTF-16) into lower-case computer and name; 0 when not a mailslot. */
static int parse(const uint16_t *path, char *computer, char *name)
{
  char text[600];
  size_t n = 0;
  while (path[n] && n < sizeof text - 1) { text[n] = (char)tolower(path[n] < 128 ? path[n] : '?'); n++; }
  text[n] = 0;
  if (strncmp(text, "\\\\", 2) != 0) return 0;
  char *slash = strchr(text + 2, '\\');
  if (!slash || strncmp(slash, "\\mailslot\\", 10) != 0 || !slash[10] || slash - text - 2 >= 256 || strlen(slash + 10) >= 256) return 0;
  memcpy(computer, text + 2, slash - text - 2);
  computer[slash - text - 2] = 0;
  strcpy(name, slash + 10);
  return 1;
}

static int this_computer(const char *computer)
{
  char host[256];
  if (!strcmp(computer, ".") || !strcmp(computer, "*") || !strcmp(computer, "localhost")) return 1;
  if (gethostname(host, sizeof host) != 0) return 0;
  host[sizeof host - 1] = 0;
  char *dot = strchr(host, '.');
  size_t len = dot ? (size_t)(dot - host) : strlen(host);
  return strlen(computer) == len && !strncasecmp(computer, host, len);
}

static Handle *find(const char *name)
{
  for (Handle *h = servers; h; h = h->next)
    if (!strcmp(h->name, name)) return h;
  return NULL;
}

void *CreateMailslotW(const uint16_t *path, uint32_t maxSize, uint32_t readTimeout, void *security)
{
  char computer[256], name[256];
  if (!parse(path, computer, name) || strcmp(computer, ".")) return INVALID;
  pthread_mutex_lock(&lock);
  Handle *h = NULL;
  if (!find(name) && (h = calloc(1, sizeof *h)))
  {
    h->server = 1;
    strcpy(h->name, name);
    h->next = servers;
    servers = h;
  }
  pthread_mutex_unlock(&lock);
  return h ? h : INVALID;
}

int GetMailslotInfo(Handle *h, uint32_t *maxSize, uint32_t *nextSize, uint32_t *count, uint32_t *readTimeout)
{
  if (!h || h == INVALID || !h->server) return 0;
  pthread_mutex_lock(&lock);
  uint32_t n = 0;
  for (Message *m = h->first; m; m = m->next) n++;
  if (maxSize) *maxSize = 0;
  if (nextSize) *nextSize = h->first ? h->first->size : MAILSLOT_NO_MESSAGE;
  if (count) *count = n;
  if (readTimeout) *readTimeout = 0;
  pthread_mutex_unlock(&lock);
  return 1;
}

/* Reads the next message whole; fails (the message kept) when the buffer is too small or none is there. */
int ReadFile(Handle *h, void *buffer, uint32_t size, uint32_t *read, void *overlapped)
{
  if (read) *read = 0;
  if (!h || h == INVALID || !h->server) return 0;
  pthread_mutex_lock(&lock);
  Message *m = h->first;
  int ok = m && m->size <= size;
  if (ok)
  {
    memcpy(buffer, m->data, m->size);
    if (read) *read = m->size;
    h->first = m->next;
    free(m);
  }
  pthread_mutex_unlock(&lock);
  return ok;
}

void *CreateFileW(const uint16_t *path, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, void *templ)
{
  char computer[256], name[256];
  if (!parse(path, computer, name)) return INVALID;
  pthread_mutex_lock(&lock);
  int missing = !strcmp(computer, ".") && !find(name);
  pthread_mutex_unlock(&lock);
  Handle *h = missing ? NULL : calloc(1, sizeof *h);
  if (!h) return INVALID;
  h->local = this_computer(computer);
  strcpy(h->name, name);
  return h;
}

int WriteFile(Handle *h, const void *buffer, uint32_t size, uint32_t *written, void *overlapped)
{
  if (written) *written = 0;
  if (!h || h == INVALID || h->server) return 0;
  pthread_mutex_lock(&lock);
  Handle *slot = h->local ? find(h->name) : NULL;
  Message *m = slot ? malloc(sizeof *m + size) : NULL;
  if (m)
  {
    m->next = NULL;
    m->size = size;
    memcpy(m->data, buffer, size);
    Message **last = &slot->first;
    while (*last) last = &(*last)->next;
    *last = m;
  }
  pthread_mutex_unlock(&lock);
  if (written) *written = size;
  return 1;
}

/* Closing a mailslot deletes it with its unread messages. */
int CloseHandle(Handle *h)
{
  if (!h || h == INVALID) return 0;
  pthread_mutex_lock(&lock);
  if (h->server)
  {
    for (Handle **p = &servers; *p; p = &(*p)->next)
      if (*p == h) { *p = h->next; break; }
    while (h->first) { Message *m = h->first; h->first = m->next; free(m); }
  }
  pthread_mutex_unlock(&lock);
  free(h);
  return 1;
}
