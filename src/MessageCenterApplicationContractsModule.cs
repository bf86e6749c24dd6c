/*
 * Declares this assembly as an ABP module that depends on the domain-shared, DDD contracts,
 * authorization and features modules, so those initialize first.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Features;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MessageCenter;

[DependsOn(typeof(MessageCenterDomainSharedModule))]
[DependsOn(typeof(AbpDddApplicationContractsModule), typeof(AbpAuthorizationModule))]
[DependsOn(typeof(AbpFeaturesModule))]
public class MessageCenterApplicationContractsModule : AbpModule
{
}
