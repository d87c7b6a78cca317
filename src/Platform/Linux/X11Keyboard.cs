/*
 * Registers global hotkeys with the X server and sends synthetic key presses through one display
 * connection, which opens on first use. The public calls and a background event thread share that
 * connection. Register turns the modifiers into an X mask, grabs the key on the root window and
 * records the grab in a table. The event thread matches each KeyPress against that table. The send
 * methods turn names into keysyms and then keycodes, and press them through XTest. One lock
 * serializes all use of the display and the table.
 */
using System.Runtime.InteropServices;
using GalaxyBudsClient.Model;
using GalaxyBudsClient.Platform.Model;

namespace GalaxyBudsClient.Platform.Linux;

/// <summary>
/// The desktop's keyboard through X11: global hotkeys (passive grabs on the root window, read by an
/// event thread) and key presses sent through XTest. Without an X display every call fails softly.
/// </summary>
public sealed class X11Keyboard
{
    /// <summary>
    /// Taken means this instance already holds the combination or the server answered BadAccess for
    /// another client's grab. Failed covers everything else, including no display or a key without
    /// a keycode.
    /// </summary>
    public enum GrabResult { Ok, Taken, Failed }

    public static X11Keyboard Instance { get; } = new();

    private const string X11 = "libX11.so.6", Xtst = "libXtst.so.6";
    /// <summary>
    /// Core X modifier bits; the code treats Mod1 as Alt, Mod2 as Num Lock and Mod4 as Win.
    /// </summary>
    private const uint ShiftMask = 1, LockMask = 2, ControlMask = 4, Mod1Mask = 8, Mod2Mask = 16, Mod4Mask = 64;
    private const int KeyPress = 2, BadAccess = 10;
    /// <summary>Caps Lock and Num Lock must not stop a hotkey, so each is grabbed with them too.</summary>
    private static readonly uint[] LockMasks = [0, LockMask, Mod2Mask, LockMask | Mod2Mask];

    private readonly object _lock = new();
    /// <summary>
    /// Keyed by keycode and the mask without lock bits, which is the same key the event thread
    /// builds from a press; the value is what HotkeyPressed reports.
    /// </summary>
    private readonly Dictionary<(int Code, uint Mask), (ModifierKeys[] Modifiers, Keys Key)> _grabs = [];
    /// <summary>
    /// Kept in a field so the delegate behind the pointer given to XSetErrorHandler stays alive
    /// while X can call it.
    /// </summary>
    private readonly XErrorHandler _onError;
    private IntPtr _display, _root;
    private bool _opened;
    private int _error;

    /// <summary>A registered hotkey was pressed; raised on the event thread.</summary>
    public event Action<ModifierKeys[], Keys[]>? HotkeyPressed;

    private X11Keyboard() => _onError = OnError;

    /// <summary>Grabs the combination of the modifiers and exactly one key for the whole desktop.</summary>
    public GrabResult Register(IEnumerable<ModifierKeys> modifiers, IEnumerable<Keys> keys)
    {
        lock (_lock)
        {
            var mods = modifiers.Distinct().ToArray();
            // Exactly one distinct key is allowed: [A, A] passes as A, while [A, B] or no key
            // fails. A keycode of 0 means the keysym has no key, and that fails too.
            if (keys.Distinct().ToArray() is not [var key] || !Open() || KeyCode(KeyName(key)) is not (> 0 and var code))
                return GrabResult.Failed;
            // Example: Control and Alt give 4 | 8 = 12.
            var mask = mods.Aggregate(0u, (m, k) => m | ModifierMask(k));
            if (_grabs.ContainsKey((code, mask)))
                return GrabResult.Taken;
            _error = 0;
            // X reports grab errors asynchronously, so a temporary handler collects them only
            // around these requests.
            var previous = XSetErrorHandler(Marshal.GetFunctionPointerForDelegate(_onError));
            // One grab per lock state, asynchronous in both modes; mask 12 is grabbed as 12, 14,
            // 28 and 30.
            foreach (var extra in LockMasks)
                XGrabKey(_display, code, mask | extra, _root, 0, 1, 1);
            // XSync waits until the server has handled every grab, so any error has reached
            // OnError before the old handler returns and _error is read.
            XSync(_display, 0);
            XSetErrorHandler(previous);
            if (_error == 0)
            {
                _grabs[(code, mask)] = (mods, key);
                return GrabResult.Ok;
            }
            // Some of the four grabs may have succeeded, so all are released and a failed
            // registration leaves nothing grabbed.
            Ungrab(code, mask);
            return _error == BadAccess ? GrabResult.Taken : GrabResult.Failed;
        }
    }

    public void UnregisterAll()
    {
        lock (_lock)
        {
            foreach (var (code, mask) in _grabs.Keys)
                Ungrab(code, mask);
            _grabs.Clear();
        }
    }

    /// <summary>Presses and releases a combination written as Hotkey.HotkeyName shows it: "Control+Shift+A".</summary>
    public bool SendCombination(string combination) => Send(combination.Split('+', StringSplitOptions.TrimEntries)
        .Select(part => Enum.TryParse<ModifierKeys>(part, out var m) ? ModifierName(m)
            : Enum.TryParse<Keys>(part, out var k) ? KeyName(k) : "").ToList());

    /// <summary>
    /// Presses and releases one media key, named by its X keysym: XF86AudioPlay, XF86AudioPause,
    /// XF86AudioNext, XF86AudioPrev, XF86AudioStop.
    /// </summary>
    public bool SendMediaKey(string keysym) => Send([keysym]);

    private bool Send(List<string> names)
    {
        lock (_lock)
        {
            // One empty or unknown name, which gives keycode 0, fails the whole send before any
            // key goes down; an empty list fails too.
            if (!Open() || names.Select(KeyCode).ToList() is not { Count: > 0 } codes || codes.Contains(0))
                return false;
            try
            {
                // Keys go down in order and up in reverse, so "Control+Shift+A" presses Control_L,
                // Shift_L, A and releases A, Shift_L, Control_L.
                foreach (var code in codes)
                    XTestFakeKeyEvent(_display, (uint)code, 1, 0);
                for (var i = codes.Count - 1; i >= 0; i--)
                    XTestFakeKeyEvent(_display, (uint)codes[i], 0, 0);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            XFlush(_display);
            return true;
        }
    }

    private bool Open()
    {
        if (_opened)
            return _display != IntPtr.Zero;
        _opened = true;
        try
        {
            _display = XOpenDisplay(IntPtr.Zero);
        }
        catch (DllNotFoundException) { }
        // A null display covers both a missing libX11 and a failed XOpenDisplay.
        if (_display == IntPtr.Zero)
        {
            Console.Error.WriteLine("X11: no display; hotkeys and sent keys are off");
            return false;
        }
        _root = XDefaultRootWindow(_display);
        // Started once, only when a display exists; as a background thread it does not keep the
        // process alive.
        new Thread(ReadEvents) { IsBackground = true, Name = "X11 hotkeys" }.Start();
        return true;
    }

    private void ReadEvents()
    {
        var ev = Marshal.AllocHGlobal(192); // sizeof(XEvent)
        while (true)
        {
            (ModifierKeys[] Modifiers, Keys Key)? pressed = null;
            // Drains pending events but stops at the first matching press, so HotkeyPressed is
            // raised outside the lock; later events wait for the next pass.
            lock (_lock)
                while (pressed == null && XPending(_display) > 0)
                {
                    XNextEvent(_display, ev);
                    // XKeyEvent: state at byte 80, keycode at 84
                    var mask = (uint)Marshal.ReadInt32(ev, 80) & 0xFF & ~(LockMask | Mod2Mask);
                    // The state is cut to its eight modifier bits with Caps Lock and Num Lock
                    // removed, so it equals the mask Register stored: Control with Num Lock on is
                    // 4 | 16 = 20, which becomes 4.
                    if (Marshal.ReadInt32(ev) == KeyPress && _grabs.TryGetValue((Marshal.ReadInt32(ev, 84), mask), out var hit))
                        pressed = hit;
                }
            // With nothing to report the thread sleeps 20 ms and polls, instead of blocking in
            // XNextEvent while it holds the lock.
            if (pressed is { } press)
                HotkeyPressed?.Invoke(press.Modifiers, [press.Key]);
            else
                Thread.Sleep(20);
        }
    }

    private void Ungrab(int code, uint mask)
    {
        foreach (var extra in LockMasks)
            XUngrabKey(_display, code, mask | extra, _root);
        XFlush(_display);
    }

    /// <summary>
    /// An empty name gives 0 without an X call; 0 also comes back for a keysym that is unknown or
    /// not on the keyboard.
    /// </summary>
    private int KeyCode(string name) => name.Length == 0 ? 0 : XKeysymToKeycode(_display, XStringToKeysym(name));

    // XErrorEvent: error_code at byte 32
    private int OnError(IntPtr display, IntPtr error)
    {
        // Only errors on this display are recorded, and the handler does not exit the process as
        // Xlib's default handler does.
        if (display == _display)
            _error = Marshal.ReadByte(error, 32);
        return 0;
    }

    private static uint ModifierMask(ModifierKeys key) => key switch
    {
        ModifierKeys.Control => ControlMask,
        ModifierKeys.Shift => ShiftMask,
        ModifierKeys.Alt => Mod1Mask,
        _ => Mod4Mask
    };

    private static string ModifierName(ModifierKeys key) => key switch
    {
        ModifierKeys.Control => "Control_L",
        ModifierKeys.Shift => "Shift_L",
        ModifierKeys.Alt => "Alt_L",
        _ => "Super_L"
    };

    /// <summary>The X keysym name; letters, F keys, Tab, Escape, Delete, Insert, Home, End, arrows, Pause and Menu keep theirs.</summary>
    private static string KeyName(Keys key) => key switch
    {
        >= Keys.D0 and <= Keys.D9 => key.ToString()[1..],
        >= Keys.NumPad0 and <= Keys.NumPad9 or Keys.Multiply or Keys.Add or Keys.Subtract or Keys.Decimal or Keys.Divide =>
            "KP_" + key.ToString().Replace("NumPad", ""),
        Keys.Space => "space",
        Keys.Enter => "Return",
        Keys.Back => "BackSpace",
        Keys.PageUp => "Prior",
        Keys.PageDown => "Next",
        Keys.PrintScreen => "Print",
        Keys.MediaPlayPause => "XF86AudioPlay",
        Keys.MediaNextTrack => "XF86AudioNext",
        Keys.MediaPreviousTrack => "XF86AudioPrev",
        Keys.MediaStop => "XF86AudioStop",
        Keys.VolumeMute => "XF86AudioMute",
        Keys.VolumeDown => "XF86AudioLowerVolume",
        Keys.VolumeUp => "XF86AudioRaiseVolume",
        _ => key.ToString()
    };

    private delegate int XErrorHandler(IntPtr display, IntPtr error);

    [DllImport(X11)] private static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport(X11)] private static extern IntPtr XDefaultRootWindow(IntPtr display);
    [DllImport(X11)] private static extern IntPtr XSetErrorHandler(IntPtr handler);
    [DllImport(X11)] private static extern nuint XStringToKeysym(string name);
    [DllImport(X11)] private static extern byte XKeysymToKeycode(IntPtr display, nuint keysym);
    [DllImport(X11)] private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window, int ownerEvents, int pointerMode, int keyboardMode);
    [DllImport(X11)] private static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window);
    [DllImport(X11)] private static extern int XSync(IntPtr display, int discard);
    [DllImport(X11)] private static extern int XFlush(IntPtr display);
    [DllImport(X11)] private static extern int XPending(IntPtr display);
    [DllImport(X11)] private static extern int XNextEvent(IntPtr display, IntPtr ev);
    /// <summary>
    /// isPress 1 presses and 0 releases; delay 0 sends at once.
    /// </summary>
    [DllImport(Xtst)] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, int isPress, nuint delay);
}
