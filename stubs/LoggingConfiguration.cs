// Stand-in for the maker's GALREVAN.Framework.LoggingConfiguration: logging settings from logging.json
// and one log line for each request, handed on to Microsoft.Extensions.Logging.
using System.Diagnostics;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace GALREVAN.Framework.LoggingConfiguration
{
    public static class LoggingExtensions
    {
        public static IConfigurationBuilder AddLogging(this IConfigurationBuilder builder)
        {
            return builder.AddJsonFile("logging.json", optional: false, reloadOnChange: true);
        }

        public static IServiceCollection RegisterLoggingComponents(this IServiceCollection services, IConfiguration configuration)
        {
            return services.AddLogging(logging => logging.AddConfiguration(configuration.GetSection("Logging")));
        }

        public static IApplicationBuilder UseFrameworkLogging(this IApplicationBuilder app, IConfiguration configuration, IHttpContextAccessor contextAccessor)
        {
            var logger = app.ApplicationServices.GetRequiredService<ILoggerFactory>().CreateLogger("GALREVAN.Framework.RequestLogging");
            return app.Use(async (context, next) =>
            {
                var stopwatch = Stopwatch.StartNew();
                try
                {
                    await next();
                }
                finally
                {
                    logger.LogInformation("{Method} {Path} responded {StatusCode} in {Elapsed} ms",
                        context.Request.Method, context.Request.Path, context.Response.StatusCode, stopwatch.ElapsedMilliseconds);
                }
            });
        }
    }
}
