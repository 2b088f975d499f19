using System;

namespace GartevoFlightSimModules.Events
{
    /// <summary>
    /// Raises an event to each subscriber on its own, so a failing subscriber neither stops the
    /// others nor escapes into the board's receive thread; the failure goes to onError.
    /// </summary>
    public static class EventRaiser
    {
        public static void Raise<T>(EventHandler<T> handlers, object sender, T e, Action<string> onError)
        {
            if (handlers == null)
                return;
            foreach (EventHandler<T> subscriber in handlers.GetInvocationList())
            {
                try { subscriber(sender, e); }
                catch (Exception exc) { onError?.Invoke(exc.Message); }
            }
        }
    }
}
