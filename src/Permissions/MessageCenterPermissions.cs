/*
 * Defines permission names as string constants, one nested class per entity, each built from
 * GroupName. The definition provider registers these names.
 */
using Volo.Abp.Reflection;

namespace Zalvotia.Ics.MessageCenter.Permissions;

public class MessageCenterPermissions
{
    /// <summary>
    /// This differs from the feature group name Ics.MessageCenter, so permission names start with
    /// MessageCenter alone.
    /// </summary>
    public const string GroupName = "MessageCenter";

    /// <summary>
    /// Default names the parent permission, and Create, Update and Delete append an action to it,
    /// e.g. MessageCenter.MessageCenterUserInfo.Create.
    /// </summary>
    public class MessageCenterUserInfo
    {
        public const string Default = GroupName + ".MessageCenterUserInfo";
        public const string Update = GroupName + ".MessageCenterUserInfo.Update";
        public const string Create = GroupName + ".MessageCenterUserInfo.Create";
        public const string Delete = GroupName + ".MessageCenterUserInfo.Delete";
    }

    public class MessageCenterGroup
    {
        public const string Default = GroupName + ".MessageCenterGroup";
        public const string Update = GroupName + ".MessageCenterGroup.Update";
        public const string Create = GroupName + ".MessageCenterGroup.Create";
        public const string Delete = GroupName + ".MessageCenterGroup.Delete"; 
    }

    public class MessageCenterGroupUser
    {
        public const string Default = GroupName + ".MessageCenterGroupUser";
        public const string Update = GroupName + ".MessageCenterGroupUser.Update";
        public const string Create = GroupName + ".MessageCenterGroupUser.Create";
        public const string Delete = GroupName + ".MessageCenterGroupUser.Delete"; 
    }

    public class MessageCenterWxRecord
    {
        public const string Default = GroupName + ".MessageCenterWxRecord";
    }

    /// <summary>
    /// Constants of nested classes are included, so the result holds fourteen strings: GroupName
    /// plus the thirteen permission names.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(MessageCenterPermissions));
    }
}
