/*
 * Configures the web host: the constructor builds configuration, adding user secrets only in
 * development; ConfigureServices registers versioning, business, Swagger, logging, authorization,
 * SignalR and a CORS policy; Configure builds the request pipeline. Order in the pipeline matters:
 * CORS runs before routing, and a middleware between routing and authorization turns a token query
 * parameter into a Bearer Authorization header when the request has none.
 */
using GALREVAN.Framework.ApiUtils;
using GALREVAN.Framework.LoggingConfiguration;
using GALREVAN.Framework.SignalRUtils;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using GALREVAN.BaseService.Business;
using GALREVAN.IntegrationBaseService.Business;
using System;
using System.Text.Json;


namespace GALREVAN.BaseService.Apis
{
    public class Startup
    {
        #region Properties

        /// <summary>
        /// Shared by AddPolicy and UseCors, so both refer to the same policy name.
        /// </summary>
        private readonly string CorsPolicyName = "CorsPolicy";
        /// <summary>
        /// Configuration section read as a string array of allowed origins.
        /// </summary>
        private readonly string CorsAllowedOriginsKey = "CorsAllowedOrigins";

        public IConfiguration Configuration { get; }

        #endregion

        #region Constructors

        public Startup(IWebHostEnvironment env)
        {
            var builder = StartupHelpers
                .CreateDefaultConfigurationBuilder(env)
                .AddLogging();
            if (env.IsDevelopment())
            {
                // User secrets are added after the default sources, so for any key both set, the
                // secret value takes precedence.
                builder.AddUserSecrets<Startup>();
            }
            Configuration = builder.Build();
        }

        #endregion

        #region Methods

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            services.RegisterApiVersioningComponents();

            services.RegisterCalendarServiceComponents(Configuration);
            services.RegisterIntegrationBaseServiceComponents(Configuration);

            services.RegisterSwaggerServiceComponents(Configuration);
            services.RegisterLoggingComponents(Configuration);
            services.AddAuthorization();
            services
                .AddSignalR(hubOptions =>
                {
                    hubOptions.EnableDetailedErrors = true;
                })
                .AddJsonProtocol(options =>
                {
                    // Hub payloads use camelCase names, so a property Name is sent as name.
                    options.PayloadSerializerOptions.PropertyNamingPolicy = JsonNamingPolicy.CamelCase;
                });

            // Read once here; the policy keeps this array for the life of the host.
            var corsAllowedOriginsUrls = Configuration.GetSection(CorsAllowedOriginsKey).Get<string[]>();
            services.AddCors(options =>
            {
                // Credentials are allowed together with specific origins; ASP.NET Core does not
                // accept AllowCredentials combined with AllowAnyOrigin.
                options.AddPolicy(CorsPolicyName,
                    builder =>
                        builder
                            .AllowAnyHeader()
                            .AllowAnyMethod()
                            .WithOrigins(corsAllowedOriginsUrls)
                            .AllowCredentials()
                );
            });

            services.AddHttpContextAccessor();
            // Transient: each resolution creates a new UserConnectionManager.
            services.AddTransient<IUserConnectionManager, UserConnectionManager>();
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IHttpContextAccessor contextAccessor)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            app.UseSwaggerConfig(Configuration);
            app.UseFrameworkLogging(Configuration, contextAccessor);

            app.UseCors(CorsPolicyName);
            app.UseRouting();
            // Placed before UseAuthorization so that the header it adds is present when
            // authorization runs.
            app.Use(async (context, next) =>
            {
                var request = context.Request;
                // An existing non-blank Authorization header is kept; the query token is used only
                // when the header is missing or blank.
                if (string.IsNullOrWhiteSpace(request.Headers["Authorization"]))
                {
                    try
                    {
                        if (request.QueryString.HasValue)
                        {
                            if (!string.IsNullOrWhiteSpace(request.Query["token"]))
                            {
                                // For example, ?token=abc produces the header "Authorization:
                                // Bearer abc".
                                var token = request.Query["token"];

                                // If Add throws, for example because a blank Authorization header
                                // is already present, the empty catch lets the request continue
                                // unchanged.
                                request.Headers.Add("Authorization", $"Bearer {token}");
                            }
                        }
                    }
                    catch { }
                }

                // next is awaited in every case, so a missing token never stops the request here.
                await next();
            });
            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }
        #endregion


    }
}
