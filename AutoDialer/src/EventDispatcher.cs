using System;

internal static class EventDispatcher
{
    public static void RaiseEvent<TArgs>(EventHandler<TArgs> eventHandler, object sender, TArgs args) where TArgs : EventArgs
    {
        ArgumentGuard.ThrowIfNull(sender, ResourceKeys.Get(2017998355));
        ArgumentGuard.ThrowIfNull(args, ResourceKeys.Get(2017998366));

        EventHandler<TArgs> handler = eventHandler;
        if (handler != null)
        {
            handler(sender, args);
        }
    }
}
