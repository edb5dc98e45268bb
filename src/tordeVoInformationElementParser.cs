using System;
using wclCommon;

namespace tordeVo
{
  /// <summary>
  /// WiFi information elements parser. Parses information elements data to a list of information elements.
  /// </summary>
  public class tordeVoInformationElementParser
  {
    /// <summary>
    /// Grows the array by one per call; a null array becomes a one-element array, so callers may
    /// start from null.
    /// </summary>
    protected void AddElement(tordeVoInformationElement Element, ref tordeVoInformationElement[] Elements)
    {
      int idx = 0;
      if (Elements == null)
        Elements = new tordeVoInformationElement[1];
      else
      {
        idx = Elements.Length;
        // Resizing copies the whole array each time, so adding n elements costs quadratic copying;
        // acceptable for the short element lists found in one BSS.
        Array.Resize<tordeVoInformationElement>(ref Elements, idx + 1);
      }

      Elements[idx] = Element;
    }

    /// <summary>
    /// Class constructor.
    /// </summary>
    public tordeVoInformationElementParser() : base()
    {    
    }

    /// <summary>
    /// Extracts information elements from a bss
    /// </summary>
    /// <param name="Bss">WiFi bss.</param>
    /// <param name="Elements">List of extracted information elements.</param>
    /// <returns>Error code. If the method succeeds it is set to WCL_E_SUCCESS.</returns>
    public int ExtractInformationElements(tordeVoBss Bss, out tordeVoInformationElement[] Elements)
    {
      return this.ExtractInformationElements(Bss.IeRaw, out Elements);
    }

    /// <summary>
    /// Extracts information elements from a bss information elements raw data
    /// </summary>
    /// <param name="Raw">Bss information elements raw data.</param>
    /// <param name="Elements">List of extracted information elements.</param>
    /// <returns>Error code. If the method succeeds it is set to WCL_E_SUCCESS.</returns>
    public int ExtractInformationElements(byte[] Raw, out tordeVoInformationElement[] Elements)
    {
      Elements = null;
      if ((Raw != null) && (Raw.Length != 0))
      {
        int i = 0;
        while (i < Raw.Length)
        {
          // Stop at an element whose header or data does not fit in the buffer.
          if ((i + 1 >= Raw.Length) || (i + 2 + Raw[i + 1] > Raw.Length))
            break;

          int idx = 0;

          if (Elements == null)
            Elements = new tordeVoInformationElement[1];
          else
          {
            idx = Elements.Length;
            Array.Resize<tordeVoInformationElement>(ref Elements, idx + 1);
          }

          // Any byte is cast to the enum, so ids without a named member still pass through with
          // their numeric value.
          Elements[idx].Id = (tordeVoInformationElementId)Raw[i];

          ++i;
          // A zero length leaves Data null rather than an empty array; consumers must check for
          // null.
          if (Raw[i] == 0)
            Elements[idx].Data = null;
          else
          {
            Elements[idx].Data = new byte[Raw[i]];
            Array.Copy(Raw, i + 1, Elements[idx].Data, 0, Raw[i]);
          }
          // Advances past the length byte and the data, e.g. from the length at i=1 with length 3
          // to the next id at i=5.
          i = i + Raw[i] + 1;
        }
      }

      // Always reports success, even for null, empty or truncated input; an empty result shows as
      // a null Elements.
      return 0;
    }

    /// <summary>
    /// Extracts information elements from a bss which match specific id
    /// </summary>
    /// <param name="Id">Information element Id.</param>
    /// <param name="Bss">WiFi bss.</param>
    /// <param name="Elements">List of extracted information elements.</param>
    /// <returns>Error code. If the method succeeds it is set to WCL_E_SUCCESS.</returns>
    public int ExtractInformationElements(tordeVoInformationElementId Id, tordeVoBss Bss, out tordeVoInformationElement[] Elements)
    {
      return this.ExtractInformationElements(Id, Bss.IeRaw, out Elements);
    }

    /// <summary>
    /// Extracts information elements from a bss which match specific id
    /// </summary>
    /// <param name="Id">Information element Id.</param>
    /// <param name="Raw">Bss information elements raw data.</param>
    /// <param name="Elements">List of extracted information elements.</param>
    /// <returns>Error code. If the method succeeds it is set to WCL_E_SUCCESS.</returns>
    public int ExtractInformationElements(tordeVoInformationElementId Id, byte[] Raw, out tordeVoInformationElement[] Elements)
    {
      Elements = null;

      tordeVoInformationElement[] allIes;
      int dRes = this.ExtractInformationElements(Raw, out allIes);

      // Filtering keeps the original order of the elements, and several elements with the same id
      // are all returned.
      if ((dRes == (int)wclErrors.WCL_E_SUCCESS) && (allIes != null) && (allIes.Length != 0))
        foreach (tordeVoInformationElement dIe in allIes)
          if (dIe.Id == Id)
            this.AddElement(dIe, ref Elements);

      return dRes;
    }
  }
}
