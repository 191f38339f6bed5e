using System;
using System.Net;
using System.Threading;

internal sealed class ProbeSession {
  private SipCall call;
  private DialogState dialog;
  private DialogScript script;
  private ProbeState result;

  /// <summary>
  /// Initializes a new instance of the <b>ProbeSession</b> class with the specified call.
  /// </summary>
  /// <param name="call">The call observed by this session.</param>
  public ProbeSession(SipCall call) {
    Preconditions.RequireNotNull(call, ResourceKeys.GetString(2018006867));
    this.call = call;
  }

  public ProbeState GetState() {
    return result;
  }
  private void UpdateResult(ProbeState value) {
    if ((result < value) && (result != ProbeState.Answered) && (result != ProbeState.Failed)) {
      result = value;
    }
  }
  public DialogState GetSendState() {
    return dialog;
  }
  public DialogScript GetTarget() {
    return script;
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
      Interlocked.CompareExchange<DialogScript>(ref script, value, null);
    }
  }

  private void HandleProvisional(SipMessage response) {
    if (response.StatusCode <= SipUtil.Trying) {
      UpdateResult(ProbeState.Trying);
      return;
    }
    SipMessage2 request = call.GetRequest();
    if (request == null) {
      return;
    }
    Interlocked.CompareExchange<DialogState>(ref dialog, new DialogState(request, response), null);
    UpdateResult(ProbeState.Ringing);
  }
  private void HandleSuccess(SipMessage response) {
    SipMessage2 request = call.GetRequest();
    if (request == null) {
      return;
    }
    Interlocked.CompareExchange<DialogState>(ref dialog, new DialogState(request, response), null);
    dialog.UpdateFromResponse(response);
    SipMessage2 acknowledge = GetSendState().BuildRequest(ResourceKeys.GetString(2017992898));
    acknowledge.Headers.InsertAt(0, new ViaHeader(call.GetAccount().GetTransport(), call.GetLocalEndPoint()));
    acknowledge.CSeq.SetNumber(response.CSeq.GetNumber());
    acknowledge.Headers.InsertAt(1, new NumericHeader(ResourceKeys.GetString(2018000269), 70));
    HeaderCollection headers = acknowledge.Headers;
    headers.AddAll(new HeaderField[] { new NumericHeader(ResourceKeys.GetString(2018000278), 0) });
    IPEndPoint endPoint = SipEndpointResolver.GetRemoteEndPoint(acknowledge);
    call.GetAccount().BeginSend(acknowledge, endPoint, null, null);
    UpdateResult(ProbeState.Answered);
  }
  private void HandleChallenge(SipMessage response) {
    SipMessage2 request = call.GetRequest();
    if (DigestAuthenticator.TryAuthenticate(ref request, response, call.GetStreams())) {
      call.SendRequest(request);
      return;
    }
    UpdateResult(ProbeState.Failed);
  }
}
