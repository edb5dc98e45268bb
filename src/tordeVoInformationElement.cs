using wclCommon;

namespace tordeVo
{
  /// <summary>
  /// WiFi information element structure. Represents an information element.
  /// </summary>
  public struct tordeVoInformationElement
  {
    /// <summary>
    /// Information element identifier.
    /// </summary>
    public tordeVoInformationElementId Id;
    /// <summary>
    /// Information element data.
    /// </summary>
    public byte[] Data;
  }
}
