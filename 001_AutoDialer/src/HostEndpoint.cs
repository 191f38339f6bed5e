using System;

public sealed class HostEndpoint : ValueHeader {
  private MenuChoice endpoint;

  public HostEndpoint(Int32 number, String name)
    : this(new MenuChoice(number, name)) {
  }
  public HostEndpoint(MenuChoice endpoint)
    : base(ResourceKeys.Get(2017998884)) {
    SetEndpoint(endpoint);
  }
  internal HostEndpoint(String data)
    : base(ResourceKeys.Get(2017998884), data) {
    ArgumentGuard2.RequireNotEmpty(data, ResourceKeys.Get(2017999352));
    String[] components = data.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
    if ((components == null) || (components.Length != 2)) {
      throw new ArgumentException();
    }
    SetEndpoint(new MenuChoice(Int32.Parse(components[0].Trim()), components[1].Trim()));
  }

  public MenuChoice GetEndpoint() {
    return endpoint;
  }
  private void SetEndpoint(MenuChoice value) {
    endpoint = value;
  }

  public override String ToHeaderString() {
    String result = GetValue();
    if (GetEndpoint() != null) {
      result += ResourceKeys.Get(2018005172) + GetEndpoint().ToString();
    }
    return result;
  }
}
