/*
 * Item type of BytList; it adds nothing to the inherited RecordNumber, Code and Name.
 */
using System.Runtime.Serialization;
using SZXSBDTO;

namespace DataTransfer.Surgery
{
    [DataContract]
    public class ComplicationDetail : DWkssjcMxBase
    {
    }
}
