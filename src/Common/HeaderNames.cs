namespace GALREVAN.Framework.Common;

/// <summary>
/// Names of the request headers that the APIs read.
/// </summary>
public static class HeaderNames
{
    public const string ApplicationId = "ApplicationId";
}
