/*
 * Runs one background thread that drains a shared Queue in FIFO order. Each enqueue overload locks
 * the queue, adds an item and pulses its monitor. threadLoop waits on that monitor, dequeues under
 * the lock and runs the item outside it. An item is a plain Action, a string printed to the
 * console, or an object array of delegate, string tag and argument, where the tag chooses how the
 * delegate is cast and called. Items queued before start wait until the thread runs.
 */
using System;
using System.Collections;
using System.Threading;
using DravoRia.Controls;
using Newtonsoft.Json.Linq;

namespace DravoRia.Components
{
    /// <summary>
    /// Worker thread that processes queued work items one after another.
    /// </summary>
    public class bgWorker
    {
        private Thread worker;
        /// <summary>
        /// A non-generic Queue, so mixed item kinds fit. It is also the object that every lock,
        /// Wait and Pulse uses.
        /// </summary>
        private Queue queue;

        public bgWorker() : this("anonyme thread"){}

        public bgWorker(String name)
        {
            m_threadName = name;
            queue = new Queue();
        }
        private String m_threadName = "";

        /// <summary>
        /// Checked once per loop pass in threadLoop; only the finalizer clears it.
        /// </summary>
        private bool m_running = true;

        /// <summary>
        /// Cleans up the current work activity and stops the thread.
        /// </summary>
        ~bgWorker()
        {
            m_running = false;
            queue.Clear();
            queue = null;

            if (worker != null && worker.IsAlive)
                worker.Join();
        }

        /// <summary>
        /// Returns the live queue the worker reads, not a copy.
        /// </summary>
        public Queue getQueue()
        {
            return queue;
        }

        /// <summary>
        /// Starts the worker thread. Should only be called once per instance
        /// </summary>
        public void start()
        {
            // A background thread, so it does not keep the process alive at exit.
            worker = new Thread(this.threadLoop)
            {
                IsBackground = true,
                Name = m_threadName
            };
            worker.Start();
        }

        /// <summary>
        /// Queues an action for the working thread to do. 
        /// </summary>
        /// <param name="action">The action to do.</param>
        public void enqueue(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                Monitor.Pulse(queue);
            }
        }

        public void enqueue<T>(Action<T> action, object arg)
        {
            lock (queue)
            {
                // The tag is the runtime type name of arg. A JObject gives "JObject", the only
                // name of this kind that threadLoop dispatches on. A null arg throws
                // NullReferenceException here.
                object[] objs = new object[] { action, arg.GetType().Name, arg };
                queue.Enqueue(objs);
                Monitor.Pulse(queue);
            }
        }

        public void enqueue(Action<Int32, Int32> action, params object[] args)
        {
            lock (queue)
            {
                // The args array is stored as given; threadLoop unboxes its first two entries as
                // Int32, so enqueue(action, 3, 4) later calls action(3, 4).
                object[] objs = new object[] { action, "PlayerDoWork", args };
                queue.Enqueue(objs);
                Monitor.Pulse(queue);
            }
        }

        public void enqueue(Action<ClientsControl, Int32, String, object, LayerClass, Action<String>> action, params object[] args)
        {
            lock (queue)
            {
                // args must hold six values in the order ClientsControl, Int32, string, object,
                // LayerClass, Action<string>; threadLoop casts them by position.
                object[] objs = new object[] { action, "Client", args};
                queue.Enqueue(objs);
                Monitor.Pulse(queue);
            }
        }

        public void enqueue<T>(T action)
        {
            lock (queue)
            {
                // Catch-all overload. A string item is printed by threadLoop, while any item that
                // is neither Action, string nor object[] reaches the final else and throws on the
                // worker thread.
                queue.Enqueue(action);
                Monitor.Pulse(queue);
            }
        }
        // working thread method

        private void threadLoop()
        {
            while (m_running)
            {
                // wait for work instructions
                object obj = null;
                lock (queue)
                {
                    // Pulse from enqueue wakes the wait. The 200 ms timeout also makes it recheck
                    // the count, so a missed pulse only delays work.
                    while (queue.Count == 0)
                        Monitor.Wait(queue, 200);

                    // save action to do
                    obj = queue.Dequeue();
                }

                // do the work
                if (obj != null)
                {
                    // Work runs after the lock is released, so enqueue callers are not blocked
                    // while an item executes.
                    if (obj is Action)
                    {
                        (obj as Action)();
                    }
                    else if (obj is string)
                    {
                        // The text "{}" is skipped; any other string goes to the console.
                        if(obj != null && obj.ToString() != "{}")
                            Console.WriteLine(obj);
                    }
                    else if (obj is object[])
                    {
                        object[] objs = obj as object[];
                        if (objs.Length <= 2)
                            return;

                        string objType = objs[1] as string;
                        if (objType != null)
                        {
                            // An array whose tag matches none of these cases is dequeued and
                            // dropped without a call.
                            switch (objType)
                            {
                                case "JObject":
                                    (objs[0] as Action<JObject>)(objs[2] as JObject);
                                    break;
                                case "Client":
                                    Action<ClientsControl, Int32, string, object, LayerClass, Action<string>> action4 = objs[0] as Action<ClientsControl, Int32, string, object, LayerClass, Action<string>>;
                                    object[] args4 = objs[2] as object[];
                                    action4((ClientsControl)args4[0], (Int32)args4[1], (string)args4[2], args4[3], (LayerClass)args4[4], (Action<string>)args4[5]);
                                    break;
                                case "PlayerDoWork":
                                    Action<Int32, Int32> action5 = objs[0] as Action<Int32, Int32>;
                                    object[] args5 = objs[2] as object[];
                                    if (args5.Length < 2)
                                    {
                                        Console.WriteLine("This should never happen");
                                        return;
                                    }
                                    action5((Int32)args5[0], (Int32)args5[1]);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Object was not in filter.");
                    }
                }

            }
        }
    }
}
