/*
 * Registers the message center feature group with two toggle features, MessageCenterEnable and
 * MessageCenterWxRecordEnable. Each defaults to "False" (false.ToString()) and is visible to
 * clients. The trailing unnamed true fills the parameter that follows isVisibleToClients.
 */
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Zalvotia.Ics.MessageCenter.Localization;
using Volo.Abp.Validation.StringValues;

namespace Zalvotia.Ics.MessageCenter.Features;

public class MessageCenterFeatureDefinitionProvider : FeatureDefinitionProvider
{
    public override void Define(IFeatureDefinitionContext context)
    {
        var group = context.AddGroup(MessageCenterFeatures.GroupName, L("Feature:MessageCenterGroup"));
        group.AddFeature(MessageCenterFeatures.MessageCenterEnable, false.ToString(), L("Feature:MessageCenterEnable"), L("Feature:MessageCenterEnableDescription"),valueType: new ToggleStringValueType(),isVisibleToClients:true,true);
        // The permission checkers read this feature only after MessageCenterEnable is on, so
        // turning it on alone does nothing.
        group.AddFeature(MessageCenterFeatures.MessageCenterWxRecordEnable, false.ToString(), L("Feature:MessageCenterWxRecordEnable"), L("Feature:MessageCenterWxRecordEnableDescription"),valueType: new ToggleStringValueType(),isVisibleToClients:true,true);
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<MessageCenterResource>(name);
    }
}
