using System;
using System.Net;
using System.Net.Http.Headers;

namespace MelriFen.Api.Models;

/// <summary>
/// Adds a typed payload to the common status and error fields.
/// </summary>
public class ApiResponse<Dto> : ApiResponse
{
    public Dto Result { get; set; }
}


public class ApiResponse
{
    [Obsolete("Do not use this property if you want only to check if request was successful")]
    public HttpStatusCode StatusCode { get; private set; }
    public string Message { get; set; }
    public string MessageKey { get; set; }
    public Exception Exception { get; set; }
    /// <summary>
    /// Only 200 and 304 count as success; other 2xx codes such as 201 do not.
    /// </summary>
    public bool Success => StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotModified;
    public HttpResponseHeaders Headers { get; set; }
    /// <summary>
    /// Means failed not because of server but because of local exception in that case Exception has some value
    /// </summary>
    public bool FailedToSend => StatusCode == 0 && !Success && Message == null && Exception != null;

    /// <summary>
    /// The backend answers 426 Upgrade Required when this app version is no longer served.
    /// </summary>
    public bool IsUpgradeRequired => StatusCode == HttpStatusCode.UpgradeRequired;

    /// <summary>
    /// StatusCode has a private setter, so this is the only way to assign it.
    /// </summary>
    public void SetStatusCode(HttpStatusCode httpStatusCode)
    {
        StatusCode = httpStatusCode;
    }
}
