using System.CodeDom.Compiler;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class UiResources
{
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal UiResources()
    {
    }

    internal static global::System.Resources.ResourceManager ResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(ResourceKeys.Get(2018008446), typeof(UiResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo ResourceCulture()
    {
        return resourceCulture;
    }
    internal static void ResourceCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static string TextResource001()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008324), resourceCulture);
    }

    internal static string TextResource002()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008352), resourceCulture);
    }

    internal static string TextResource003()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008790), resourceCulture);
    }

    internal static string TextResource004()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008782), resourceCulture);
    }

    internal static string VersionFormat()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008831), resourceCulture);
    }

    internal static string ProductName()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008725), resourceCulture);
    }

    internal static string TextResource007()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008715), resourceCulture);
    }

    internal static string TextResource008()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008746), resourceCulture);
    }

    internal static string TextResource009()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008644), resourceCulture);
    }

    internal static string TextResource010()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008692), resourceCulture);
    }

    internal static string TextResource011()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008687), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource001()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018008605), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource012()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008590), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource002()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018008617), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource013()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018009047), resourceCulture);
    }

    internal static string TextResource014()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018009036), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource003()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018009058), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource015()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008981), resourceCulture);
    }

    internal static string TextResource016()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008965), resourceCulture);
    }

    internal static string TextResource017()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018009013), resourceCulture);
    }

    internal static string TextResource018()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008912), resourceCulture);
    }

    internal static string TextResource019()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008902), resourceCulture);
    }

    internal static string TextResource020()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008958), resourceCulture);
    }

    internal static string TextResource021()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008862), resourceCulture);
    }

    internal static string TextResource022()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008881), resourceCulture);
    }

    internal static string TextResource023()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018008870), resourceCulture);
    }

    internal static string TextResource024()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001118), resourceCulture);
    }

    internal static string TextResource025()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001151), resourceCulture);
    }

    internal static string TextResource026()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001055), resourceCulture);
    }

    internal static string TextResource027()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001087), resourceCulture);
    }

    internal static string TextResource028()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018000990), resourceCulture);
    }

    internal static string TextResource029()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001023), resourceCulture);
    }

    internal static string TextResource030()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018000927), resourceCulture);
    }

    internal static string TextResource031()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018000955), resourceCulture);
    }

    internal static string TextResource032()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001367), resourceCulture);
    }

    internal static string TextResource033()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001395), resourceCulture);
    }

    internal static string TextResource034()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001388), resourceCulture);
    }

    internal static string TextResource035()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001288), resourceCulture);
    }

    internal static string TextResource036()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001316), resourceCulture);
    }

    internal static string TextResource037()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001217), resourceCulture);
    }

    internal static string TextResource038()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001277), resourceCulture);
    }

    internal static string TextResource039()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001177), resourceCulture);
    }

    internal static string TextResource040()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001202), resourceCulture);
    }

    internal static string TextResource041()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001194), resourceCulture);
    }

    internal static string TextResource042()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001631), resourceCulture);
    }

    internal static string TextResource043()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001650), resourceCulture);
    }

    internal static string TextResource044()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001634), resourceCulture);
    }

    internal static string TextResource045()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001563), resourceCulture);
    }

    internal static string ErrorCaption()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001543), resourceCulture);
    }

    internal static string TextResource047()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001587), resourceCulture);
    }

    internal static string TextResource048()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001572), resourceCulture);
    }

    internal static string TextResource049()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001493), resourceCulture);
    }

    internal static string TextResource050()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001483), resourceCulture);
    }

    internal static string TextResource051()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001509), resourceCulture);
    }

    internal static string TextResource052()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001430), resourceCulture);
    }

    internal static string TextResource053()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001419), resourceCulture);
    }

    internal static string TextResource054()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001470), resourceCulture);
    }

    internal static string TextResource055()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001875), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource004()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018001886), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource056()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001869), resourceCulture);
    }

    internal static string TextResource057()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001890), resourceCulture);
    }

    internal static string TextResource058()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001814), resourceCulture);
    }

    internal static string TextResource059()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001802), resourceCulture);
    }

    internal static string MissingUrlMessage()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001835), resourceCulture);
    }

    internal static string TextResource061()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001736), resourceCulture);
    }

    internal static string TextResource062()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001786), resourceCulture);
    }

    internal static string TextResource063()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001775), resourceCulture);
    }

    internal static string TextResource064()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001667), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource005()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018001723), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource065()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001700), resourceCulture);
    }

    internal static byte[] BinaryResource001()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018002133), resourceCulture);
        return ((byte[])(obj));
    }

    internal static byte[] BinaryResource002()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018002119), resourceCulture);
        return ((byte[])(obj));
    }

    internal static string TextResource066()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002168), resourceCulture);
    }

    internal static string TextResource067()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002150), resourceCulture);
    }

    internal static string TextResource068()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002071), resourceCulture);
    }

    internal static string TextResource069()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002058), resourceCulture);
    }

    internal static string TextResource070()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002111), resourceCulture);
    }

    internal static string TextResource071()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002004), resourceCulture);
    }

    internal static string TextResource072()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001991), resourceCulture);
    }

    internal static string TextResource073()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002019), resourceCulture);
    }

    internal static string TextResource074()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001947), resourceCulture);
    }

    internal static string TextResource075()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001969), resourceCulture);
    }

    internal static string TextResource076()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018001958), resourceCulture);
    }

    internal static string TextResource077()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002398), resourceCulture);
    }

    internal static string TextResource078()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002383), resourceCulture);
    }

    internal static string TextResource079()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002403), resourceCulture);
    }

    internal static string TextResource080()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002329), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource006()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018002310), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource081()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002352), resourceCulture);
    }

    internal static string TextResource082()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002339), resourceCulture);
    }

    internal static string TextResource083()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002259), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource007()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018002249), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource084()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002292), resourceCulture);
    }

    internal static string TextResource085()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002276), resourceCulture);
    }

    internal static string TextResource086()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002197), resourceCulture);
    }

    internal static string TextResource087()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002182), resourceCulture);
    }

    internal static string TextResource088()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002235), resourceCulture);
    }

    internal static string TextResource089()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002218), resourceCulture);
    }

    internal static string TextResource090()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002624), resourceCulture);
    }

    internal static string TextResource091()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002680), resourceCulture);
    }

    internal static string TextResource092()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002666), resourceCulture);
    }

    internal static string TextResource093()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002563), resourceCulture);
    }

    internal static string TextResource094()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002618), resourceCulture);
    }

    internal static string TextResource095()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002512), resourceCulture);
    }

    internal static string TextResource096()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002507), resourceCulture);
    }

    internal static string TextResource097()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002556), resourceCulture);
    }

    internal static string TextResource098()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002463), resourceCulture);
    }

    internal static string TextResource099()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002466), resourceCulture);
    }

    internal static string TextResource100()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002906), resourceCulture);
    }

    internal static string TextResource101()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002934), resourceCulture);
    }

    internal static string TextResource102()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002924), resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ImageResource008()
    {
        object obj = ResourceManager().GetObject(ResourceKeys.Get(2018002822), resourceCulture);
        return ((global::System.Drawing.Bitmap)(obj));
    }

    internal static string TextResource103()
    {
        return ResourceManager().GetString(ResourceKeys.Get(2018002868), resourceCulture);
    }
}
