/// <summary>
/// <see cref="CallStatus"/> describes the state of one number in a campaign:
/// Ready* (waits for a line), Executing* (being called), Suspended* (attempt failed, will retry), Completed* (final).
/// </summary>
public enum CallStatus
{
	Ready = 0,
	ReadyRejected = 1,
	ReadyUnAnswered = 2,
	ReadyUnDelivered = 3,

	ExecutingCalling = 256,
	ExecutingProceeding = 257,
	ExecutingRingback = 258,
	ExecutingConnect = 259,

	SuspendedRejected = 512,
	SuspendedUnAnswered = 513,
	SuspendedUnDelivered = 514,

	CompletedUnProcessed = 768,
	CompletedAnswered = 769,
	CompletedConfirmed = 770,
	CompletedRejected = 771,
	CompletedUnAnswered = 772,
	CompletedUnDelivered = 773,
	CompletedDemoModeDisabled = 774,
	CompletedDirectionNotSupported = 775,
	CompletedQuotaOverused = 776,
	CompletedUnexpectedError = 777,
}
