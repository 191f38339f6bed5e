/*
 * Calls an EventHandler<TArgs> with the given sender and args after rejecting null ones; a null
 * handler does nothing.
 */
using System;

static class EventRaiser2
{
    public static void Raise<TArgs>(EventHandler<TArgs> handler, object sender, TArgs args) where TArgs : EventArgs
    {
        ArgumentGuard3.ArgumentNotNull(sender, "sender");
        ArgumentGuard3.ArgumentNotNull(args, "args");

        EventHandler<TArgs> @event = handler;

        if (@event != null)
            @event(sender, args);
    }
}
