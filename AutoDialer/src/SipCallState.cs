using System;

public enum SipCallState
{
    Created,
    Calling,
    Proceeding,
    Ringing,
    Connected,
    Terminated
}

public sealed class SipCallStateEventArgs : EventArgs
{
    private readonly SipCallState oldState;
    private readonly SipCallState newState;

    public SipCallStateEventArgs(SipCallState oldState, SipCallState newState)
    {
        this.oldState = oldState;
        this.newState = newState;
    }

    public SipCallState GetOldState()
    {
        return oldState;
    }

    public SipCallState GetNewState()
    {
        return newState;
    }
}
