// Stand-in for the Volo.Abp.Localization package, which NuGet does not serve here: a display name
// that keeps its resource type and key.
using System;

namespace Volo.Abp.Localization;

public record LocalizableString(Type ResourceType, string Name)
{
    public static LocalizableString Create<TResource>(string name)
    {
        return new LocalizableString(typeof(TResource), name);
    }
}
