using System.ComponentModel;

// The program's one dialer and SIP stack.
internal sealed partial class AppContext2
{
    private static readonly AppContext2 instance = new AppContext2();
    private readonly SipStack sipStack = new SipStack();
    private ISynchronizeInvoke synchronizingObject;
    private volatile bool busy;

    private AppContext2()
    {
    }

    public static AppContext2 GetDialer()
    {
        return instance;
    }

    public SipStack GetSipStack()
    {
        return sipStack;
    }

    public void SetSynchronizingObject(ISynchronizeInvoke value)
    {
        synchronizingObject = value;
    }

    // True while calls run.
    public bool IsBusy()
    {
        return busy;
    }

    internal void SetBusy(bool value)
    {
        busy = value;
    }
}
