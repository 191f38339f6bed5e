using System;

// The older header model that NotifyingList holds: a header that tells when its value changes.
public class HeaderHeader
{
    private event EventHandler<HeaderHeaderValueEventArgs> valueChanged;

    public void AddValueChangedHandler(EventHandler<HeaderHeaderValueEventArgs> handler)
    {
        valueChanged += handler;
    }

    protected void OnValueChanged(HeaderHeaderValueEventArgs e)
    {
        EventHandler<HeaderHeaderValueEventArgs> handler = valueChanged;
        if (handler != null)
        {
            handler(this, e);
        }
    }
}

public class HeaderHeaderMultiple : HeaderHeader
{
    public void HeaderHeaderValueAdded()
    {
        OnValueChanged(new HeaderHeaderValueEventArgs());
    }
}

public sealed class HeaderHeaderValueEventArgs : EventArgs
{
}
