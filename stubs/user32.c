/* Stand-in for Windows' user32.dll (libuser32.so, found by Mono on LD_LIBRARY_PATH): the four
 * calls of watch_player's APIControl, done over X11. Windows are X11 window ids. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <locale.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define WM_NCLBUTTONDOWN 0xA1
#define HTCAPTION 2
#define NET_WM_MOVERESIZE_MOVE 8

/* Calls come from the display thread and the UI thread: one at a time, each on its own
 * connection. X errors on that connection (a window gone while it is read) are ignored;
 * errors on the program's own connections go to the handler it had. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *current;
static XErrorHandler previous;

static int on_error(Display *d, XErrorEvent *e)
{
    if (d == current) return 0;
    return previous ? previous(d, e) : 0;
}

static Display *open_display(void)
{
    pthread_mutex_lock(&lock);
    current = XOpenDisplay(NULL);
    if (!current) { pthread_mutex_unlock(&lock); return NULL; }
    XErrorHandler old = XSetErrorHandler(on_error);
    if (old != on_error) previous = old;
    return current;
}

static void close_display(Display *d)
{
    XCloseDisplay(d);
    current = NULL;
    pthread_mutex_unlock(&lock);
}

/* The window's title in UTF-8 (xterm sets it as COMPOUND_TEXT), or NULL. Free with free(). */
static char *title(Display *d, Window w)
{
    XTextProperty prop;
    char **list = NULL, *text = NULL;
    int count = 0;
    if (!XGetWMName(d, w, &prop) || !prop.value) return NULL;
    if (Xutf8TextPropertyToTextList(d, &prop, &list, &count) >= Success && count > 0 && list[0])
        text = strdup(list[0]);
    if (list) XFreeStringList(list);
    XFree(prop.value);
    return text;
}

static Window find(Display *d, Window w, const char *class_name, const char *window_name)
{
    XClassHint hint;
    if (XGetClassHint(d, w, &hint)) {
        int match = hint.res_class && strcmp(hint.res_class, class_name) == 0;
        if (hint.res_name) XFree(hint.res_name);
        if (hint.res_class) XFree(hint.res_class);
        if (match && window_name) {
            char *name = title(d, w);
            match = name && strcmp(name, window_name) == 0;
            free(name);
        }
        if (match) return w;
    }
    Window root, parent, *children = NULL, found = 0;
    unsigned int n = 0;
    if (!XQueryTree(d, w, &root, &parent, &children, &n)) return 0;
    for (unsigned int i = 0; i < n && !found; i++)
        found = find(d, children[i], class_name, window_name);
    if (children) XFree(children);
    return found;
}

intptr_t FindWindow(const char *class_name, const char *window_name)
{
    Display *d = open_display();
    if (!d) return 0;
    Window w = class_name ? find(d, DefaultRootWindow(d), class_name, window_name) : 0;
    close_display(d);
    return (intptr_t)w;
}

int GetWindowText(intptr_t hwnd, char *text, int max)
{
    if (max <= 0) return 0;
    text[0] = 0;
    setlocale(LC_CTYPE, "");
    Display *d = open_display();
    if (!d) return 0;
    char *name = title(d, (Window)hwnd);
    close_display(d);
    if (!name) return 0;
    size_t len = strlen(name);
    if (len > (size_t)max - 1) len = max - 1;
    memcpy(text, name, len);
    text[len] = 0;
    free(name);
    return (int)len;
}

/* Mono's Windows Forms keeps the pointer grab of a pressed button on its own X connection,
 * with the window that holds it in XplatUIX11.Grab. ReleaseCapture lets it go as Mono itself
 * does, through XplatUI.UngrabWindow(that window): ungrab, forget the grab, send the window
 * WM_CAPTURECHANGED. Mono's embedding API, exported by the mono executable, reaches both.
 * Returns 0 when not under Mono. */
static int forms_release_capture(void)
{
    void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
    void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
    void *(*field_from_name)(void *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_get_field_from_name");
    uint32_t (*field_offset)(void *) = dlsym(RTLD_DEFAULT, "mono_field_get_offset");
    void *(*domain_get)(void) = dlsym(RTLD_DEFAULT, "mono_domain_get");
    void *(*class_vtable)(void *, void *) = dlsym(RTLD_DEFAULT, "mono_class_vtable");
    void (*static_get_value)(void *, void *, void *) = dlsym(RTLD_DEFAULT, "mono_field_static_get_value");
    void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    if (!image_loaded || !class_from_name || !field_from_name || !field_offset || !domain_get ||
        !class_vtable || !static_get_value || !method_from_name || !runtime_invoke)
        return 0;
    void *image = image_loaded("System.Windows.Forms");
    if (!image) return 0;
    void *x11 = class_from_name(image, "System.Windows.Forms", "XplatUIX11");
    void *grab_struct = class_from_name(image, "System.Windows.Forms", "GrabStruct");
    void *xplatui = class_from_name(image, "System.Windows.Forms", "XplatUI");
    if (!x11 || !grab_struct || !xplatui) return 0;
    void *grab = field_from_name(x11, "Grab");
    void *grab_hwnd = field_from_name(grab_struct, "Hwnd");
    void *ungrab = method_from_name(xplatui, "UngrabWindow", 1);
    void *vtable = grab ? class_vtable(domain_get(), x11) : NULL;
    if (!grab_hwnd || !ungrab || !vtable) return 0;
    /* A field's offset counts the object header (two pointers) that a bare struct lacks. */
    unsigned char value[64];
    static_get_value(vtable, grab, value);
    intptr_t hwnd;
    memcpy(&hwnd, value + field_offset(grab_hwnd) - 2 * sizeof(void *), sizeof hwnd);
    void *args[1] = { &hwnd };
    runtime_invoke(ungrab, NULL, args, NULL);
    return 1;
}

int ReleaseCapture(void)
{
    if (forms_release_capture()) return 1;
    Display *d = open_display();
    if (!d) return 0;
    XUngrabPointer(d, CurrentTime);
    XSync(d, False);
    close_display(d);
    return 1;
}

/* The window that the window manager manages: hwnd or the ancestor below the root (or below
 * the manager's frame) that carries WM_STATE. */
static Window top_level(Display *d, Window w)
{
    Atom wm_state = XInternAtom(d, "WM_STATE", False);
    for (;;) {
        Atom type = None; int format; unsigned long n, after; unsigned char *data = NULL;
        if (XGetWindowProperty(d, w, wm_state, 0, 0, False, AnyPropertyType, &type, &format,
                               &n, &after, &data) == Success && data) XFree(data);
        if (type != None) return w;
        Window root, parent, *children = NULL;
        unsigned int count;
        if (!XQueryTree(d, w, &root, &parent, &children, &count)) return w;
        if (children) XFree(children);
        if (parent == root) return w;
        w = parent;
    }
}

int SendMessage(intptr_t hwnd, int msg, int wparam, int lparam)
{
    (void)lparam;
    if (msg != WM_NCLBUTTONDOWN || wparam != HTCAPTION) return 0;
    Display *d = open_display();
    if (!d) return 0;
    Window root = DefaultRootWindow(d), child;
    int x = 0, y = 0, wx, wy;
    unsigned int mask;
    XQueryPointer(d, root, &root, &child, &x, &y, &wx, &wy, &mask);
    XEvent e;
    memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage;
    e.xclient.window = top_level(d, (Window)hwnd);
    e.xclient.message_type = XInternAtom(d, "_NET_WM_MOVERESIZE", False);
    e.xclient.format = 32;
    e.xclient.data.l[0] = x;
    e.xclient.data.l[1] = y;
    e.xclient.data.l[2] = NET_WM_MOVERESIZE_MOVE;
    e.xclient.data.l[3] = Button1;
    e.xclient.data.l[4] = 1;
    XSendEvent(d, root, False, SubstructureRedirectMask | SubstructureNotifyMask, &e);
    XSync(d, False);
    close_display(d);
    return 0;
}
