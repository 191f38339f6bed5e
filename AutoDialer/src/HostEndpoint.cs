using System;

public sealed class HostEndpoint : ValueHeader {
  private MenuChoice format;

  public HostEndpoint(Int32 number, String name)
    : this(new MenuChoice(number, name)) {
  }
  public HostEndpoint(MenuChoice format)
    : base(ResourceKeys.Get(2017998884)) {
    SetFormat(format);
  }
  internal HostEndpoint(String data)
    : base(ResourceKeys.Get(2017998884), data) {
    ArgumentGuard2.RequireNotEmpty(data, ResourceKeys.Get(2017999352));
    String[] components = data.Split(new Char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
    if ((components == null) || (components.Length != 2)) {
      throw new ArgumentException();
    }
    SetFormat(new MenuChoice(Int32.Parse(components[0].Trim()), components[1].Trim()));
  }

  public MenuChoice GetFormat() {
    return format;
  }
  private void SetFormat(MenuChoice value) {
    format = value;
  }

  public override String ToString() {
    String result = GetAttributeName();
    if (GetFormat() != null) {
      result += ResourceKeys.Get(2018005172) + GetFormat().ToString();
    }
    return result;
  }
}
