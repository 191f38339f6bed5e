using System;
using System.Collections.Generic;

using Sip.Messaging;

/// <summary>
/// <see cref="HeaderValue"/> описывает значение заголовка SIP-сообщения.
/// </summary>
public abstract class HeaderValue
{
	#region Static Members

	protected string name;

	private static Dictionary<string, Cast<HeaderValue>> _constructors;

	static HeaderValue ()
	{
		_constructors = new Dictionary<string, Cast<HeaderValue>> ();
		_constructors.Add (typeof (ValueText).ToString (), ToValueText);
		_constructors.Add (typeof (ValueUri).ToString (), ToValueUri);
		_constructors.Add (typeof (ValueVia).ToString (), ToValueVia);
		_constructors.Add (typeof (ValueNumeric).ToString (), ToValueNumeric);
		_constructors.Add (typeof (ValueFromTo).ToString (), ToValueFromTo);
		_constructors.Add (typeof (ValueCSeq).ToString (), ToValueCSeq);
		_constructors.Add (typeof (ValueContact).ToString (), ToValueContact);
		_constructors.Add (typeof (ValueProxyAuthenticate).ToString (), ToValueProxyAuthenticate);
	}

	#endregion

	ValueExtensions _parameters;

	public HeaderValue (string value)
	{
		ArgumentGuard3.NotNull (value, "value");

		string[] items = value.Split (new char[] { ';' }, 2, StringSplitOptions.RemoveEmptyEntries);

		if (items.Length == 0 || items.Length > 2)
			throw new ArgumentException ("Неверное значение");

		name = items[0];
		SetParameters (items.Length == 2 ? new ValueExtensions (items[1]) : new ValueExtensions ());
	}

	protected HeaderValue ()
	{
		SetParameters (new ValueExtensions ());
	}

	public virtual HeaderValue CreateCopy ()
	{
		return _constructors[GetType ().ToString ()] (ToString ());
	}

	public override string ToString ()
	{
		if (string.IsNullOrEmpty (name))
			return string.Empty;

		string parameters = GetParameters () == null ? string.Empty : GetParameters ().ToString ();

		return string.IsNullOrEmpty (parameters) ? name : string.Format ("{0};{1}", name, parameters);
	}

	/// <summary>
	/// Аргументы <see cref="HeaderValue"/>.
	/// </summary>
	public ValueExtensions GetParameters ()
	{
		return _parameters;
	}

	protected void SetParameters (ValueExtensions value)
	{
		_parameters = value;
	}

	#region Static Methods

	/// <summary>
	/// Создает <see cref="HeaderValue"/> из строки <paramref name="value"/>.
	/// </summary>
	/// <param name="value">
	/// Строковое значение
	/// </param>
	/// <returns>
	/// <see cref="HeaderValue"/> созданный из <paramref name="value"/>.
	/// </returns>
	internal static TValue FromString<TValue> (string value) where TValue : HeaderValue
	{
		ArgumentGuard3.NotNull (value, "value");

		if (!_constructors.ContainsKey (typeof (TValue).ToString ()))
			throw new ArgumentException ("Несоответствие типов при вычислении делегата конструктора.");

		return (TValue) _constructors[typeof (TValue).ToString ()] (value);
	}

	internal static TValue CopyValue<TValue> (TValue value) where TValue : HeaderValue
	{
		ArgumentGuard3.NotNull (value, "value");

		return FromString<TValue> (value.ToString ());
	}

	#region SubConstructors

	private static HeaderValue ToValueText (string value)
	{
		return new ValueText (value);
	}

	private static HeaderValue ToValueUri (string value)
	{
		return new ValueUri (value);
	}

	private static HeaderValue ToValueVia (string value)
	{
		return new ValueVia (value);
	}

	private static HeaderValue ToValueNumeric (string value)
	{
		return new ValueNumeric (value);
	}

	private static HeaderValue ToValueFromTo (string value)
	{
		return new ValueFromTo (value);
	}

	private static HeaderValue ToValueCSeq (string value)
	{
		return new ValueCSeq (value);
	}

	private static HeaderValue ToValueContact (string value)
	{
		return new ValueContact (value);
	}

	private static HeaderValue ToValueProxyAuthenticate (string value)
	{
		return new ValueProxyAuthenticate (value);
	}

	#endregion

	#endregion
}
