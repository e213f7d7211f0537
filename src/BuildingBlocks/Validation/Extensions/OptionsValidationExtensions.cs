using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace BuildingBlocks.Validation.Extensions;

public static class OptionsValidationExtensions
{
    /// <summary>
    /// Binds T from the configuration section named after the type (DataSeederOptions for
    /// DataSeederOptions) and checks its data annotations when the host starts.
    /// </summary>
    public static OptionsBuilder<T> AddValidateOptions<T>(this IServiceCollection services)
        where T : class
    {
        return services.AddOptions<T>()
            .BindConfiguration(typeof(T).Name)
            .ValidateDataAnnotations()
            .ValidateOnStart();
    }
}
