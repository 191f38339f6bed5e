using System;
using System.Net;
using System.Threading;

internal sealed class ProbeSession {
  private SipCall call;
  private DialogState dialog;
  private DialogScript answer;
  private ProbeState state;

  /// <summary>
  /// Initializes a new instance of the <b>ProbeSession</b> class with the specified call.
  /// </summary>
  /// <param name="call">The call observed by this session.</param>
  public ProbeSession(SipCall call) {
    Preconditions.RequireNotNull(call, ResourceKeys.Get(2018006867));
    this.call = call;
  }

  public ProbeState GetState() {
    return state;
  }
  private void UpdateState(ProbeState value) {
    if ((state < value) && (state != ProbeState.Answered) && (state != ProbeState.Failed)) {
      state = value;
    }
  }
  public DialogState GetDialog() {
    return dialog;
  }
  public DialogScript GetAnswer() {
    return answer;
  }

  public void Process(SipMessage response) {
    Preconditions.RequireVerifiable(response);

    if (SipUtil.IsProvisional(response)) {
      HandleProvisional(response);
    }
    else if (SipUtil.IsSuccess(response)) {
      HandleSuccess(response);
    }
    else if (SipUtil.IsAuthenticationRequired(response)) {
      HandleChallenge(response);
    }
    if (!String.IsNullOrEmpty(response.Body)) {
      DialogScript value = new DialogScript(response.Body);
      Interlocked.CompareExchange<DialogScript>(ref answer, value, null);
    }
  }

  private void HandleProvisional(SipMessage response) {
    if (response.StatusCode <= SipUtil.Trying) {
      UpdateState(ProbeState.Trying);
      return;
    }
    SipMessage2 request = call.GetRequest();
    if (request == null) {
      return;
    }
    Interlocked.CompareExchange<DialogState>(ref dialog, new DialogState(request, response), null);
    UpdateState(ProbeState.Ringing);
  }
  private void HandleSuccess(SipMessage response) {
    SipMessage2 request = call.GetRequest();
    if (request == null) {
      return;
    }
    Interlocked.CompareExchange<DialogState>(ref dialog, new DialogState(request, response), null);
    dialog.UpdateFromResponse(response);
    SipMessage2 acknowledge = GetDialog().BuildRequest(ResourceKeys.Get(2017992898));
    acknowledge.Headers.InsertAt(0, new ViaHeader(call.GetTransport().GetTransportName(), call.GetLocalEndPoint()));
    acknowledge.CSeq.SetNumber(response.CSeq.GetNumber());
    acknowledge.Headers.InsertAt(1, new NumericHeader(ResourceKeys.Get(2018000269), 70));
    HeaderCollection headers = acknowledge.Headers;
    headers.AddAll(new HeaderField[] { new NumericHeader(ResourceKeys.Get(2018000278), 0) });
    IPEndPoint endPoint = SipEndpointResolver.GetRemoteEndPoint(acknowledge);
    call.GetTransport().BeginSend(acknowledge, endPoint, null, null);
    UpdateState(ProbeState.Answered);
  }
  private void HandleChallenge(SipMessage response) {
    SipMessage2 request = call.GetRequest();
    if (DigestAuthenticator.TryAuthenticate(ref request, response, call.GetCredentials())) {
      call.SendRequest(request);
      return;
    }
    UpdateState(ProbeState.Failed);
  }
}
