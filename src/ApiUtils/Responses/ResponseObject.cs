namespace GALREVAN.Framework.ApiUtils.Responses;

/// <summary>
/// Response body: the data, or the message of an error.
/// </summary>
public class ResponseObject<T>
{
    public T Data { get; set; }

    public string Message { get; set; }
}
