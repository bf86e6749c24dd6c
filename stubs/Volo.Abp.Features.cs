// Stand-in for the Volo.Abp.Features package, which NuGet does not serve here: the loaded modules'
// feature definitions, and a checker that reads a tenant's values, set by the host in place of
// feature management, else each feature's default value.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features;

public class AbpFeaturesModule : AbpModule
{
}

public interface IFeatureDefinitionProvider
{
    void Define(IFeatureDefinitionContext context);
}

public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
{
    public abstract void Define(IFeatureDefinitionContext context);
}

public interface IFeatureDefinitionContext
{
    FeatureGroupDefinition AddGroup(string name, LocalizableString displayName);
}

/// <summary>
/// Holds the groups that every registered provider defines, each provider called once.
/// </summary>
public class FeatureDefinitionContext : IFeatureDefinitionContext, ISingletonDependency
{
    public List<FeatureGroupDefinition> Groups { get; } = new();

    public FeatureDefinitionContext(IEnumerable<IFeatureDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    /// <summary>
    /// A repeated group name adds a second group here, while ABP's feature definition context
    /// throws for a duplicate group name.
    /// </summary>
    public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName)
    {
        var group = new FeatureGroupDefinition(name, displayName);
        Groups.Add(group);
        return group;
    }
}

public record FeatureGroupDefinition(string Name, LocalizableString DisplayName)
{
    public List<FeatureDefinition> Features { get; } = new();

    public FeatureDefinition AddFeature(string name, string defaultValue, LocalizableString displayName, LocalizableString description,
        ToggleStringValueType valueType, bool isVisibleToClients, bool isAvailableToHost)
    {
        var feature = new FeatureDefinition(name, defaultValue, displayName, description, valueType, isVisibleToClients, isAvailableToHost);
        Features.Add(feature);
        return feature;
    }
}

public record FeatureDefinition(string Name, string DefaultValue, LocalizableString DisplayName, LocalizableString Description,
    ToggleStringValueType ValueType, bool IsVisibleToClients, bool IsAvailableToHost);

public interface IFeatureChecker
{
    Task<bool> IsEnabledAsync(string name);
}

public class FeatureChecker : IFeatureChecker, ISingletonDependency
{
    private readonly ConcurrentDictionary<(Guid TenantId, string Name), string> _tenantValues = new();
    private readonly FeatureDefinitionContext _definitions;
    private readonly ICurrentTenant _currentTenant;

    public FeatureChecker(FeatureDefinitionContext definitions, ICurrentTenant currentTenant)
    {
        _definitions = definitions;
        _currentTenant = currentTenant;
    }

    public void Set(Guid tenantId, string name, string value)
    {
        _tenantValues[(tenantId, name)] = value;
    }

    public Task<bool> IsEnabledAsync(string name)
    {
        // A null stored or default value makes bool.Parse throw here, while ABP's checker returns
        // false for an empty value. A non-boolean value throws FormatException directly, while ABP
        // wraps it in its own exception.
        var value = _currentTenant.Id is Guid tenantId && _tenantValues.TryGetValue((tenantId, name), out var tenantValue)
            ? tenantValue
            : _definitions.Groups.SelectMany(group => group.Features).Single(feature => feature.Name == name).DefaultValue;
        return Task.FromResult(bool.Parse(value));
    }
}
