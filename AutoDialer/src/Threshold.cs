/// <summary>
/// <see cref="Threshold"/>: the number of calls the dialer runs at once.
/// </summary>
public static class Threshold
{
	public const int Unlimited = int.MaxValue;
}
