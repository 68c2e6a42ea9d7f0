using System;
using System.Collections.Generic;

namespace GALREVAN.Framework.LicenseApis.Models;

/// <summary>
/// Body returned by the licence endpoint. The defaults hold only until mapping or the caller
/// assigns a value. An Invalid result sets ProductCodes and both limits to null.
/// </summary>
public class LicenseDataModel
{
    /// <summary>
    ///     许可证状态
    /// </summary>
    public LicenseStatusEnum Status { get; set; }

    /// <summary>
    ///     应用名称
    /// </summary>
    public virtual string Name { get; set; }

    /// <summary>
    /// 证书产品代码
    /// </summary>
    public virtual string ProductCodes { get; set; } = "S-ERP-cloud";

    /// <summary>
    ///     证书使用人
    /// </summary>
    public virtual string Email { get; set; }

    /// <summary>
    ///     证书发布人
    /// </summary>
    public virtual string Issuer { get; set; } = "S-ERP";

    /// <summary>
    ///     证书开始时间
    /// </summary>
    public virtual DateTime StartTime { get; set; }

    /// <summary>
    ///     证书结束时间
    /// </summary>
    public virtual DateTime EndTime { get; set; }

    /// <summary>
    /// 证书IP限制
    /// </summary>
    public virtual string IPLimit { get; set; } = "*";

    /// <summary>
    /// 证书设备限制
    /// </summary>
    public virtual string MaxUserLimit { get; set; } = "*";

    /// <summary>
    ///     证书 元数据
    /// </summary>
    public virtual Dictionary<string, string> Meta { get; set; }

    /// <summary>
    /// 年证更新时间
    /// </summary>
    public virtual DateTime CreatedTime { get; set; }
}
