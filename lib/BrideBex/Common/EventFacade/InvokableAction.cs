/*
 * Wraps a generic and a parameterless event so that owners can raise them through Invoke, which
 * does nothing when no handler is subscribed.
 */
using BrideBex.Common.EventFacade;

using System;

namespace BrideBex.Common.EventFacade {
    public class InvokableAction<T>
    {
        public event Action<T> Event;
        public void Invoke(T data)
        {
            Event?.Invoke(data);
        }
    }
    public class InvokableAction {
        public event Action Event;
        public void Invoke() {
            Event?.Invoke();
        }
    }

}
