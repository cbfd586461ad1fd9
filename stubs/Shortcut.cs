// Stand-in for the Shortcut hotkey library: Hotkey, HotkeyTextBox and a global HotkeyBinder
// that grabs keys through X11 (user32's RegisterHotKey is absent under Mono on Linux).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Shortcut
{
    [Flags]
    public enum Modifiers { None = 0, Alt = 1, Control = 2, Shift = 4, Win = 8 }

    [TypeConverter(typeof(HotkeyConverter))]
    public class Hotkey
    {
        static readonly (Modifiers m, string s)[] Names = { (Modifiers.Control, "Ctrl"), (Modifiers.Alt, "Alt"), (Modifiers.Shift, "Shift"), (Modifiers.Win, "Win") };

        public Hotkey(Modifiers modifier, Keys key) { Modifier = modifier; Key = key; }
        public Modifiers Modifier { get; }
        public Keys Key { get; }

        // "Ctrl + Alt + A"
        public override string ToString() =>
            string.Join(" + ", Names.Where(n => (Modifier & n.m) != 0).Select(n => n.s).Concat(new[] { Key.ToString() }));

        // Reads ToString's text; null for an empty one.
        public static Hotkey Parse(string text)
        {
            var parts = (text ?? "").Split('+').Select(p => p.Trim()).Where(p => p != "").ToArray();
            if (parts.Length == 0) return null;
            var mods = Modifiers.None;
            foreach (var p in parts.Take(parts.Length - 1))
                mods |= p.Equals("Control", StringComparison.OrdinalIgnoreCase) ? Modifiers.Control
                    : Names.FirstOrDefault(n => n.s.Equals(p, StringComparison.OrdinalIgnoreCase)).m;
            return new Hotkey(mods, (Keys)Enum.Parse(typeof(Keys), parts[parts.Length - 1], true));
        }

        public override bool Equals(object obj) => obj is Hotkey h && h.Modifier == Modifier && h.Key == Key;
        public override int GetHashCode() => (int)Key ^ ((int)Modifier << 24);
    }

    public class HotkeyConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext c, Type t) => t == typeof(string) || base.CanConvertFrom(c, t);
        public override bool CanConvertTo(ITypeDescriptorContext c, Type t) => t == typeof(string) || base.CanConvertTo(c, t);
        public override object ConvertFrom(ITypeDescriptorContext c, CultureInfo ci, object v) => v is string s ? Hotkey.Parse(s) : base.ConvertFrom(c, ci, v);
        public override object ConvertTo(ITypeDescriptorContext c, CultureInfo ci, object v, Type t) =>
            t == typeof(string) ? v?.ToString() ?? "" : base.ConvertTo(c, ci, v, t);
    }

    // Binds hotkeys for the whole X display; callbacks run through the SynchronizationContext
    // current when Bind was called (the UI thread's), else on the polling thread.
    public class HotkeyBinder : IDisposable
    {
        const string X = "libX11";
        [DllImport(X)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(X)] static extern int XCloseDisplay(IntPtr d);
        [DllImport(X)] static extern IntPtr XDefaultRootWindow(IntPtr d);
        [DllImport(X)] static extern byte XKeysymToKeycode(IntPtr d, IntPtr keysym);
        [DllImport(X)] static extern int XGrabKey(IntPtr d, int code, uint mods, IntPtr win, bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport(X)] static extern int XUngrabKey(IntPtr d, int code, uint mods, IntPtr win);
        [DllImport(X)] static extern int XSync(IntPtr d, bool discard);
        [DllImport(X)] static extern int XFlush(IntPtr d);
        [DllImport(X)] static extern int XPending(IntPtr d);
        [DllImport(X)] static extern int XNextEvent(IntPtr d, IntPtr ev);
        [DllImport(X)] static extern IntPtr XSetErrorHandler(ErrorHandler h);
        [DllImport(X, EntryPoint = "XSetErrorHandler")] static extern IntPtr XRestoreErrorHandler(IntPtr h);
        delegate int ErrorHandler(IntPtr d, IntPtr ev);

        [StructLayout(LayoutKind.Sequential)]
        struct XKeyEvent { public int type; public IntPtr serial; public int sendEvent; public IntPtr display, window, root, subwindow, time; public int x, y, xRoot, yRoot; public uint state, keycode; }

        class Binding { public int Code; public uint Mask; public Action Callback; public SynchronizationContext Context; }

        const uint Shift = 1, Lock = 2, Control = 4, Alt = 8, NumLock = 16, Win = 64;
        static readonly uint[] Extra = { 0, Lock, NumLock, Lock | NumLock };
        static readonly Dictionary<Keys, int> Syms = new Dictionary<Keys, int>
        {
            [Keys.Space] = 0x20, [Keys.Enter] = 0xFF0D, [Keys.Escape] = 0xFF1B, [Keys.Tab] = 0xFF09, [Keys.Back] = 0xFF08,
            [Keys.Delete] = 0xFFFF, [Keys.Insert] = 0xFF63, [Keys.Home] = 0xFF50, [Keys.End] = 0xFF57, [Keys.PageUp] = 0xFF55,
            [Keys.PageDown] = 0xFF56, [Keys.Left] = 0xFF51, [Keys.Up] = 0xFF52, [Keys.Right] = 0xFF53, [Keys.Down] = 0xFF54,
            [Keys.PrintScreen] = 0xFF61, [Keys.Pause] = 0xFF13, [Keys.OemMinus] = '-', [Keys.Oemplus] = '=', [Keys.Oemcomma] = ',',
            [Keys.OemPeriod] = '.', [Keys.OemQuestion] = '/', [Keys.Oemtilde] = '`', [Keys.OemSemicolon] = ';', [Keys.OemQuotes] = '\'',
            [Keys.OemOpenBrackets] = '[', [Keys.OemCloseBrackets] = ']', [Keys.OemPipe] = '\\',
        };

        readonly object gate = new object();
        readonly Dictionary<Hotkey, Binding> bound = new Dictionary<Hotkey, Binding>();
        IntPtr display, root;
        Thread poller;
        volatile bool stopping;

        public void Bind(Hotkey hotkey, Action callback)
        {
            if (hotkey == null) throw new ArgumentNullException(nameof(hotkey));
            lock (gate)
            {
                if (bound.ContainsKey(hotkey)) throw new InvalidOperationException($"{hotkey} is already bound.");
                if (display == IntPtr.Zero)
                {
                    display = XOpenDisplay(IntPtr.Zero);
                    if (display == IntPtr.Zero) throw new InvalidOperationException("Cannot open the X display.");
                    root = XDefaultRootWindow(display);
                    poller = new Thread(Poll) { IsBackground = true, Name = "HotkeyBinder" };
                    poller.Start();
                }
                var b = new Binding { Code = KeyCode(hotkey.Key), Mask = Mask(hotkey.Modifier), Callback = callback, Context = SynchronizationContext.Current };
                if (b.Code == 0) throw new NotSupportedException($"No X key for {hotkey.Key}.");
                // A grab another client holds gives BadAccess: catch it instead of Xlib's exit.
                bool failed = false;
                ErrorHandler onError = (d, e) => { failed = true; return 0; };
                var previous = XSetErrorHandler(onError);
                Grab(b, true);
                XSync(display, false);
                XRestoreErrorHandler(previous);
                GC.KeepAlive(onError);
                if (failed)
                {
                    Grab(b, false);
                    XSync(display, false);
                    throw new InvalidOperationException($"{hotkey} is taken by another program.");
                }
                bound.Add(hotkey, b);
            }
        }

        public void Unbind(Hotkey hotkey)
        {
            lock (gate)
            {
                if (hotkey == null || !bound.TryGetValue(hotkey, out var b)) return;
                bound.Remove(hotkey);
                Grab(b, false);
                XFlush(display);
            }
        }

        void Grab(Binding b, bool on)
        {
            foreach (var m in Extra)
                if (on) XGrabKey(display, b.Code, b.Mask | m, root, false, 1, 1);
                else XUngrabKey(display, b.Code, b.Mask | m, root);
        }

        static uint Mask(Modifiers m) =>
            ((m & Modifiers.Shift) != 0 ? Shift : 0) | ((m & Modifiers.Control) != 0 ? Control : 0) |
            ((m & Modifiers.Alt) != 0 ? Alt : 0) | ((m & Modifiers.Win) != 0 ? Win : 0);

        int KeyCode(Keys k)
        {
            int sym = k >= Keys.A && k <= Keys.Z ? (int)k + 32
                : k >= Keys.D0 && k <= Keys.D9 ? (int)k
                : k >= Keys.F1 && k <= Keys.F24 ? 0xFFBE + (k - Keys.F1)
                : k >= Keys.NumPad0 && k <= Keys.NumPad9 ? 0xFFB0 + (k - Keys.NumPad0)
                : Syms.TryGetValue(k, out var s) ? s : 0;
            return sym == 0 ? 0 : XKeysymToKeycode(display, (IntPtr)sym);
        }

        void Poll()
        {
            IntPtr ev = Marshal.AllocHGlobal(24 * IntPtr.Size); // sizeof(XEvent)
            try
            {
                while (!stopping)
                {
                    var hits = new List<Binding>();
                    lock (gate)
                    {
                        while (!stopping && XPending(display) > 0)
                        {
                            XNextEvent(display, ev);
                            var k = Marshal.PtrToStructure<XKeyEvent>(ev);
                            if (k.type != 2) continue; // KeyPress
                            hits.AddRange(bound.Values.Where(b => b.Code == k.keycode && b.Mask == (k.state & (Shift | Control | Alt | Win))));
                        }
                    }
                    foreach (var b in hits)
                        if (b.Context != null) b.Context.Post(_ => b.Callback(), null); else b.Callback();
                    Thread.Sleep(20);
                }
            }
            finally { Marshal.FreeHGlobal(ev); }
        }

        public void Dispose()
        {
            stopping = true;
            if (poller != null && poller != Thread.CurrentThread) poller.Join();
            lock (gate)
            {
                foreach (var h in bound.Keys.ToList()) Unbind(h);
                if (display != IntPtr.Zero) XCloseDisplay(display);
                display = IntPtr.Zero;
                poller = null;
            }
        }
    }
}

namespace Shortcut.Forms
{
    // Pressing a combination sets Hotkey; Backspace or Delete alone clears it. Typing is suppressed.
    public class HotkeyTextBox : TextBox
    {
        Hotkey hotkey;
        public HotkeyTextBox() { ShortcutsEnabled = false; Text = "None"; }

        public Hotkey Hotkey
        {
            get => hotkey;
            set { hotkey = value; Text = value?.ToString() ?? "None"; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            e.SuppressKeyPress = e.Handled = true;
            var k = e.KeyCode;
            if (k == Keys.ShiftKey || k == Keys.ControlKey || k == Keys.Menu || k == Keys.LWin || k == Keys.RWin) return;
            var m = (e.Control ? Modifiers.Control : 0) | (e.Alt ? Modifiers.Alt : 0) | (e.Shift ? Modifiers.Shift : 0);
            if (m != 0) Hotkey = new Hotkey(m, k);
            else if (k == Keys.Back || k == Keys.Delete) Hotkey = null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e) => e.Handled = true;
    }
}
