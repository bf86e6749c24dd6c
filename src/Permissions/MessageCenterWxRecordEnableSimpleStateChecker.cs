/*
 * Gates a permission on two features in turn. MessageCenterEnable is read first, and only when it
 * is on is MessageCenterWxRecordEnable read and returned.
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
    public class MessageCenterWxRecordEnableSimpleStateChecker : ISimpleStateChecker<PermissionDefinition>
    {
        public async Task<bool> IsEnabledAsync(SimpleStateCheckerContext<PermissionDefinition> context)
        {
            // Unlike the MessageCenterEnable checker, there is no tenant check here, so host users
            // also need both features to evaluate as enabled.
            var featureChecker = context.ServiceProvider.GetRequiredService<IFeatureChecker>();
            var result = await featureChecker.IsEnabledAsync(MessageCenterFeatures.MessageCenterEnable);
            if (result)
            {
                result = await featureChecker.IsEnabledAsync(MessageCenterFeatures.MessageCenterWxRecordEnable);
            }
            return result;
        }
    }
}
