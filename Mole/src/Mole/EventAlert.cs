using System;
using System.Threading;
using Ionic.Zip;

namespace Mole
{
    /// <summary>
    /// The benefit of an event handler is that subscribes can sign up to receive events, and the publisher doesn't
    /// need to know who's listening in advance.
    /// 
    /// EventAlertArgs.cs contains a definition for an EventAlertArgs class, which derives from EventArgs and 
    /// contains the event data. 
    /// 
    /// EventAlert.cs deals with the central event alert. There are 5 key bits of code to writing an event alert: 
    ///   1. an event declaration
    ///   2. some code to fire the event
    ///   3. a method that knows how to process the event
    ///   4. some code that hooks your method up to the event
    ///   5. some code to let go of the event when you're done with the object.
    /// </summary>
    public static class EventAlert { 
        #region EventAlert (Private)

        //Event
        private static EventHandler<EventAlertArgs> _EventAlertHandler; 
        //Lock object
        private static readonly object _eventLock = new object(); 

        /// <summary>
        /// let the World know you have an event message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void OnEventAlert(object sender, EventAlertArgs e) {
            // The delegate is read into a local under the lock so a concurrent remove cannot null
            // it between the check and the call.
            EventHandler<EventAlertArgs> handler;
            //Thread Safe Step, lock on, and duplicate handler
            lock (_eventLock) {
                // Delegates are immutable, so this copy keeps the invocation list fixed even if
                // subscribers change after the lock is released.
                handler = _EventAlertHandler;
                // With no subscribers the alert is dropped silently rather than throwing.
                if (handler == null) return;
            }
            //and dup/copy is unlocked here.

            //Raise the event
            handler(sender, e);
        }

        #endregion

        /// <summary>
        /// Subscribe or unsubscribe to the event alert.
        /// Only one thread at a time may subscribe or unsubscribe to the event.
        /// </summary>
        public static event EventHandler<EventAlertArgs> EventAlertHandler { 
            // Add and remove take the same lock as the raise path, so a combine and a copy never
            // interleave.
            add { 
                lock (_eventLock) { 
                    _EventAlertHandler += value;
                } 
            } 
            remove { 
                lock (_eventLock) { 
                    _EventAlertHandler -= value;
                } 
            } 
        }
    }
}
