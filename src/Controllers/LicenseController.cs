/*
 * Answers GET requests for an application's license data. The delegate passed to ExecuteFunction
 * receives an application id, loads that application's license data through the injected
 * validator, and converts it to a LicenseDataModel whose Status is computed here rather than
 * mapped. Missing data gives Invalid and a blank name gives Draft; otherwise the end time,
 * compared with the current local time, gives Expired, ExpirationSoon or Active.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using GALREVAN.Framework.ApiUtils.Controllers;
using GALREVAN.Framework.ApiUtils.Responses;
using GALREVAN.Framework.ApiUtils.Utils;
using GALREVAN.Framework.Common;
using GALREVAN.Framework.LicenseApis.Models;
using GALREVAN.License.Business;
using GALREVAN.License.Core;

namespace GALREVAN.Framework.LicenseApis.Controllers;

/// <summary>
/// License控制器
/// </summary>
[ApiController]
[ApiVersion("1.0")]
[Route("v{api-version:apiVersion}/license-data")]
public class LicenseController : ApiControllerBase
{
    private readonly ILicenseDataValidator _licenseDataValidator;

    public LicenseController(
        ILicenseDataValidator licenseDataValidator,
        IHttpRequestHelper httpRequestHelper,
        ILogger<LicenseController> logger) : base(httpRequestHelper, logger)
    {
        _licenseDataValidator = licenseDataValidator;
    }

    /// <summary>
    ///     获取License
    /// </summary>
    [HttpGet]
    [ProducesResponseType(typeof(ResponseObject<LicenseDataModel>), StatusCodes.Status200OK)]
    public async Task<IActionResult> GetLicense()
    {
        return await ExecuteFunction<LicenseDataModel>(async applicationId =>
        {
            // A null or empty id skips the lookup, and the delegate yields a null model.
            if (applicationId == null || applicationId == Guid.Empty)
            {
                return null;
            }

            var license = await _licenseDataValidator.GetLicenseData(applicationId.Value);

            return ConvertToModel(license);
        });
    }

    private LicenseDataModel ConvertToModel(LicenseData licenseData)
    {
        if (licenseData == null)
        {
            // Null here overrides the model's property initializers, so an invalid result carries
            // no product codes or limits.
            return new LicenseDataModel
            {
                ProductCodes = null,
                IPLimit = null,
                MaxUserLimit = null,
                Status = LicenseStatusEnum.Invalid
            };
        }

        var result = AutoMapperUtils.AutoMap<LicenseData, LicenseDataModel>(licenseData);

        // A blank name takes priority over the dates, so the status is Draft even when the end
        // time has passed.
        if (string.IsNullOrWhiteSpace(result.Name))
        {
            result.Status = LicenseStatusEnum.Draft;
        }
        else
        {
            result.Status = VerifyLicenseStatus(result.EndTime);
        }

        return result;
    }

    private LicenseStatusEnum VerifyLicenseStatus(DateTime endTime)
    {
        var timeNow = DateTime.Now;

        if (endTime < timeNow)
        {
            return LicenseStatusEnum.Expired;
        }

        // This is the 14-day warning window: an end time 10 days ahead gives ExpirationSoon, while
        // one 20 days ahead falls through to Active.
        if (timeNow >= endTime.AddDays(-14))
        {
            return LicenseStatusEnum.ExpirationSoon;
        }

        return LicenseStatusEnum.Active;
    }
}
