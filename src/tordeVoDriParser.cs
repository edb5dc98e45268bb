using System;
using System.Collections.Generic;
using wclCommon;
using wclDri;

namespace tordeVo
{
  public class tordeVoDriParser : tordeVoInformationElementParser
  {
    // OUI uint representation of: 4725945, 6316063, 14973484, 3461730
    private const uint RID_OUI_DJI_1 = 4725945u;
    private const uint RID_OUI_DJI_2 = 6316063u;
    private const uint RID_OUI_DJI_3 = 14973484u;
    private const uint RID_OUI_DJI_4 = 3461730u;

    // OUI uint representation of: 4636, 9452262, 10490941, 9854, 9438135
    private const uint RID_OUI_PARROT_1 = 4636u;
    private const uint RID_OUI_PARROT_2 = 9452262u;
    private const uint RID_OUI_PARROT_3 = 10490941u;
    private const uint RID_OUI_PARROT_4 = 9854u;
    private const uint RID_OUI_PARROT_5 = 9438135u;

    // OUI uint representation of: 16387004
    private const uint RID_OUI_ASD = 16387004u;

    private const byte RID_OUI_TYPE = 0x0D;

    /// <summary>
    /// Order does not matter because IsDriIe only tests membership; a new maker OUI must be added
    /// here to be recognised.
    /// </summary>
    private readonly uint[] OUIS = { RID_OUI_DJI_1, RID_OUI_DJI_2, RID_OUI_DJI_3, RID_OUI_DJI_4,
      RID_OUI_PARROT_1, RID_OUI_PARROT_2, RID_OUI_PARROT_3, RID_OUI_PARROT_4, RID_OUI_PARROT_5, RID_OUI_ASD };

    // Parser for the ASD protocol messages
    private wclDriAsdParser FAsdParser;

    private uint GetOui(tordeVoInformationElement Element)
    {
      // Packs the first three data bytes big-endian into a 24-bit value, e.g. bytes 0x12 0x34 0x56
      // give 0x123456. The caller must ensure Data holds at least three bytes.
      return (uint)((Element.Data[0] << 16) + (Element.Data[1] << 8) + Element.Data[2]);
    }

    /// <summary>
    ///  Whether an information element represents DRI
    /// </summary>
    /// <param name="Element">Information element</param>
    /// <returns>True if is DRI information element</returns>
    private bool IsDriIe(tordeVoInformationElement Element)
    {
      // Requires more than five data bytes, so the three OUI bytes, the type byte at index 3 and
      // some payload are present before any index is read.
      if ((Element.Data != null) && (Element.Data.Length > 5))
      {
        uint dOui = this.GetOui(Element);
        // A known OUI alone is not enough; the first match decides, and the element counts only
        // when its type byte equals RID_OUI_TYPE.
        for (int i = 0; i < OUIS.Length; i++)
          if (dOui == OUIS[i])
            return Element.Data[3] == RID_OUI_TYPE;
      }

      return false;
    }

    /// <summary>
    /// Extracts DRI information elements from the WiFi module vendor elements
    /// </summary>
    /// <param name="Raw">BSS raw information elements data containing DRI information elements</param>
    /// <param name="Elements">Parsed DRI information elements</param>
    /// <returns>Error code. If the method succeeds it returns WCL_E_SUCCESS</returns>
    private int ExtractDriElements(byte[] Raw, out tordeVoInformationElement[] Elements)
    {
      Elements = null;

      tordeVoInformationElement[] ies;
      // Only vendor-specific elements can carry DRI data, so all other element ids are dropped
      // before the OUI check.
      int dRes = ExtractInformationElements(tordeVoInformationElementId.eidVendorSpecific, Raw, out ies);
      if ((dRes == 0) && (ies != null) && (ies.Length != 0))
        foreach (tordeVoInformationElement dIe in ies)
          if (this.IsDriIe(dIe))
            this.AddElement(dIe, ref Elements);

      // Elements stays null when nothing matches even though the result is success, so callers
      // must test for null.
      return dRes;
    }

    /// <summary>
    /// Class constructor
    /// </summary>
    public tordeVoDriParser() : base()
    {
      this.FAsdParser = new wclDri.wclDriAsdParser();
    }

    /// <summary>
    /// Parses the DRI messages included in the information elements
    /// </summary>
    /// <param name="Bss">WiFi BSS</param>
    /// <param name="Messages">Parsed ASD messages from the information elements</param>
    /// <returns>Error code. If the method succeeds it returns WCL_E_SUCCESS</returns>
    public int ParseDriMessages(tordeVoBss Bss, List<wclDriMessage> Messages)
    {
      return this.ParseDriMessages(Bss.IeRaw, Messages);
    }

    /// <summary>
    /// Parses the ASD messages included in the information elements
    /// </summary>
    /// <param name="Raw">BSS information elements raw data</param>
    /// <param name="Messages">ASD messages included in the information elements</param>
    /// <returns>Error code. If the method succeeds it returns is WCL_E_SUCCESS</returns>
    public int ParseDriMessages(byte[] Raw, List<wclDriMessage> Messages)
    {
      // A null list is rejected before any parsing; the list is otherwise cleared, so earlier
      // contents never survive a call.
      if (Messages == null)
        return wclErrors.WCL_E_INVALIDARG;

      Messages.Clear();

      tordeVoInformationElement[] ies;
      int dRes = this.ExtractDriElements(Raw, out ies);

      if ((dRes == 0) && (ies != null) && (ies.Length != 0))
        foreach (tordeVoInformationElement dIe in ies)
          if ((dIe.Data != null) && (dIe.Data.Length > 4))
          {
            // Skip OUI and IE Id to parse the ASD protocol
            var dData = new byte[dIe.Data.Length - 4];
            // The copy starts at index 4, after the three OUI bytes and the type byte; a six-byte
            // element yields a two-byte payload.
            Array.Copy(dIe.Data, 4, dData, 0, dIe.Data.Length - 4);

            // Only the ASD OUI has a decoder here, so DRI elements from the other makers are
            // recognised but add no messages.
            if (this.GetOui(dIe) == tordeVoDriParser.RID_OUI_ASD)
              this.FAsdParser.Parse(dData, Messages);
          }

      return dRes;
    }
  }
}
