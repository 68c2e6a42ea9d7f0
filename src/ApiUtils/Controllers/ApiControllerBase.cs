using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using GALREVAN.Framework.ApiUtils.Responses;
using GALREVAN.Framework.ApiUtils.Utils;

namespace GALREVAN.Framework.ApiUtils.Controllers;

/// <summary>
/// Base of the API controllers: runs a function for the calling application and wraps its result.
/// </summary>
public abstract class ApiControllerBase : ControllerBase
{
    private readonly IHttpRequestHelper _httpRequestHelper;
    private readonly ILogger _logger;

    protected ApiControllerBase(IHttpRequestHelper httpRequestHelper, ILogger logger)
    {
        _httpRequestHelper = httpRequestHelper;
        _logger = logger;
    }

    /// <summary>
    /// Answers 200 with the function's result, or 500 with the message of what it threw.
    /// </summary>
    protected async Task<IActionResult> ExecuteFunction<T>(Func<Guid?, Task<T>> function)
    {
        try
        {
            var data = await function(_httpRequestHelper.GetApplicationId(Request));
            return Ok(new ResponseObject<T> { Data = data });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Request failed");
            return StatusCode(StatusCodes.Status500InternalServerError,
                new ResponseObject<T> { Message = ex.Message });
        }
    }
}
