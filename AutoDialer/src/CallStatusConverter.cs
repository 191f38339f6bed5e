using System;
using System.ComponentModel;
using LorriNor.Library.Helpers;

/// <summary>
/// <see cref="CallStatusConverter"/> обеспечивает преобразование из строкового значения.
/// </summary>
public sealed class CallStatusConverter 
	: TypeConverter
{
	public CallStatusConverter ()
	{
	}

	public override bool CanConvertTo (ITypeDescriptorContext context, Type destinationType)
	{
		return destinationType == typeof (string);
	}

	public override bool CanConvertFrom (ITypeDescriptorContext context, Type sourceType)
	{
		return sourceType == typeof (string);
	}

	public override object ConvertFrom (ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
	{
		CallStatus state = CallStatus.Ready;

		if (TryParseStatus (value as string, out state))
			return state;

		throw new NotSupportedException ();
	}

	public override object ConvertTo (ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
	{
		Guard.ArgumentNotNull (value, "value");
		Guard.ArgumentNotNull (destinationType, "destinationType");

		if (destinationType != typeof (string) || value.GetType () != typeof (CallStatus))
			throw new NotSupportedException ();

		CallStatus status = (CallStatus) value;

		switch (status)
		{
			case CallStatus.ReadyRejected:
				return UiResources.TextResource078 ();

			case CallStatus.SuspendedRejected:
				return UiResources.TextResource079 ();

			case CallStatus.ReadyUnAnswered:
				return UiResources.TextResource089 ();

			case CallStatus.SuspendedUnAnswered:
				return UiResources.TextResource090 ();

			case CallStatus.ReadyUnDelivered:
				return UiResources.TextResource092 ();

			case CallStatus.SuspendedUnDelivered:
				return UiResources.TextResource093 ();

			case CallStatus.CompletedUnDelivered:
				return UiResources.TextResource091 ();

			case CallStatus.CompletedRejected:
				return UiResources.TextResource077 ();

			case CallStatus.CompletedUnAnswered:
				return UiResources.TextResource088 ();

			case CallStatus.CompletedAnswered:
				return UiResources.TextResource004 ();

			case CallStatus.CompletedConfirmed:
				return UiResources.TextResource015 ();

			case CallStatus.CompletedDemoModeDisabled:
				return UiResources.TextResource022 ();

			case CallStatus.CompletedDirectionNotSupported:
				return UiResources.TextResource020 ();

			case CallStatus.CompletedQuotaOverused:
				return UiResources.TextResource023 ();

			case CallStatus.CompletedUnexpectedError:
				return UiResources.TextResource094 ();

			case CallStatus.ExecutingCalling:
				return UiResources.TextResource011 ();

			case CallStatus.ExecutingProceeding:
				return UiResources.TextResource071 ();

			case CallStatus.ExecutingRingback:
				return UiResources.TextResource080 ();

			case CallStatus.ExecutingConnect:
				return UiResources.TextResource016 ();

			default:
				return string.Empty;
		}
	}

	public static bool TryParseStatus (string value, out CallStatus state)
	{
		state = CallStatus.Ready;

		string text = value;

		if (Guard.IsNullOrWhiteString (text))
			return false;

		text = text.Trim ().ToLower ();

		if (string.Equals (text, UiResources.TextResource078 ().Trim ().ToLower ()))
		{
			state = CallStatus.ReadyRejected;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource079 ().Trim ().ToLower ()))
		{
			state = CallStatus.SuspendedRejected;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource089 ().Trim ().ToLower ()))
		{
			state = CallStatus.ReadyUnAnswered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource090 ().Trim ().ToLower ()))
		{
			state = CallStatus.SuspendedUnAnswered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource092 ().Trim ().ToLower ()))
		{
			state = CallStatus.ReadyUnDelivered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource093 ().Trim ().ToLower ()))
		{
			state = CallStatus.SuspendedUnDelivered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource091 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedUnDelivered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource077 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedRejected;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource088 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedUnAnswered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource004 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedAnswered;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource015 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedConfirmed;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource022 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedDemoModeDisabled;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource020 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedDirectionNotSupported;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource023 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedQuotaOverused;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource094 ().Trim ().ToLower ()))
		{
			state = CallStatus.CompletedUnexpectedError;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource011 ().Trim ().ToLower ()))
		{
			state = CallStatus.ExecutingCalling;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource071 ().Trim ().ToLower ()))
		{
			state = CallStatus.ExecutingProceeding;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource080 ().Trim ().ToLower ()))
		{
			state = CallStatus.ExecutingRingback;
			return true;
		}
		else if (string.Equals (text, UiResources.TextResource016 ().Trim ().ToLower ()))
		{
			state = CallStatus.ExecutingConnect;
			return true;
		}

		return false;
	}
}
