/*
 * Gates a permission definition on the MessageCenterEnable feature. It resolves the current tenant
 * and the feature checker from the context's service provider each time a permission is evaluated.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.MessageCenter.Features;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Features;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;

namespace Zalvotia.Ics.MessageCenter.Permissions
{
    public class MessageCenterEnableSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
        {
            // With no current tenant (host side), the permission stays enabled without reading the
            // feature. For a tenant, the feature value decides.
            if (!context.ServiceProvider.GetRequiredService<ICurrentTenant>().IsAvailable)
            {
                return true;
            }
            return await context.ServiceProvider.GetRequiredService<IFeatureChecker>().IsEnabledAsync(MessageCenterFeatures.MessageCenterEnable);
        }
    }
}
