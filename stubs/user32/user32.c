/* Stand-in for the five user32.dll calls of TIE Formation's preview mode (/p), over Xlib. The
   build makes it libuser32.so beside TIEFormation.exe, where Mono's DllImport of "user32.dll"
   finds it. A window handle is an X window id; an X error on a window that is gone makes the
   call fail (0 or false) instead of ending the process. */

#include <stdint.h>
#include <X11/Xlib.h>

static Display *display; /* own connection, opened on first use */
static int (*previousHandler)(Display *, XErrorEvent *); /* error handler to put back */
static int failed; /* an X error came since begin() */

/* note an X error */
static int noteError(Display *errorDisplay, XErrorEvent *errorEvent)
{
    failed = 1;
    return 0;
}

/* open the connection and note errors from now on; false without a display */
static int begin(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    failed = 0;
    previousHandler = XSetErrorHandler(noteError);
    return 1;
}

/* wait until the server has done the requests and put the error handler back; false on error */
static int end(void)
{
    XSync(display, False);
    XSetErrorHandler(previousHandler);
    return !failed;
}

/* fills left, top, right, bottom of the window in root coordinates */
intptr_t GetWindowRect(Window window, int *rect)
{
    XWindowAttributes attributes;
    Window child;
    int x = 0, y = 0;

    if (!begin())
        return 0;
    if (XGetWindowAttributes(display, window, &attributes))
        XTranslateCoordinates(display, window, attributes.root, 0, 0, &x, &y, &child);
    if (!end())
        return 0;
    rect[0] = x;
    rect[1] = y;
    rect[2] = x + attributes.width;
    rect[3] = y + attributes.height;
    return 1;
}

/* puts the child's top-level window (under Mono, the frame of a form's client window) into the
   parent at its origin; returns the former parent, 0 on failure */
intptr_t SetParent(Window child, Window parent)
{
    Window root = 0, formerParent = 0, *children = NULL;
    unsigned int count;

    if (!begin())
        return 0;
    while (XQueryTree(display, child, &root, &formerParent, &children, &count))
    {
        if (children)
            XFree(children);
        children = NULL;
        if (formerParent == root)
            break;
        child = formerParent;
    }
    XReparentWindow(display, child, parent, 0, 0);
    return end() ? (intptr_t)formerParent : 0;
}

/* window styles don't exist on X: nothing to do */
int32_t SetWindowLong(Window window, int32_t index, int32_t newValue)
{
    return 0;
}

/* moves and resizes the window, and shows it with SWP_SHOWWINDOW (0x40); 0 on failure */
int32_t SetWindowPos(Window window, Window insertAfter, int32_t x, int32_t y, int32_t width, int32_t height, int32_t flags)
{
    if (!begin())
        return 0;
    XMoveResizeWindow(display, window, x, y, width, height);
    if (flags & 0x40)
        XMapWindow(display, window);
    return end();
}

/* true while the window exists and is viewable */
int32_t IsWindowVisible(Window window)
{
    XWindowAttributes attributes;

    if (!begin())
        return 0;
    if (!XGetWindowAttributes(display, window, &attributes))
        attributes.map_state = IsUnmapped;
    return end() && attributes.map_state == IsViewable;
}
