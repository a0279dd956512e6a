/* Stand-in for the CAD host's native print/export dialog and page list (rhcommon_c): no dialog shows; it answers
   as the dialog does when the user accepts its defaults, one page of US Letter landscape at 72 dpi. */
#include <stdlib.h>

typedef struct { int width, height; double dpi; } PrintInfo;
typedef struct { int count; PrintInfo pages[1]; } PrintInfoArray;

void* CRhinoPrintInfoArray_New(void) { return calloc(1, sizeof(PrintInfoArray)); }
void CRhinoPrintInfoArray_Delete(void* p) { free(p); }
int CRhinoPrintInfoArray_Count(void* p) { return p ? ((PrintInfoArray*)p)->count : 0; }
void* CRhinoPrintInfoArray_Item(void* p, int index)
{
  PrintInfoArray* a = (PrintInfoArray*)p;
  return a && index >= 0 && index < a->count ? &a->pages[index] : 0;
}
void* RhinoPrintExportDialog_Show(const void* title, unsigned char exportSelected)
{
  PrintInfoArray* a = (PrintInfoArray*)CRhinoPrintInfoArray_New();
  a->count = 1;
  a->pages[0].width = 792; a->pages[0].height = 612; a->pages[0].dpi = 72;
  return a;
}
void CRhinoPrintInfo_PageSize(void* p, int* w, int* h, double* dpi, int* cl, int* ct, int* cr, int* cb)
{
  PrintInfo* i = (PrintInfo*)p;
  *w = i->width; *h = i->height; *dpi = i->dpi; *cl = *ct = 0; *cr = i->width; *cb = i->height;
}
