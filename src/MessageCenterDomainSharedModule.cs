using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MessageCenter;

/// <summary>
/// The shared domain module that the application contracts depend on; it holds no services yet.
/// </summary>
public class MessageCenterDomainSharedModule : AbpModule
{
}
