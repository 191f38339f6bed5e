using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ResourceStrings
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal ResourceStrings()
    {
    }

    internal static ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager temp = new ResourceManager(ResourceKeys.GetString(2017994101), typeof(ResourceStrings).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    internal static CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }
    }

    internal static void SetCulture(CultureInfo value)
    {
        resourceCulture = value;
    }
}
