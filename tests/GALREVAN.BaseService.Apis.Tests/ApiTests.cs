/*
 * Runs the web host in memory through WebApplicationFactory and checks its HTTP behaviour end to
 * end. The tests check four things: the Swagger document is served, a CORS preflight is answered
 * for a listed origin with credentials but not for another, a token query parameter turns into a
 * Bearer Authorization header unless the request already sends one, and each request writes one
 * log line. A test-only controller and authentication scheme are added to the host so that a
 * protected endpoint exists to echo the header it received.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Xunit;

namespace GALREVAN.BaseService.Apis.Tests
{
    /// <summary>
    /// Returns the Authorization header as it reached the action, so a test can see what the
    /// pipeline made of the token query; a request without a Bearer header is challenged instead of
    /// echoed.
    /// </summary>
    [ApiController]
    [Route("probe")]
    public class ProbeController : ControllerBase
    {
        [HttpGet]
        [Authorize(AuthenticationSchemes = "Bearer")]
        public string Get() => Request.Headers.Authorization.ToString();
    }

    public class BearerHandler : AuthenticationHandler<AuthenticationSchemeOptions>
    {
        public BearerHandler(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
            : base(options, logger, encoder) { }

        /// <summary>
        /// Any header starting with "Bearer " passes, whatever the token, and anything else gives
        /// NoResult so that the Authorize attribute answers with a challenge.
        /// </summary>
        protected override Task<AuthenticateResult> HandleAuthenticateAsync() =>
            Task.FromResult(Request.Headers.Authorization.ToString().StartsWith("Bearer ")
                ? AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(Scheme.Name)), Scheme.Name))
                : AuthenticateResult.NoResult());
    }

    public class ApiFactory : WebApplicationFactory<Program>
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.ConfigureTestServices(services =>
            {
                // The probe controller lives in the test assembly, so MVC only discovers its route
                // once that assembly is added as an application part.
                services.AddControllers().AddApplicationPart(typeof(ProbeController).Assembly);
                // The scheme name must match the "Bearer" named in the probe's Authorize
                // attribute, or that attribute would find no handler.
                services.AddAuthentication().AddScheme<AuthenticationSchemeOptions, BearerHandler>("Bearer", null);
                // Adds an in-memory log collector, which LogsOneLineForEachRequest reads back
                // through factory.Services.
                services.AddFakeLogging();
            });
        }
    }

    /// <summary>
    /// The class fixture shares one factory, and therefore one host and one log collector, across
    /// every test in this class.
    /// </summary>
    public class ApiTests : IClassFixture<ApiFactory>
    {
        private readonly ApiFactory factory;

        public ApiTests(ApiFactory factory) => this.factory = factory;

        [Fact]
        public async Task ServesSwaggerDocument()
        {
            var response = await factory.CreateClient().GetAsync("/swagger/v1/swagger.json");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("\"openapi\"", await response.Content.ReadAsStringAsync());
        }

        [Theory]
        [InlineData("http://localhost:3000", true)]
        [InlineData("http://elsewhere.test", false)]
        public async Task AllowsConfiguredOriginsWithCredentials(string origin, bool allowed)
        {
            // A CORS preflight is an OPTIONS request carrying both Origin and
            // Access-Control-Request-Method; without the latter it is not treated as a preflight.
            var request = new HttpRequestMessage(HttpMethod.Options, "/probe");
            request.Headers.Add("Origin", origin);
            request.Headers.Add("Access-Control-Request-Method", "GET");

            var response = await factory.CreateClient().SendAsync(request);

            // TryGetValues returns false when the header is absent, which is exactly what a
            // refused origin must produce.
            Assert.Equal(allowed, response.Headers.TryGetValues("Access-Control-Allow-Origin", out var origins));
            if (allowed)
            {
                // With credentials allowed, CORS forbids a wildcard, so the allowed origin must be
                // echoed back exactly.
                Assert.Equal(origin, origins.Single());
                Assert.Equal("true", response.Headers.GetValues("Access-Control-Allow-Credentials").Single());
            }
        }

        /// <summary>
        /// With no header, token=abc yields "Bearer abc"; with "Bearer own" sent, that header is
        /// kept and the query token is ignored.
        /// </summary>
        [Theory]
        [InlineData(null, "Bearer abc")]
        [InlineData("Bearer own", "Bearer own")]
        public async Task TokenQueryBecomesAuthorizationHeaderUnlessOneIsSent(string? header, string expected)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "/probe?token=abc");
            if (header != null)
            {
                request.Headers.TryAddWithoutValidation("Authorization", header);
            }

            var response = await factory.CreateClient().SendAsync(request);

            Assert.Equal(expected, await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task LogsOneLineForEachRequest()
        {
            await factory.CreateClient().GetAsync("/missing");

            // The collector also holds lines from the other tests in this fixture, so only lines
            // mentioning "/missing" are kept, and exactly one of them must carry the 404 status.
            var lines = factory.Services.GetFakeLogCollector().GetSnapshot()
                .Where(record => record.Message.Contains("/missing"));
            Assert.Contains("404", Assert.Single(lines).Message);
        }
    }
}
