using System.Runtime.Serialization;

namespace DataTransfer.Surgery
{
    /// <summary>
    /// Adds no members. It shares the base shape but has a distinct contract name; the items in
    /// KeyDrugs use this type.
    /// </summary>
    [DataContract]
    public class KeyDrugDetail : DetailItemBase
    {
    }
}
