namespace GALREVAN.Framework.LicenseApis.Models;

/// <summary>应用许可证状态</summary>
public enum LicenseStatusEnum
{
    /// <summary>草稿</summary>
    Draft = 10,

    /// <summary>生效</summary>
    Active = 14,

    /// <summary>许可证即将过期</summary>
    ExpirationSoon = 24,

    /// <summary>失效</summary>
    Expired = 34,

    /// <summary>已作废</summary>
    Invalid = 77
}
