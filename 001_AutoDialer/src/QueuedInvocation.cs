using System;

internal sealed class QueuedInvocation {
  private readonly Delegate handler;
  private readonly Object[] parameter;

  /// <summary>
  /// Initializes a new instance of the <b>QueuedInvocation</b> class with the specified parameters.
  /// </summary>
  /// <param name="handler">The operation handler to manage.</param>
  /// <param name="parameter">The array of parameters to be used in invocation of the specified operation.</param>
  public QueuedInvocation(Delegate handler, Object[] parameter) {
    Preconditions.RequireNotNull(handler, ResourceKeys.GetString(2018000005));
    Preconditions.RequireNotNull(parameter, ResourceKeys.GetString(2017998366));

    this.handler = handler;
    this.parameter = parameter;
  }

  public void Invoke() {
    handler.DynamicInvoke(parameter);
  }
}
