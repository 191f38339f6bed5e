using System;

namespace LorriNor.Library.Helpers
{
    public static class EventHelper
    {
        public static void Fire<T>(EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            if (handler != null)
                handler(sender, e);
        }
    }
}
