using System.Runtime.Serialization;
using SZXSBDTO;

namespace DataTransfer.Surgery
{
    /// <summary>
    /// Adds no members. It shares the base shape but has a distinct contract name; the items in
    /// KjywList use this type.
    /// </summary>
    [DataContract]
    public class KeyDrugDetail : DWkssjcMxBase
    {
    }
}
