using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.BaseService.Business
{
    /// <summary>
    /// Has no registrations, so it returns the collection unchanged and further calls can chain
    /// from it.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the business layer's services; it has none that anything resolves yet.
        /// </summary>
        public static IServiceCollection RegisterCalendarServiceComponents(this IServiceCollection services, IConfiguration configuration)
        {
            return services;
        }
    }
}
