using System;

internal sealed class QueuedInvocation {
  private readonly Delegate handler;
  private readonly Object[] arguments;

  /// <summary>
  /// Initializes a new instance of the <b>QueuedInvocation</b> class with the specified parameters.
  /// </summary>
  /// <param name="handler">The operation handler to manage.</param>
  /// <param name="arguments">The array of parameters to be used in invocation of the specified operation.</param>
  public QueuedInvocation(Delegate handler, Object[] arguments) {
    Preconditions.RequireNotNull(handler, ResourceKeys.Get(2018000005));
    Preconditions.RequireNotNull(arguments, ResourceKeys.Get(2017998366));

    this.handler = handler;
    this.arguments = arguments;
  }

  public void Invoke() {
    handler.DynamicInvoke(arguments);
  }
}
