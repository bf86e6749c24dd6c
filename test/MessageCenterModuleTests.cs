/*
 * Loads the message center contracts module through ABP and checks what its feature and permission
 * providers define. It then checks each permission's state by switching features on for a tenant
 * and asking the state checker manager, as that tenant or as the host. Every test and every
 * IsEnabledAsync call builds and disposes its own application. Feature values stored in one
 * application's singleton FeatureChecker therefore do not carry over into another case.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Features;
using Volo.Abp.MultiTenancy;
using Volo.Abp.SimpleStateChecking;
using Xunit;
using Zalvotia.Ics.MessageCenter.Features;
using Zalvotia.Ics.MessageCenter.Permissions;

namespace Zalvotia.Ics.MessageCenter;

public class MessageCenterModuleTests
{
    /// <summary>
    /// InitializeAsync must finish before services are resolved, because it runs the modules'
    /// initialization. The caller owns the returned application and disposes it, which every caller
    /// here does with using.
    /// </summary>
    private static async Task<IAbpApplicationWithInternalServiceProvider> LoadAsync()
    {
        var application = await AbpApplicationFactory.CreateAsync<MessageCenterApplicationContractsModule>();
        await application.InitializeAsync();
        return application;
    }

    /// <summary>
    /// Flattens each group's top-level permissions, each followed by its direct children, because
    /// Prepend puts the parent first. Grandchildren are not searched. Single throws when the name
    /// is missing or appears twice.
    /// </summary>
    private static PermissionDefinition Permission(IServiceProvider services, string name)
    {
        return services.GetRequiredService<PermissionDefinitionContext>().Groups
            .SelectMany(group => group.Permissions).SelectMany(permission => permission.Children.Prepend(permission))
            .Single(permission => permission.Name == name);
    }

    /// <summary>
    /// Whether the permission is enabled for the tenant (the host when null) with the given features on.
    /// </summary>
    private static async Task<bool> IsEnabledAsync(string permissionName, Guid? tenantId, params string[] featuresOn)
    {
        using var application = await LoadAsync();
        var services = application.ServiceProvider;
        foreach (var feature in featuresOn)
        {
            // tenantId.Value throws InvalidOperationException when features are passed with a null
            // tenant, so host calls must pass none. true.ToString() stores "True", the form that
            // FeatureChecker's bool.Parse reads back as true.
            services.GetRequiredService<FeatureChecker>().Set(tenantId.Value, feature, true.ToString());
        }
        // The state checkers read the current tenant when the check runs, so the awaited check
        // must stay inside this block. Disposing the scope restores the previous tenant.
        using (services.GetRequiredService<ICurrentTenant>().Change(tenantId))
        {
            return await services.GetRequiredService<ISimpleStateCheckerManager<PermissionDefinition>>()
                .IsEnabledAsync(Permission(services, permissionName));
        }
    }

    [Fact]
    public async Task Loading_the_module_defines_both_toggles_off_by_default()
    {
        using var application = await LoadAsync();

        // Assert.Single fails if any other loaded provider adds a feature group. Assert.Equal on
        // the names compares in order, so the definition order is part of the contract.
        var group = Assert.Single(application.ServiceProvider.GetRequiredService<FeatureDefinitionContext>().Groups);
        Assert.Equal(MessageCenterFeatures.GroupName, group.Name);
        Assert.Equal(new[] { MessageCenterFeatures.MessageCenterEnable, MessageCenterFeatures.MessageCenterWxRecordEnable },
            group.Features.Select(feature => feature.Name));
        Assert.All(group.Features, feature =>
        {
            // "False" is the exact string that bool.Parse in FeatureChecker turns into false for a
            // tenant with no stored value.
            Assert.Equal("False", feature.DefaultValue);
            Assert.True(feature.IsVisibleToClients);
            Assert.True(feature.IsAvailableToHost);
        });
    }

    [Fact]
    public async Task Loading_the_module_defines_the_permissions_with_their_sides_and_checkers()
    {
        using var application = await LoadAsync();

        var group = Assert.Single(application.ServiceProvider.GetRequiredService<PermissionDefinitionContext>().Groups);
        Assert.Equal(MessageCenterPermissions.GroupName, group.Name);
        Assert.Equal(
            new[]
            {
                MessageCenterPermissions.MessageCenterUserInfo.Default, MessageCenterPermissions.MessageCenterGroup.Default,
                MessageCenterPermissions.MessageCenterGroupUser.Default, MessageCenterPermissions.MessageCenterWxRecord.Default
            },
            group.Permissions.Select(permission => permission.Name));
        // Only the first three permissions get Create, Update and Delete children, in that order.
        // The parent and each child must carry exactly one module checker.
        foreach (var permission in group.Permissions.Take(3))
        {
            Assert.Equal(new[] { ".Create", ".Update", ".Delete" }.Select(suffix => permission.Name + suffix),
                permission.Children.Select(child => child.Name));
            Assert.All(permission.Children.Prepend(permission), definition =>
                Assert.IsType<MessageCenterEnableSimpleStateChecker>(Assert.Single(definition.StateCheckers)));
        }
        // Index 3 relies on the order asserted above. This permission has no children and is gated
        // only by the record checker.
        var wxRecord = group.Permissions[3];
        Assert.Empty(wxRecord.Children);
        Assert.IsType<MessageCenterWxRecordEnableSimpleStateChecker>(Assert.Single(wxRecord.StateCheckers));
        // Checks every parent and child, so a child declared with a narrower side would fail here.
        Assert.All(group.Permissions.SelectMany(permission => permission.Children.Prepend(permission)),
            definition => Assert.Equal(MultiTenancySides.Both, definition.MultiTenancySide));
    }

    [Fact]
    public void GetAll_returns_every_constant_including_nested_ones_and_GroupName()
    {
        // GetAll gives no guaranteed order, so the names are sorted ordinally before comparing
        // with the expected sequence.
        Assert.Equal(
            new[] { MessageCenterFeatures.GroupName, MessageCenterFeatures.MessageCenterEnable, MessageCenterFeatures.MessageCenterWxRecordEnable },
            MessageCenterFeatures.GetAll().OrderBy(name => name, StringComparer.Ordinal));

        var permissions = MessageCenterPermissions.GetAll();
        // The expected 14 counts 1 group name, plus 3 permissions × (Default + Create + Update +
        // Delete) = 12, plus the record's Default = 14.
        Assert.Equal(14, permissions.Length);
        Assert.Contains(MessageCenterPermissions.GroupName, permissions);
        Assert.Contains(MessageCenterPermissions.MessageCenterGroupUser.Delete, permissions);
        Assert.Contains(MessageCenterPermissions.MessageCenterWxRecord.Default, permissions);
    }

    [Fact]
    public async Task Module_gate_lets_the_host_through_and_follows_the_tenant_feature()
    {
        var tenantId = Guid.NewGuid();
        // The host, with no tenant and no features set, passes the module gate.
        Assert.True(await IsEnabledAsync(MessageCenterPermissions.MessageCenterUserInfo.Default, null));
        // A tenant with nothing stored falls back to the "False" default and is refused.
        Assert.False(await IsEnabledAsync(MessageCenterPermissions.MessageCenterUserInfo.Default, tenantId));
        Assert.True(await IsEnabledAsync(MessageCenterPermissions.MessageCenterUserInfo.Default, tenantId, MessageCenterFeatures.MessageCenterEnable));
        // A child permission follows the same module feature as its parent, because it carries its
        // own module checker.
        Assert.True(await IsEnabledAsync(MessageCenterPermissions.MessageCenterGroup.Update, tenantId, MessageCenterFeatures.MessageCenterEnable));
    }

    [Fact]
    public async Task Record_gate_needs_both_features_and_has_no_host_exception()
    {
        var tenantId = Guid.NewGuid();
        // Unlike the module gate, the record gate refuses the host.
        Assert.False(await IsEnabledAsync(MessageCenterPermissions.MessageCenterWxRecord.Default, null));
        // The record feature alone is not enough. MessageCenterEnable must also be on, and the
        // next assertion proves that both together pass.
        Assert.False(await IsEnabledAsync(MessageCenterPermissions.MessageCenterWxRecord.Default, tenantId, MessageCenterFeatures.MessageCenterWxRecordEnable));
        Assert.True(await IsEnabledAsync(MessageCenterPermissions.MessageCenterWxRecord.Default, tenantId,
            MessageCenterFeatures.MessageCenterEnable, MessageCenterFeatures.MessageCenterWxRecordEnable));
    }
}
