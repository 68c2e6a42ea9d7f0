using System;
using Microsoft.AspNetCore.Http;
using GALREVAN.Framework.Common;

namespace GALREVAN.Framework.ApiUtils.Utils;

/// <summary>
/// Reads the caller's details from request headers.
/// </summary>
public class HttpRequestHelper : IHttpRequestHelper
{
    public Guid? GetApplicationId(HttpRequest request)
    {
        return Guid.TryParse(request.Headers[HeaderNames.ApplicationId], out var id) ? id : null;
    }
}
