namespace Zalvotia.Ics.MessageCenter.Localization;

/// <summary>
/// Localization resource that the feature and permission display names belong to.
/// </summary>
public class MessageCenterResource
{
}
