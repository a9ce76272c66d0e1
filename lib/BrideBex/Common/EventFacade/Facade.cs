/*
 * Maps integer event keys to lists of callbacks and runs those callbacks on the WPF application
 * dispatcher. Register appends a callback under a key and creates the key's list on first use.
 * Invoke returns silently when the key has no list. The EventType overloads convert the enum value
 * to an int first and use the same map, so an enum member with value 3 and the int 3 reach the
 * same callbacks.
 */
using BrideBex.Common.EventFacade;
using BrideBex.Common.EventFacade.Attribute;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace BrideBex.Common.EventFacade {
    public sealed class Facade<EventType> where EventType : struct, IConvertible {
        private readonly Dictionary<int, List<Action<Object>>> Callbacks = new Dictionary<int, List<Action<object>>>();

        
        public void Invoke(int eventType, Object payload) {
            if (!Callbacks.ContainsKey(eventType))
                return;
            var actions = Callbacks[eventType];
            // Dispatcher.Invoke runs the callbacks synchronously on the UI thread, so the caller
            // waits until every callback returns; the one-argument overload passes a null payload.
            Application.Current.Dispatcher.Invoke(() => {
                foreach (var callback in actions) {
                    callback?.Invoke(payload);
                }
            });
        }

        
        public void Invoke(int eventType) {
            Invoke(eventType, null);
        }

        
        public void Register(int eventType, Action<Object> callback) {
            if (!Callbacks.ContainsKey(eventType)) {
                Callbacks.Add(eventType, new List<Action<object>>());
            }
            // Duplicates are not filtered, so registering the same callback twice makes it run
            // twice on each Invoke.
            Callbacks[eventType].Add(callback);
        }

        
        public void Register(int[] eventTypes, Action<Object> callback) {
            foreach (var eventType in eventTypes) {
                Register(eventType, callback);
            }
        }



        public void Invoke(EventType eventType, Object payload) {
            int type = eventType.ToInt32(CultureInfo.CurrentCulture);
            if (!Callbacks.ContainsKey(type))
                return;
            var actions = Callbacks[type];
            Application.Current.Dispatcher.Invoke(() => {
                foreach (var callback in actions) {
                    callback?.Invoke(payload);
                }
            });
        }

        
        public void Invoke(EventType eventType) {
            Invoke(eventType, null);
        }

        
        public void Register(EventType eventType, Action<Object> callback) {
            int type = eventType.ToInt32(CultureInfo.CurrentCulture);
            if (!Callbacks.ContainsKey(type)) {
                Callbacks.Add(type, new List<Action<object>>());
            }
            Callbacks[type].Add(callback);
        }

        
        public void Register(EventType[] eventTypes, Action<Object> callback) {
            foreach (var eventType in eventTypes) {
                Register(eventType, callback);
            }
        }

    }
}
