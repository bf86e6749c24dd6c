/*
 * Builds the message center permission tree. The user info, group and group user permissions each
 * get Create, Update and Delete children. All twelve of these carry the MessageCenterEnable
 * checker, so they are disabled for a tenant whose feature is off. The WxRecord permission has no
 * children and uses a checker that also requires MessageCenterWxRecordEnable.
 */
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using Zalvotia.Ics.MessageCenter.Localization;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.MessageCenter.Permissions;

public class MessageCenterPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        // One instance of each checker is added to every permission it gates. The checkers hold no
        // fields, so a single instance serves all.
        var messageCenterEnableChecker = new MessageCenterEnableSimpleStateChecker();
        var messageCenterWxRecordEnableChecker = new MessageCenterWxRecordEnableSimpleStateChecker();
        var myGroup = context.AddGroup(MessageCenterPermissions.GroupName, L("Permission:MessageCenter"));

        // MultiTenancySides.Both lets host and tenants grant this permission. On the host the
        // checker returns true without reading the feature.
        var messageCenterUserInfoPermission = myGroup.AddPermission(MessageCenterPermissions.MessageCenterUserInfo.Default, L("Permission:MessageCenterUserInfo"), MultiTenancySides.Both);
        messageCenterUserInfoPermission.StateCheckers.Add(messageCenterEnableChecker);
            
        // AddChild returns the child definition, so StateCheckers.Add chains onto it. Each child
        // is given the checker directly rather than relying on its parent.
        messageCenterUserInfoPermission.AddChild(MessageCenterPermissions.MessageCenterUserInfo.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
        messageCenterUserInfoPermission.AddChild(MessageCenterPermissions.MessageCenterUserInfo.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
        messageCenterUserInfoPermission.AddChild(MessageCenterPermissions.MessageCenterUserInfo.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);

        var messageCenterGroupPermission = myGroup.AddPermission(MessageCenterPermissions.MessageCenterGroup.Default, L("Permission:MessageCenterGroup"), MultiTenancySides.Both);
        messageCenterGroupPermission.StateCheckers.Add(messageCenterEnableChecker);

        messageCenterGroupPermission.AddChild(MessageCenterPermissions.MessageCenterGroup.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
        messageCenterGroupPermission.AddChild(MessageCenterPermissions.MessageCenterGroup.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
        messageCenterGroupPermission.AddChild(MessageCenterPermissions.MessageCenterGroup.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
            
        var messageCenterGroupUserPermission = myGroup.AddPermission(MessageCenterPermissions.MessageCenterGroupUser.Default, L("Permission:MessageCenterGroupUser"), MultiTenancySides.Both);
        messageCenterGroupUserPermission.StateCheckers.Add(messageCenterEnableChecker);

        messageCenterGroupUserPermission.AddChild(MessageCenterPermissions.MessageCenterGroupUser.Create, L("Permission:Create"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
        messageCenterGroupUserPermission.AddChild(MessageCenterPermissions.MessageCenterGroupUser.Update, L("Permission:Update"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);
        messageCenterGroupUserPermission.AddChild(MessageCenterPermissions.MessageCenterGroupUser.Delete, L("Permission:Delete"), multiTenancySide: MultiTenancySides.Both).StateCheckers.Add(messageCenterEnableChecker);

        // No MultiTenancySides is passed here, so the library default applies. Its checker has no
        // tenant check, so the host also needs both features enabled.
        var messageCenterWxRecordPermission = myGroup.AddPermission(MessageCenterPermissions.MessageCenterWxRecord.Default, L("Permission:MessageCenterWxRecord"));
        messageCenterWxRecordPermission.StateCheckers.Add(messageCenterWxRecordEnableChecker);
    }

    /// <summary>
    /// Wraps a key as a localizable string from MessageCenterResource; the text is resolved against
    /// that resource when shown.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<MessageCenterResource>(name);
    }
}
