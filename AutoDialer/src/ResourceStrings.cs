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
                ResourceManager temp = new ResourceManager(ResourceKeys.Get(2017994101), typeof(ResourceStrings).Assembly);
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

    internal static string DemoAccountCreated
    {
        get
        {
            return ResourceManager.GetString("DemoAccountCreated", resourceCulture);
        }
    }

    internal static string DemoAccountNoAnswer
    {
        get
        {
            return ResourceManager.GetString("DemoAccountNoAnswer", resourceCulture);
        }
    }

    internal static string DemoAccountRefused
    {
        get
        {
            return ResourceManager.GetString("DemoAccountRefused", resourceCulture);
        }
    }

    internal static string InvalidEmail
    {
        get
        {
            return ResourceManager.GetString("InvalidEmail", resourceCulture);
        }
    }

    internal static string PasswordMismatch
    {
        get
        {
            return ResourceManager.GetString("PasswordMismatch", resourceCulture);
        }
    }

    internal static string RegisterApplicationText
    {
        get
        {
            return ResourceManager.GetString("RegisterApplicationText", resourceCulture);
        }
    }
}
