using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Threading;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>The kinds of waiting messages that PeekAndPumpMessages handles.</summary>
        [Flags]
        public enum PeekAndPumpMessageType
        {
            PaintMessages = 1,
            MouseMessages = 2,
            KeyboardMessages = 4,
            /// <summary>The work queued on the WPF dispatcher (bindings, layout, rendering of hosted WPF views).</summary>
            WpfMessages = 8,
            /// <summary>Every waiting message and the WPF work.</summary>
            AllMessages = 0x10 | PaintMessages | MouseMessages | KeyboardMessages | WpfMessages
        }

        private const uint PM_REMOVE = 0x0001;
        private const int WM_PAINT = 0x000F;
        private const int WM_KEYFIRST = 0x0100;
        private const int WM_KEYLAST = 0x0109;
        private const int WM_MOUSEFIRST = 0x0200;
        private const int WM_MOUSELAST = 0x020E;

        private static int _observedWpf;
        private static int _observedPaint;
        private static int _observedMouse;
        private static int _observedKeyboard;

        [StructLayout(LayoutKind.Sequential)]
        private struct MSG
        {
            public IntPtr hwnd;
            public int message;
            public IntPtr wParam;
            public IntPtr lParam;
            public int time;
            public int ptX;
            public int ptY;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool PeekMessage(out MSG msg, IntPtr hWnd, int wMsgFilterMin, int wMsgFilterMax, uint wRemoveMsg);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool TranslateMessage(ref MSG msg);

        [DllImport("user32.dll")]
        private static extern IntPtr DispatchMessage(ref MSG msg);

        /// <summary>
        /// Handles the waiting messages of the kinds given (and of the kinds that ObserveMessages
        /// asks for) for the window, or for the whole thread when hWnd is zero, so the program
        /// stays painted and answers while a long task runs on the UI thread. Mouse and keyboard
        /// messages are dropped instead when discardInputMessages is set.
        /// </summary>
        public static void PeekAndPumpMessages(IntPtr hWnd, PeekAndPumpMessageType types, bool discardInputMessages)
        {
            types |= ObservedTypes;
            if ((types & PeekAndPumpMessageType.AllMessages) == PeekAndPumpMessageType.AllMessages)
            {
                Pump(hWnd, 0, 0, discardInputMessages);
            }
            else
            {
                if (types.HasFlag(PeekAndPumpMessageType.PaintMessages))
                {
                    Pump(hWnd, WM_PAINT, WM_PAINT, false);
                }
                if (types.HasFlag(PeekAndPumpMessageType.MouseMessages))
                {
                    Pump(hWnd, WM_MOUSEFIRST, WM_MOUSELAST, discardInputMessages);
                }
                if (types.HasFlag(PeekAndPumpMessageType.KeyboardMessages))
                {
                    Pump(hWnd, WM_KEYFIRST, WM_KEYLAST, discardInputMessages);
                }
            }
            if (types.HasFlag(PeekAndPumpMessageType.WpfMessages))
            {
                DoWpfEvents(Dispatcher.CurrentDispatcher, DispatcherPriority.Background);
            }
        }

        private static void Pump(IntPtr hWnd, int first, int last, bool discardInputMessages)
        {
            while (PeekMessage(out var msg, hWnd, first, last, PM_REMOVE))
            {
                var isInput = (msg.message >= WM_KEYFIRST && msg.message <= WM_KEYLAST) || (msg.message >= WM_MOUSEFIRST && msg.message <= WM_MOUSELAST);
                if (discardInputMessages && isInput)
                {
                    continue;
                }
                TranslateMessage(ref msg);
                DispatchMessage(ref msg);
            }
        }

        /// <summary>
        /// Until the result is disposed, every PeekAndPumpMessages call also handles the kinds
        /// given, such as the WPF work while a regulation or an external program keeps the UI
        /// thread busy.
        /// </summary>
        public static IDisposable ObserveMessages(PeekAndPumpMessageType types)
        {
            Observe(types, 1);
            return new Observation(types);
        }

        private static PeekAndPumpMessageType ObservedTypes =>
            (_observedPaint > 0 ? PeekAndPumpMessageType.PaintMessages : 0)
            | (_observedMouse > 0 ? PeekAndPumpMessageType.MouseMessages : 0)
            | (_observedKeyboard > 0 ? PeekAndPumpMessageType.KeyboardMessages : 0)
            | (_observedWpf > 0 ? PeekAndPumpMessageType.WpfMessages : 0);

        private static void Observe(PeekAndPumpMessageType types, int change)
        {
            if (types.HasFlag(PeekAndPumpMessageType.PaintMessages)) Interlocked.Add(ref _observedPaint, change);
            if (types.HasFlag(PeekAndPumpMessageType.MouseMessages)) Interlocked.Add(ref _observedMouse, change);
            if (types.HasFlag(PeekAndPumpMessageType.KeyboardMessages)) Interlocked.Add(ref _observedKeyboard, change);
            if (types.HasFlag(PeekAndPumpMessageType.WpfMessages)) Interlocked.Add(ref _observedWpf, change);
        }

        private sealed class Observation : IDisposable
        {
            private PeekAndPumpMessageType? _types;

            public Observation(PeekAndPumpMessageType types)
            {
                _types = types;
            }

            public void Dispose()
            {
                if (_types.HasValue)
                {
                    Observe(_types.Value, -1);
                    _types = null;
                }
            }
        }

        /// <summary>
        /// Paints the window, then runs the dispatcher's queued WPF work down to the priority
        /// given (ContextIdle: bindings and layout included) before returning.
        /// </summary>
        public static void DoWpfEvents(IntPtr hWnd, Dispatcher dispatcher, DispatcherPriority priority)
        {
            PeekAndPumpMessages(hWnd, PeekAndPumpMessageType.PaintMessages, false);
            DoWpfEvents(dispatcher, priority);
        }

        private static void DoWpfEvents(Dispatcher dispatcher, DispatcherPriority priority)
        {
            var frame = new DispatcherFrame();
            dispatcher.BeginInvoke(priority, new DispatcherOperationCallback(f =>
            {
                ((DispatcherFrame)f).Continue = false;
                return null;
            }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
