/*
 * Value types shared by the license check and the calculation code: a record of license fields, a
 * progress record, and the status codes a license check can return.
 */
namespace FloodAreaExtension.Core
{
  /// <summary>
  /// struct to save the results of protection in
  /// </summary>
  public struct LicenseExport
  {
    public string product;
    public string productKey;
    public string productVersion;
    public string m_dongleSerial;
    public int ID;
    public int productType;
    public int productCount;
    public string validFrom;
    public string validTo;
    /// <summary>
    /// Holds a raw code that callers cast to LicenseStatus, where 0 means valid and the defined
    /// failures are negative.
    /// </summary>
    public int licenseStatus;
  }

  public struct CalculationStatus
  {
    public double progress;
    public double simulationTime;
    public string lastOutputFiles;
  }

  public enum LicenseStatus
  {
    /// <summary>
    /// This is the only value the calculation command's license check accepts.
    /// </summary>
    LIC_OK = 0,
    LIC_UNINITIALIZED = -1,
    LIC_NOTVALIDATED = -2,
    LIC_EXPIRED = -3,
    LIC_INVALID_KEY = -4,
    LIC_OUTOFSUPPORT_OLD = -5,
    LIC_OUTOFSUPPORT = -6,
    LIC_OUTOFSUPPORT_EXE = -7,
    LIC_NOTVALIDATED_ErrorDongle = -26,
  }
}
