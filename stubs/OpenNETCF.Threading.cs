// Stand-in for OpenNETCF.Threading.Thread2 and OpenNETCF.Timers.Timer2 (Windows CE threading
// helpers), over System.Threading. Only the members the charger program uses.
using System;
using System.Threading;

namespace OpenNETCF.Threading
{
    public class Thread2
    {
        private readonly Thread thread;

        public Thread2(ThreadStart start) { thread = new Thread(start); }

        public bool IsBackground { get { return thread.IsBackground; } set { thread.IsBackground = value; } }
        // Like the native thread handle Thread2 wraps, an ended thread takes a priority without
        // complaint (System.Threading throws ThreadStateException there).
        public ThreadPriority Priority { get { return thread.Priority; } set { if (thread.IsAlive) thread.Priority = value; } }
        public bool IsAlive { get { return thread.IsAlive; } }

        public void Start() { thread.Start(); }
        public void Abort() { thread.Abort(); }
        public static void Sleep(int millisecondsTimeout) { Thread.Sleep(millisecondsTimeout); }
    }
}

namespace OpenNETCF.Timers
{
    public class ElapsedEventArgs : EventArgs
    {
        public ElapsedEventArgs(DateTime signalTime) { SignalTime = signalTime; }
        public DateTime SignalTime { get; private set; }
    }

    public delegate void ElapsedEventHandler(object sender, ElapsedEventArgs e);

    public class Timer2
    {
        private readonly Timer timer;
        private bool enabled;

        public Timer2() { timer = new Timer(Tick); }

        public event ElapsedEventHandler Elapsed;
        public bool AutoReset { get; set; } = true;
        public double Interval { get; set; } = 100;
        public int Resolution { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                int period = (int)Interval;
                timer.Change(value ? period : Timeout.Infinite, value && AutoReset ? period : Timeout.Infinite);
            }
        }

        public void Start() { Enabled = true; }

        private void Tick(object state)
        {
            if (!AutoReset) enabled = false;
            ElapsedEventHandler handler = Elapsed;
            if (handler != null) handler(this, new ElapsedEventArgs(DateTime.Now));
        }
    }
}
