/*
 * Keeps one combined delegate per event name in eventTable. AddListener checks the stored
 * delegate's type before combining. RemoveListener drops the name once its last handler is gone.
 * Broadcast logs when no name exists and then invokes whatever is stored. Enum overloads use the
 * enum value's name, so an enum value and its name as a string reach the same listeners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GalvaTra
{
    /// <summary>
    /// Named events with Callback listeners. Removing an unknown listener does nothing, and a
    /// broadcast nobody listens to is silent.
    /// </summary>
    public static class Messenger
    {
        public class BroadcastException : Exception
        {
            public BroadcastException(string msg) : base(msg)
            {
            }
        }

        public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

        /// <summary>
        /// Events that Cleanup keeps.
        /// </summary>
        public static List<string> permanentMessages = new List<string>();

        public static void MarkAsPermanent(string eventType)
        {
            // Nothing stops a name being added twice. Contains in Cleanup matches either way.
            permanentMessages.Add(eventType);
        }

        public static void Cleanup()
        {
            // Names are collected first and removed afterwards, because changing a Dictionary
            // while enumerating it throws.
            List<string> messagesToRemove = new List<string>();
            foreach (KeyValuePair<string, Delegate> pair in eventTable)
            {
                if (!permanentMessages.Contains(pair.Key))
                {
                    messagesToRemove.Add(pair.Key);
                }
            }
            foreach (string message in messagesToRemove)
            {
                eventTable.Remove(message);
            }
        }

        public static void PrintEventTable()
        {
            Debug.Log("\t\t\t=== MESSENGER PrintEventTable ===");
            foreach (KeyValuePair<string, Delegate> pair in eventTable)
            {
                Debug.Log("\t\t\t" + pair.Key + "\t\t" + pair.Value);
            }
        }

        public static void OnListenerAdding(string eventType, Delegate listenerBeingAdded)
        {
            if (!eventTable.ContainsKey(eventType))
            {
                // The null placeholder gives the combine in AddListener a key to read. Combining
                // null with a handler yields just the handler.
                eventTable.Add(eventType, null);
            }
            Delegate d = eventTable[eventType];
            // All listeners of one name must share one delegate type. Because eventTable is
            // public, an entry of another type stored from outside makes adding a Callback throw
            // here.
            if (d != null && d.GetType() != listenerBeingAdded.GetType())
            {
                throw new BroadcastException(string.Format("Listener for \"{0}\" is {1}, not {2}", eventType, d.GetType().Name, listenerBeingAdded.GetType().Name));
            }
        }

        /// <summary>
        /// False when the event has no listeners, so there is nothing to remove.
        /// </summary>
        public static bool OnListenerRemoving(string eventType, Delegate listenerBeingRemoved)
        {
            // Subtracting a handler that was never added returns the delegate unchanged, so such a
            // removal does no harm.
            return eventTable.ContainsKey(eventType) && eventTable[eventType] != null;
        }

        public static void OnListenerRemoved(string eventType)
        {
            // Removing the last handler leaves null. The name is then dropped, so a later
            // Broadcast logs it as having no listener.
            if (eventTable.ContainsKey(eventType) && eventTable[eventType] == null)
            {
                eventTable.Remove(eventType);
            }
        }

        public static void OnBroadcasting(string eventType)
        {
            // This only logs. OnSendingMessage still runs and finds nothing to call.
            if (!eventTable.ContainsKey(eventType))
            {
                Util.Log("Messenger: no listener for " + eventType);
            }
        }

        /// <summary>
        /// Calls the listeners of eventType.
        /// </summary>
        public static void OnSendingMessage(string eventType)
        {
            Delegate d;
            if (eventTable.TryGetValue(eventType, out d) && d != null)
            {
                Callback callback = d as Callback;
                // A stored delegate that is not a Callback cannot be called without arguments, so
                // the broadcast fails instead of calling it.
                if (callback == null)
                {
                    throw CreateBroadcastSignatureException(eventType);
                }
                callback();
            }
        }

        public static BroadcastException CreateBroadcastSignatureException(string eventType)
        {
            return new BroadcastException(string.Format("Broadcasting message \"{0}\" but listeners have a different signature than the broadcaster.", eventType));
        }

        public static void AddListener(string eventType, Callback handler)
        {
            OnListenerAdding(eventType, handler);
            // For example, adding A and then B to "Start" stores A+B, and Broadcast("Start") calls
            // A, then B.
            eventTable[eventType] = (Callback)eventTable[eventType] + handler;
        }

        public static void AddListener(Enum eventType, Callback handler)
        {
            AddListener(eventType.ToString(), handler);
        }

        public static void RemoveListener(string eventType, Callback handler)
        {
            if (OnListenerRemoving(eventType, handler))
            {
                // Delegate subtraction removes the last occurrence, so a handler added twice needs
                // two removals.
                eventTable[eventType] = (Callback)eventTable[eventType] - handler;
                OnListenerRemoved(eventType);
            }
        }

        public static void RemoveListener(Enum eventType, Callback handler)
        {
            RemoveListener(eventType.ToString(), handler);
        }

        public static void Broadcast(string eventType)
        {
            OnBroadcasting(eventType);
            OnSendingMessage(eventType);
        }

        public static void Broadcast(Enum eventType)
        {
            Broadcast(eventType.ToString());
        }
    }
}
