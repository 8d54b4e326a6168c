/*
 * Holds one indicator record for data-contract serialization and for binding. Every property
 * setter stores the value and then raises a change notification under the public property name.
 * The ActualTime setter also calls the SjsjEvent callback when the new time is not null. CopyFrom
 * copies the identity and time fields from another record through these setters, so copying raises
 * the same notifications and callback. It does not copy the IsVap flag or the nine Flag/Value
 * pairs.
 */
using System;
using System.Runtime.Serialization;
using DraraTec;
namespace VACServiceInterfaceDTO
{
    /// <summary>
    /// Only members marked DataMember are serialized. Their contract names come from the property
    /// names, so renaming a public property changes what the other side reads, while the private
    /// backing fields can be renamed freely.
    /// </summary>
    [DataContract]
    public class VacIndicatorRecord : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Each public property below reads and writes one of these fields. hxjBH backs CaseNumber,
        /// sjsj backs ActualTime, and isVAP backs IsVap.
        /// </summary>
        private int iD;
        private string hospitalID;
        private string deptCode;
        private string deptName;
        private string cardNO;
        private string hxjBH;
        private string code;
        private Nullable<DateTime> sjsj;
        private Nullable<DateTime> createDate;
        private bool isVAP;
        private bool isYT;
        /// <summary>
        /// Each is/bytmc pair backs the Flag/Value pair with the same suffix. For example, isYT and
        /// bytmcT back TFlag and TValue, and isYQg and bytmcQg back QgFlag and QgValue.
        /// </summary>
        private string bytmcT;
        private bool isYQg;
        private string bytmcQg;
        private bool isYZqg;
        private string bytmcZqg;
        private bool isYFzz;
        private string bytmcFzz;
        private bool isYBhx;
        private string bytmcBhx;
        private bool isYXspy;
        private string bytmcXspy;
        private bool isYFzzblx;
        private string bytmcFzzblx;
        private bool isYJtj;
        private string bytmcJtj;
        private bool isYHxdfmw;
        private string bytmcHxdfmw;

        public VacIndicatorRecord()
        {

        }

        /// <summary>
        /// Copies through the setters rather than the fields, so this instance raises one change
        /// notification per copied property. It also calls its own SjsjEvent when model.ActualTime
        /// has a value. MDSTATE is inherited from NotifyPropertyChangedBase and is copied last. A
        /// null model fails on the first read. The target keeps its IsVap, its Flag/Value pairs and
        /// its SjsjEvent handler.
        /// </summary>
        public void CopyFrom(VacIndicatorRecord model)
        {
            this.ID = model.ID;
            this.HospitalID = model.HospitalID;
            this.DeptCode = model.DeptCode;
            this.DeptName = model.DeptName;
            this.CardNO = model.CardNO;
            this.CaseNumber = model.CaseNumber;
            this.Code = model.Code;
            this.ActualTime = model.ActualTime;
            this.CreateDate = model.CreateDate;
            this.MDSTATE = model.MDSTATE;
        }

        [DataMember]
        public int ID
        {
            get { return iD; }
            // No setter compares the old and new values, so assigning an unchanged value still
            // raises a change notification. Every property in this class follows this pattern.
            set
            {
                iD = value;
                OnPropertyChanged("ID");
            }
        }
        [DataMember]
        public string HospitalID
        {
            get { return hospitalID; }
            set
            {
                hospitalID = value;
                OnPropertyChanged("HospitalID");
            }
        }
        [DataMember]
        public string DeptCode
        {
            get { return deptCode; }
            set
            {
                deptCode = value;
                OnPropertyChanged("DeptCode");
            }
        }
        [DataMember]
        public string DeptName
        {
            get { return deptName; }
            set
            {
                deptName = value;
                OnPropertyChanged("DeptName");
            }
        }
        [DataMember]
        public string CardNO
        {
            get { return cardNO; }
            set
            {
                cardNO = value;
                OnPropertyChanged("CardNO");
            }
        }
        [DataMember]
        public string CaseNumber
        {
            get { return hxjBH; }
            set
            {
                hxjBH = value;
                OnPropertyChanged("CaseNumber");
            }
        }
        [DataMember]
        public string Code
        {
            get { return code; }
            set
            {
                code = value;
                OnPropertyChanged("Code");
            }
        }
        /// <summary>
        /// SjsjEvent is a plain delegate property, not an event. Assigning it replaces any earlier
        /// handler, and it is not a DataMember, so it is neither serialized nor copied by CopyFrom.
        /// </summary>
        public delegate void SjsjDelegate(DateTime vacdate);
        public SjsjDelegate SjsjEvent { get; set; }
        [DataMember]
        public Nullable<DateTime> ActualTime
        {
            get { return sjsj; }
            set
            {
                sjsj = value;
                OnPropertyChanged("ActualTime");
                // The callback runs only after the change notification has been raised, and it
                // receives the value just stored. Setting ActualTime to null raises the
                // notification but skips the callback, so a handler never sees a missing time.
                if (sjsj.HasValue && SjsjEvent != null) SjsjEvent(ActualTime.Value);
            }
        }
        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get { return createDate; }
            set
            {
                createDate = value;
                OnPropertyChanged("CreateDate");
            }
        }
        [DataMember]
        public bool IsVap
        {
            get { return isVAP; }
            set
            {
                isVAP = value;
                OnPropertyChanged("IsVap");
            }
        }
        /// <summary>
        /// No Flag setter touches its Value partner. For example, setting TFlag to false leaves
        /// TValue as it was, and the class enforces no rule between the two.
        /// </summary>
        [DataMember]
        public bool TFlag
        {
            get { return isYT; }
            set
            {
                isYT = value;
                OnPropertyChanged("TFlag");
            }
        }
        [DataMember]
        public string TValue
        {
            get { return bytmcT; }
            set
            {
                bytmcT = value;
                OnPropertyChanged("TValue");
            }
        }
        [DataMember]
        public bool QgFlag
        {
            get { return isYQg; }
            set
            {
                isYQg = value;
                OnPropertyChanged("QgFlag");
            }
        }
        [DataMember]
        public string QgValue
        {
            get { return bytmcQg; }
            set
            {
                bytmcQg = value;
                OnPropertyChanged("QgValue");
            }
        }
        [DataMember]
        public bool ZqgFlag
        {
            get { return isYZqg; }
            set
            {
                isYZqg = value;
                OnPropertyChanged("ZqgFlag");
            }
        }
        [DataMember]
        public string ZqgValue
        {
            get { return bytmcZqg; }
            set
            {
                bytmcZqg = value;
                OnPropertyChanged("ZqgValue");
            }
        }
        [DataMember]
        public bool FzzFlag
        {
            get { return isYFzz; }
            set
            {
                isYFzz = value;
                OnPropertyChanged("FzzFlag");
            }
        }
        [DataMember]
        public string FzzValue
        {
            get { return bytmcFzz; }
            set
            {
                bytmcFzz = value;
                OnPropertyChanged("FzzValue");
            }
        }
        [DataMember]
        public bool BhxFlag
        {
            get { return isYBhx; }
            set
            {
                isYBhx = value;
                OnPropertyChanged("BhxFlag");
            }
        }
        [DataMember]
        public string BhxValue
        {
            get { return bytmcBhx; }
            set
            {
                bytmcBhx = value;
                OnPropertyChanged("BhxValue");
            }
        }
        [DataMember]
        public bool XspyFlag
        {
            get { return isYXspy; }
            set
            {
                isYXspy = value;
                OnPropertyChanged("XspyFlag");
            }
        }
        [DataMember]
        public string XspyValue
        {
            get { return bytmcXspy; }
            set
            {
                bytmcXspy = value;
                OnPropertyChanged("XspyValue");
            }
        }
        [DataMember]
        public bool FzzblxFlag
        {
            get { return isYFzzblx; }
            set
            {
                isYFzzblx = value;
                OnPropertyChanged("FzzblxFlag");
            }
        }
        [DataMember]
        public string FzzblxValue
        {
            get { return bytmcFzzblx; }
            set
            {
                bytmcFzzblx = value;
                OnPropertyChanged("FzzblxValue");
            }
        }
        [DataMember]
        public bool JtjFlag
        {
            get { return isYJtj; }
            set
            {
                isYJtj = value;
                OnPropertyChanged("JtjFlag");
            }
        }
        [DataMember]
        public string JtjValue
        {
            get { return bytmcJtj; }
            set
            {
                bytmcJtj = value;
                OnPropertyChanged("JtjValue");
            }
        }
        [DataMember]
        public bool HxdfmwFlag
        {
            get { return isYHxdfmw; }
            set
            {
                isYHxdfmw = value;
                OnPropertyChanged("HxdfmwFlag");
            }
        }
        [DataMember]
        public string HxdfmwValue
        {
            get { return bytmcHxdfmw; }
            set
            {
                bytmcHxdfmw = value;
                OnPropertyChanged("HxdfmwValue");
            }
        }
    }
}
