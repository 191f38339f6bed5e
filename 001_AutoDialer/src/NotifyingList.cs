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

	public void AddChangedHandler (EventHandler<HeaderHeaderValueEventArgs> a)
	{
		EventHandler<HeaderHeaderValueEventArgs> headerChanged, _a;

		headerChanged = _headerChanged;

		do {
			_a = headerChanged;
			EventHandler<HeaderHeaderValueEventArgs> b = (EventHandler<HeaderHeaderValueEventArgs>) Delegate.Combine (_a, a);
			headerChanged = System.Threading.Interlocked.CompareExchange<EventHandler<HeaderHeaderValueEventArgs>> (ref _headerChanged, b, _a);
		} while (headerChanged != _a);
	}

	public void RemoveChangedHandler (EventHandler<HeaderHeaderValueEventArgs> a)
	{
		EventHandler<HeaderHeaderValueEventArgs> headerChanged, _a;

		headerChanged = _headerChanged;

		do {
			_a = headerChanged;
			EventHandler<HeaderHeaderValueEventArgs> b = (EventHandler<HeaderHeaderValueEventArgs>) Delegate.Remove (_a, a);
			headerChanged = System.Threading.Interlocked.CompareExchange<EventHandler<HeaderHeaderValueEventArgs>> (ref _headerChanged, b, _a);
		} while (headerChanged != _a);
	}

	protected void OnChanged (HeaderHeaderValueEventArgs e)
	{
		ArgumentGuard3.NotNull (e, "e");

		EventHandler<HeaderHeaderValueEventArgs> headerChanged = _headerChanged;

		if (headerChanged != null)
			headerChanged (this, e);
	}

	private void Item_HeaderChanged (object s, HeaderHeaderValueEventArgs e)
	{
		OnChanged (e);
	}
}
