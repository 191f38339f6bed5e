using System.Collections.Generic;
using System.Net;

// The calls of a SipStack and their client transactions: hands each response to the transaction and call
// it belongs to (by Via branch and CSeq method) and each in-dialog request to its call (by Call-ID).
public sealed class CallManager
{
    private readonly SipStack stack;
    private readonly Dictionary<string, SipCall> calls = new Dictionary<string, SipCall>();
    private readonly Dictionary<string, ClientTransaction> transactions = new Dictionary<string, ClientTransaction>();

    public CallManager(SipStack stack)
    {
        ArgumentGuard3.ArgumentNotNull(stack, "stack");
        this.stack = stack;
    }

    // A call to the number through the account's provider; SipCall.Start sends the INVITE.
    public SipCall CreateCall(CallSettings account, string number)
    {
        SipCall call = new SipCall(this, stack.Transport, account, number);
        lock (calls)
        {
            calls[call.GetRequest().CallId.GetValue()] = call;
        }
        return call;
    }

    public bool TryDispatchRequest(SipMessage2 request, SipTransport source, IPEndPoint remoteEndPoint)
    {
        SipCall call;
        lock (calls)
        {
            calls.TryGetValue(request.CallId.GetValue(), out call);
        }
        return call != null && call.OnRequest(request, source, remoteEndPoint);
    }

    public bool TryDispatchResponse(SipMessage response)
    {
        ClientTransaction transaction;
        lock (calls)
        {
            transactions.TryGetValue(ClientTransaction.GetKey(response.Via.Branch, response.CSeq.GetMethod()), out transaction);
        }
        if (transaction == null)
        {
            return false;
        }
        if (transaction.Process(response))
        {
            transaction.GetOwner().OnResponse(response);
        }
        return true;
    }

    internal void Send(SipCall call, SipMessage2 request, IPEndPoint remoteEndPoint)
    {
        ClientTransaction transaction = new ClientTransaction(call, stack.Transport, request, remoteEndPoint);
        lock (calls)
        {
            transactions[transaction.GetKey()] = transaction;
        }
        transaction.Start();
    }

    internal void Remove(SipCall call)
    {
        lock (calls)
        {
            calls.Remove(call.GetRequest().CallId.GetValue());
            foreach (ClientTransaction transaction in new List<ClientTransaction>(transactions.Values))
            {
                if (transaction.GetOwner() == call)
                {
                    transaction.Dispose();
                    transactions.Remove(transaction.GetKey());
                }
            }
        }
    }
}
