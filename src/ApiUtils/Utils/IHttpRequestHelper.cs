using System;
using Microsoft.AspNetCore.Http;

namespace GALREVAN.Framework.ApiUtils.Utils;

/// <summary>
/// Reads the caller's details from a request.
/// </summary>
public interface IHttpRequestHelper
{
    /// <summary>
    /// The application id header as a GUID, or null when it is missing or not a GUID.
    /// </summary>
    Guid? GetApplicationId(HttpRequest request);
}
