using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using GALREVAN.Framework.ApiUtils.Utils;
using GALREVAN.License.Business;

namespace GALREVAN.Framework.LicenseApis;

public class Startup
{
    public Startup(IConfiguration configuration)
    {
        Configuration = configuration;
    }

    public IConfiguration Configuration { get; }

    // This method gets called by the runtime. Use this method to add services to the container.
    public void ConfigureServices(IServiceCollection services)
    {
        // Scoped, so each request gets its own validator.
        services.AddScoped<ILicenseDataValidator, LicenseDataValidator>();
        services.AddSingleton<IHttpRequestHelper, HttpRequestHelper>();
        services.AddControllers();
        // The controller route takes its version from the path, as in v1.0/license-data.
        services.AddApiVersioning();
        services.AddSwaggerGen(c =>
        {
            c.SwaggerDoc("v1", new() { Title = "GALREVAN.Framework.LicenseApis", Version = "v1" });
        });
    }

    // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
    public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
    {
        // Swagger and the detailed exception page are exposed only in Development.
        if (env.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
            app.UseSwagger();
            app.UseSwaggerUI(c => c.SwaggerEndpoint("/swagger/v1/swagger.json",
                "GALREVAN.Framework.BaseCategories.Apis v1"));
        }

        app.UseHttpsRedirection();

        app.UseRouting();

        // This must sit between UseRouting and UseEndpoints so it sees the matched endpoint.
        app.UseAuthorization();

        app.UseEndpoints(endpoints => { endpoints.MapControllers(); });
    }
}
