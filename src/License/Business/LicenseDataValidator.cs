/*
 * Binds the configuration section Licenses:{applicationId} to a LicenseData and returns it as an
 * already completed task, so nothing is awaited on I/O.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using GALREVAN.License.Core;

namespace GALREVAN.License.Business;

/// <summary>
/// Reads licence records from the configuration section Licenses:{applicationId}.
/// </summary>
public class LicenseDataValidator : ILicenseDataValidator
{
    private readonly IConfiguration _configuration;

    public LicenseDataValidator(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public Task<LicenseData> GetLicenseData(Guid applicationId)
    {
        // A section with no keys under it binds to null, which callers treat as no record.
        return Task.FromResult(_configuration.GetSection($"Licenses:{applicationId}").Get<LicenseData>());
    }
}
