// Stand-in for the Volo.Abp.Validation.Abstractions package, which NuGet does not serve here: the
// value type that marks a feature as an on/off toggle.
namespace Volo.Abp.Validation.StringValues;

public class ToggleStringValueType
{
}
