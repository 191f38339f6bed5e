using System;
using System.Collections.Generic;

internal static class HandlerRegistry
{
    // The wizard's pages in their order: a page joins the wizard with one line here.
    internal static readonly List<Type> Pages = new List<Type>
    {
        typeof(CallHandler),
        typeof(SettingsPresenter),
        typeof(StorageSettingsPage),
        typeof(CampaignPresenter),
    };

    public static IPresenter[] CreateHandlers()
    {
        IPresenter[] handlers = new IPresenter[Pages.Count];
        for (int i = 0; i < handlers.Length; i++)
        {
            handlers[i] = (IPresenter)Activator.CreateInstance(Pages[i]);
        }
        return handlers;
    }

    // The page before the call list (the last page).
    public static Type GetPrimaryHandlerType()
    {
        return Pages.Count > 1 ? Pages[Pages.Count - 2] : null;
    }

    public static Type GetNextHandlerType(Type page)
    {
        int index = Pages.IndexOf(page);
        return index >= 0 && index + 1 < Pages.Count ? Pages[index + 1] : null;
    }
}
