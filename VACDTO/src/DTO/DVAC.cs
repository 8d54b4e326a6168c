using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// One VAC sheet. On the wire it is the VAC service's VacBatch, which carries the antibiotic
    /// blocks in one list (JckjywList) beside the rows, each matched to its row by VACDate = InDate.
    /// </summary>
    [DataContract(Name = "VacBatch", Namespace = "http://schemas.datacontract.org/2004/07/VACServiceInterface.DTO")]
    public class DVAC
    {
        [DataMember(Name = "Header")]
        public DVACJcZb VACJcZb { get; set; }

        [DataMember(Name = "JcmxList")]
        public List<DVACJCMX> VACJcMxList { get; set; }

        [DataMember(Name = "JckjywList")]
        private List<DVACKjyw> JckjywList { get; set; }

        /// <summary>
        /// The constructor does not run when WCF deserializes this type, so received members can
        /// still be null.
        /// </summary>
        public DVAC()
        {
            VACJcZb = new DVACJcZb();
            VACJcMxList = new List<DVACJCMX>();
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            JckjywList = new List<DVACKjyw>();
            if (VACJcMxList != null)
                VACJcMxList.ForEach(n => { if (n.VACKjyw != null) JckjywList.Add(n.VACKjyw); });
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (JckjywList == null || VACJcMxList == null)
                return;
            JckjywList.ForEach(k =>
            {
                DVACJCMX row = VACJcMxList.Find(n => n.VACKjyw == null && k.VACKjywZb != null && n.InDate == k.VACKjywZb.VACDate);
                if (row != null)
                    row.VACKjyw = k;
            });
        }
    }
}
