/*
 * Stand-in for the window-message part of User32.dll, which does not exist outside Windows:
 * FindWindow and SendMessage between two programs on the same X display.
 *
 * FindWindow(class, title) looks for the top-level X window with that title (WM_NAME) and that
 * class (WM_CLASS), either left out when NULL, and returns the handle that Mono's Windows Forms
 * gives the form (the X window inside it). Mono sets no WM_CLASS on its forms, so a lookup by a
 * Windows Forms class name finds none of them.
 * SendMessage posts the message to the window as an X client message in the form that Mono's
 * Windows Forms takes as a posted window message, and returns 0 at once (no synchronous reply).
 * The data of a WM_COPYDATA message is copied into a shared memory area that every process loading
 * this library maps at the same address, so the receiver can read it through the lParam it gets.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>
#include <unistd.h>

#define WM_COPYDATA 0x004A
#define SLOT_SIZE 65536
#define SLOTS 64
/* Below 2^31: a client message carries 32-bit values. */
#define SHARED_BASE ((void *)0x5e000000)
#define SHARED_SIZE (4096 + SLOTS * SLOT_SIZE)

typedef struct {
    void *dwData;
    int cbData;
    void *lpData;
} COPYDATASTRUCT;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static char *shared;

__attribute__((constructor)) static void attach(void)
{
    int fd = shm_open("/user32-stand-in", O_RDWR | O_CREAT, 0600);
    if (fd < 0) return;
    if (ftruncate(fd, SHARED_SIZE) == 0) {
        void *p = mmap(SHARED_BASE, SHARED_SIZE, PROT_READ | PROT_WRITE, MAP_SHARED | MAP_FIXED_NOREPLACE, fd, 0);
        if (p == SHARED_BASE) shared = p;
    }
    close(fd);
}

static int open_display(void)
{
    if (!display) {
        XInitThreads();
        display = XOpenDisplay(NULL);
    }
    return display != NULL;
}

static int has_title(Window w, const char *title)
{
    Atom utf8 = XInternAtom(display, "UTF8_STRING", False);
    Atom type;
    int format, found = 0;
    unsigned long count, after;
    unsigned char *value = NULL;
    if (XGetWindowProperty(display, w, XInternAtom(display, "_NET_WM_NAME", False), 0, 1024, False, utf8,
                           &type, &format, &count, &after, &value) == Success && value) {
        found = strlen((char *)value) == count && strcmp((char *)value, title) == 0;
        XFree(value);
    }
    if (!found) {
        char *name = NULL;
        if (XFetchName(display, w, &name) && name) {
            found = strcmp(name, title) == 0;
            XFree(name);
        }
    }
    return found;
}

static int has_class(Window w, const char *className)
{
    XClassHint hint = { NULL, NULL };
    int found = 0;
    if (XGetClassHint(display, w, &hint)) {
        found = strcmp(hint.res_class, className) == 0 || strcmp(hint.res_name, className) == 0;
        XFree(hint.res_name);
        XFree(hint.res_class);
    }
    return found;
}

static int matches(Window w, const char *className, const char *title)
{
    return (!className || has_class(w, className)) && (!title || has_title(w, title));
}

/* The form's handle is the first window inside the matching one. */
static Window search(Window parent, const char *className, const char *title)
{
    Window root, up, *children = NULL, hit = 0;
    unsigned int n, i;
    if (!XQueryTree(display, parent, &root, &up, &children, &n)) return 0;
    for (i = 0; i < n && !hit; i++) {
        if (matches(children[i], className, title)) {
            Window r2, p2, *inner = NULL;
            unsigned int m = 0;
            hit = children[i];
            if (XQueryTree(display, hit, &r2, &p2, &inner, &m) && m > 0) hit = inner[0];
            if (inner) XFree(inner);
        } else {
            hit = search(children[i], className, title);
        }
    }
    if (children) XFree(children);
    return hit;
}

void *FindWindow(const char *className, const char *windowName)
{
    Window hit = 0;
    if (!className && !windowName) return NULL;
    pthread_mutex_lock(&lock);
    if (open_display()) hit = search(DefaultRootWindow(display), className, windowName);
    pthread_mutex_unlock(&lock);
    return (void *)(uintptr_t)hit;
}

long SendMessage(void *hWnd, int msg, void *wParam, void *lParam)
{
    XEvent ev;
    if (!hWnd) return 0;
    pthread_mutex_lock(&lock);
    if (msg == WM_COPYDATA && lParam) {
        /* Copy the structure and its data into the next shared slot; lParam then points there. */
        COPYDATASTRUCT *from = lParam, *to;
        unsigned int slot;
        if (!shared) goto done;
        slot = __sync_fetch_and_add((unsigned int *)shared, 1) % SLOTS;
        to = (COPYDATASTRUCT *)(shared + 4096 + (size_t)slot * SLOT_SIZE);
        to->dwData = from->dwData;
        to->cbData = from->cbData < 0 ? 0 : from->cbData;
        if (to->cbData > SLOT_SIZE - (int)sizeof(COPYDATASTRUCT)) to->cbData = SLOT_SIZE - sizeof(COPYDATASTRUCT);
        to->lpData = (char *)to + sizeof(COPYDATASTRUCT);
        memcpy(to->lpData, from->lpData, to->cbData);
        lParam = to;
    }
    if (!open_display()) goto done;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)(uintptr_t)hWnd;
    ev.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)(uintptr_t)hWnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = (long)(uintptr_t)wParam;
    ev.xclient.data.l[3] = (long)(uintptr_t)lParam;
    XSendEvent(display, (Window)(uintptr_t)hWnd, False, NoEventMask, &ev);
    XFlush(display);
done:
    pthread_mutex_unlock(&lock);
    return 0;
}
