// Plain stand-in for the maker's GALREVAN.IntegrationBaseService.Business, the integration service layer.
// Nothing in this program calls that layer, so it registers nothing.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace GALREVAN.IntegrationBaseService.Business
{
    public static class IntegrationBaseServiceExtensions
    {
        public static IServiceCollection RegisterIntegrationBaseServiceComponents(this IServiceCollection services, IConfiguration configuration)
        {
            return services;
        }
    }
}
