/*
 * Holds one application's licence record as plain settable properties, filled by configuration
 * binding from keys named like each property.
 */
using System;
using System.Collections.Generic;

namespace GALREVAN.License.Core;

/// <summary>
/// An application's licence record.
/// </summary>
public class LicenseData
{
    public string Name { get; set; }

    public string ProductCodes { get; set; }

    public string Email { get; set; }

    public string Issuer { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }

    /// <summary>
    /// Both limits stay text, so the configured string is bound as written.
    /// </summary>
    public string IPLimit { get; set; }

    public string MaxUserLimit { get; set; }

    public Dictionary<string, string> Meta { get; set; }

    public DateTime CreatedTime { get; set; }
}
