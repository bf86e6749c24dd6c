// Stand-in for the Volo.Abp.MultiTenancy package, which NuGet does not serve here: the sides a
// permission serves, and the current tenant, which the host changes and restores.
using System;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.MultiTenancy;

[Flags]
public enum MultiTenancySides
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}

public interface ICurrentTenant
{
    bool IsAvailable { get; }

    Guid? Id { get; }

    IDisposable Change(Guid? id);
}

public class CurrentTenant : ICurrentTenant, ISingletonDependency
{
    private readonly AsyncLocal<Guid?> _id = new();

    public bool IsAvailable => Id.HasValue;

    public Guid? Id => _id.Value;

    public IDisposable Change(Guid? id)
    {
        var parentId = _id.Value;
        _id.Value = id;
        return new DisposeAction(() => _id.Value = parentId);
    }
}
