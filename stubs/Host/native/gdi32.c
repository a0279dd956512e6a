/* Stand-in for the graphics library's object release (gdi32) that plug-ins call for the bitmap handles they gave the
   host's menus: the host stand-in draws no menus, so there is nothing to release and the call succeeds. */
int DeleteObject(void* object) { return 1; }
