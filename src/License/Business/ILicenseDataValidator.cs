using System;
using System.Threading.Tasks;
using GALREVAN.License.Core;

namespace GALREVAN.License.Business;

/// <summary>
/// Looks up applications' licence records.
/// </summary>
public interface ILicenseDataValidator
{
    /// <summary>
    /// The application's licence record, or null when it has none.
    /// </summary>
    Task<LicenseData> GetLicenseData(Guid applicationId);
}
