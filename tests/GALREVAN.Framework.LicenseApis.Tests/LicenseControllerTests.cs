/*
 * Tests GET /v1.0/license-data end to end by hosting the service in memory with
 * WebApplicationFactory, seeding one licence record as in-memory configuration and reading the
 * ResponseObject body. Each call to Get builds and disposes its own host, so records never carry
 * over between tests. The cases cover the status expected from the record's fields, the defaults
 * when no record exists, null data without a usable application id, a 500 that carries the binding
 * error, and the Swagger document.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using GALREVAN.Framework.ApiUtils.Responses;
using GALREVAN.Framework.LicenseApis.Models;
using Xunit;

namespace GALREVAN.Framework.LicenseApis.Tests;

/// <summary>
/// GET /v1.0/license-data through the service's own Program and Startup.
/// </summary>
public class LicenseControllerTests
{
    /// <summary>
    /// Records are seeded only under this id, so a request with any other id finds no record.
    /// </summary>
    private const string Id = "5d0f3a52-8c1e-4b7a-9f60-2a4c1d9e7b13";

    private static async Task<HttpResponseMessage> Get(string applicationId, Dictionary<string, string> record)
    {
        var settings = new Dictionary<string, string>();
        foreach (var (key, value) in record)
        {
            // Each field becomes a flat key such as Licenses:{Id}:Name, the shape that binding to
            // LicenseData reads back.
            settings[$"Licenses:{Id}:{key}"] = value;
        }

        // The factory is disposed when the method returns, but GetAsync has already buffered the
        // body, so Read still works afterwards.
        using var factory = new WebApplicationFactory<Startup>().WithWebHostBuilder(builder =>
            builder.ConfigureAppConfiguration(config => config.AddInMemoryCollection(settings)));
        var client = factory.CreateClient();
        // A null id sends no header at all.
        if (applicationId != null)
        {
            client.DefaultRequestHeaders.Add("ApplicationId", applicationId);
        }

        return await client.GetAsync("/v1.0/license-data");
    }

    private static async Task<ResponseObject<LicenseDataModel>> Read(HttpResponseMessage response)
    {
        return await response.Content.ReadFromJsonAsync<ResponseObject<LicenseDataModel>>();
    }

    [Theory]
    [InlineData("Shop", 30, LicenseStatusEnum.Active)]
    [InlineData("Shop", 7, LicenseStatusEnum.ExpirationSoon)]
    [InlineData("Shop", -1, LicenseStatusEnum.Expired)]
    [InlineData(null, 30, LicenseStatusEnum.Draft)]
    public async Task StatusFollowsTheRecord(string name, int days, LicenseStatusEnum status)
    {
        var record = new Dictionary<string, string>
        {
            ["Email"] = "owner@example.com",
            ["EndTime"] = DateTime.Now.AddDays(days).ToString("s")
        };
        // Leaving Name unset is expected to give Draft, even with an EndTime 30 days ahead.
        if (name != null)
        {
            record["Name"] = name;
        }

        var data = (await Read(await Get(Id, record))).Data;

        Assert.Equal(status, data.Status);
        Assert.Equal("owner@example.com", data.Email);
    }

    [Fact]
    public async Task NoRecordIsInvalidWithoutCodesOrLimits()
    {
        // A fresh GUID has no seeded record, yet the body still carries data, with Invalid status
        // and null codes and limits.
        var data = (await Read(await Get(Guid.NewGuid().ToString(), new()))).Data;

        Assert.Equal(LicenseStatusEnum.Invalid, data.Status);
        Assert.Null(data.ProductCodes);
        Assert.Null(data.IPLimit);
        Assert.Null(data.MaxUserLimit);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("00000000-0000-0000-0000-000000000000")]
    public async Task NoApplicationIdGivesNullData(string applicationId)
    {
        // A 200 with null Data is expected even though a record with a Name is seeded under Id.
        var response = await Get(applicationId, new() { ["Name"] = "Shop" });

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Null((await Read(response)).Data);
    }

    [Fact]
    public async Task UnreadableRecordAnswers500WithMessage()
    {
        // An EndTime that cannot convert to DateTime makes binding throw, and ExecuteFunction
        // turns that into a 500 whose message names the key.
        var response = await Get(Id, new() { ["Name"] = "Shop", ["EndTime"] = "not a date" });

        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        Assert.Contains("EndTime", (await Read(response)).Message);
    }

    [Fact]
    public async Task SwaggerListsTheRoute()
    {
        using var factory = new WebApplicationFactory<Startup>();

        // Only the presence of the route text in the generated document is checked.
        var json = await factory.CreateClient().GetStringAsync("/swagger/v1/swagger.json");

        Assert.Contains("/license-data", json);
    }
}
