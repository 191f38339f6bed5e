using System;
using System.Collections.Generic;

public sealed class NotifyingList : List<HeaderHeader>
{
	EventHandler<HeaderHeaderValueEventArgs> _headerChanged;	

	public NotifyingList ()
		: base ()
	{
	}

	public void AddItem (HeaderHeader header)
	{
		ArgumentGuard3.NotNull (header, "header");

		base.Add (header);

		header.AddValueChangedHandler (new EventHandler<HeaderHeaderValueEventArgs> (Item_HeaderChanged));
		
		HeaderHeaderMultiple headerMultiple = header as HeaderHeaderMultiple;

		if (header is HeaderHeaderMultiple)
			headerMultiple.HeaderHeaderValueAdded ();
	}

	public void AddChangedHandler (EventHandler<HeaderHeaderValueEventArgs> handler)
	{
		EventHandler<HeaderHeaderValueEventArgs> headerChanged, expected;

		headerChanged = _headerChanged;

		do {
			expected = headerChanged;
			EventHandler<HeaderHeaderValueEventArgs> combined = (EventHandler<HeaderHeaderValueEventArgs>) Delegate.Combine (expected, handler);
			headerChanged = System.Threading.Interlocked.CompareExchange<EventHandler<HeaderHeaderValueEventArgs>> (ref _headerChanged, combined, expected);
		} while (headerChanged != expected);
	}

	public void RemoveChangedHandler (EventHandler<HeaderHeaderValueEventArgs> handler)
	{
		EventHandler<HeaderHeaderValueEventArgs> headerChanged, expected;

		headerChanged = _headerChanged;

		do {
			expected = headerChanged;
			EventHandler<HeaderHeaderValueEventArgs> remaining = (EventHandler<HeaderHeaderValueEventArgs>) Delegate.Remove (expected, handler);
			headerChanged = System.Threading.Interlocked.CompareExchange<EventHandler<HeaderHeaderValueEventArgs>> (ref _headerChanged, remaining, expected);
		} while (headerChanged != expected);
	}

	protected void OnChanged (HeaderHeaderValueEventArgs e)
	{
		ArgumentGuard3.NotNull (e, "e");

		EventHandler<HeaderHeaderValueEventArgs> headerChanged = _headerChanged;

		if (headerChanged != null)
			headerChanged (this, e);
	}

	private void Item_HeaderChanged (object sender, HeaderHeaderValueEventArgs e)
	{
		OnChanged (e);
	}
}
