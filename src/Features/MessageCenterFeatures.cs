/*
 * Holds the feature names, each built by prefixing GroupName, for example
 * Ics.MessageCenter.MessageCenterEnable.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.MessageCenter.Features;

public class MessageCenterFeatures
{
    public const string GroupName = "Ics.MessageCenter";
    public const string MessageCenterEnable = GroupName + ".MessageCenterEnable";

    public const string MessageCenterWxRecordEnable = GroupName + ".MessageCenterWxRecordEnable";
    public static string[] GetAll()
    {
        // GroupName is a public constant too, so it appears in the result with the two feature
        // names.
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(MessageCenterFeatures));
    }
}
