// The host's part: loads the module, prints its features, switches the named features on for the
// given tenant, then prints every permission's state as that tenant, or as the host when none is given.
// Usage: dotnet run --project example -- [tenant-id [feature-name ...]]
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;
using Zalvotia.Ics.MessageCenter;

using var application = await AbpApplicationFactory.CreateAsync<MessageCenterApplicationContractsModule>();
await application.InitializeAsync();
var services = application.ServiceProvider;

foreach (var feature in services.GetRequiredService<FeatureDefinitionContext>().Groups.SelectMany(group => group.Features))
{
    Console.WriteLine($"feature {feature.Name}, default {feature.DefaultValue}");
}

Guid? tenantId = args.Length > 0 ? Guid.Parse(args[0]) : null;
foreach (var featureName in args.Skip(1))
{
    services.GetRequiredService<FeatureChecker>().Set(tenantId.Value, featureName, true.ToString());
}

var stateCheckerManager = services.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>();
using (services.GetRequiredService<ICurrentTenant>().Change(tenantId))
{
    Console.WriteLine(tenantId.HasValue ? $"as tenant {tenantId}:" : "as the host:");
    var permissions = services.GetRequiredService<PermissionDefinitionContext>().Groups
        .SelectMany(group => group.Permissions).SelectMany(permission => permission.Children.Prepend(permission));
    foreach (var permission in permissions)
    {
        var state = await stateCheckerManager.IsEnabledAsync(permission) ? "enabled" : "disabled";
        Console.WriteLine($"permission {permission.Name}, {permission.MultiTenancySide}, {state}");
    }
}
