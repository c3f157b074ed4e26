namespace DraveTia.Event
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A message bus: watchers registered under a message name run, in the order they were added,
    /// inside Send.
    /// </summary>
    public class Notifier
    {
        public class Args
        {
            public object sender;
            public object data;
        }

        private class Watcher
        {
            public Delegate handler;
            public bool once;
        }

        private readonly Dictionary<string, List<Watcher>> watchers = new Dictionary<string, List<Watcher>>();

        public void Watch(string msg, Action<Args> handler, bool once = false)
        {
            Add(msg, handler, once);
        }

        public void Watch(string msg, Action handler, bool once = false)
        {
            Add(msg, handler, once);
        }

        public void Unwatch(string msg, Action<Args> handler)
        {
            Remove(msg, handler);
        }

        public void Unwatch(string msg, Action handler)
        {
            Remove(msg, handler);
        }

        public void Send(string msg, object sender = null, object data = null)
        {
            List<Watcher> list;
            if (!this.watchers.TryGetValue(msg, out list))
            {
                return;
            }
            Args args = new Args { sender = sender, data = data };
            // A copy, so watchers may watch or unwatch while the message is delivered; one removed
            // by an earlier watcher is skipped.
            foreach (Watcher watcher in list.ToArray())
            {
                if (!list.Contains(watcher))
                {
                    continue;
                }
                if (watcher.once)
                {
                    list.Remove(watcher);
                }
                if (watcher.handler is Action)
                {
                    ((Action)watcher.handler)();
                }
                else
                {
                    ((Action<Args>)watcher.handler)(args);
                }
            }
        }

        public void Purge()
        {
            this.watchers.Clear();
        }

        private void Add(string msg, Delegate handler, bool once)
        {
            List<Watcher> list;
            if (!this.watchers.TryGetValue(msg, out list))
            {
                list = new List<Watcher>();
                this.watchers[msg] = list;
            }
            list.Add(new Watcher { handler = handler, once = once });
        }

        // Method groups make a new delegate each time, so handlers are matched by equality.
        // Unknown handlers are ignored.
        private void Remove(string msg, Delegate handler)
        {
            List<Watcher> list;
            if (this.watchers.TryGetValue(msg, out list))
            {
                int index = list.FindIndex(w => w.handler.Equals(handler));
                if (index >= 0)
                {
                    list.RemoveAt(index);
                }
            }
        }
    }
}
