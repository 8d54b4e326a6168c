/*
 * Holds one record with a date, code, item name, thirteen InUse flags (Q4 to Q1, Vac, H1 to H8)
 * and a derived IsNew flag. Every InUse setter stores its flag, raises a change notification, and
 * calls SetIsNew, which recomputes IsNew from the flags. Each assignment to IsNew in turn calls
 * the VACKjywEvent callback, so toggling any flag reaches that callback. The VACDate setter calls
 * VACDateEvent when the new date is not null. CopyFrom copies every data member through the
 * setters, so it runs the same chain.
 */
using System;
using System.Runtime.Serialization;
using DraraTec;
namespace VACServiceInterfaceDTO
{
    [DataContract]
    public class VacKjywRecord : NotifyPropertyChangedBase
    {
        private int iD;
        private string hospitalID;
        private Nullable<DateTime> vACDate;
        private string code;
        private string kjywName;
        /// <summary>
        /// isNew is normally derived by SetIsNew, but the public IsNew setter and deserialization
        /// can also write it directly. A directly set value lasts only until the next InUse flag is
        /// assigned.
        /// </summary>
        private bool isNew;
        private bool q4IsSy;
        private bool q3IsSy;
        private bool q2IsSy;
        private bool q1IsSy;
        private bool vACIsSy;
        private bool h1IsSy;
        private bool h2IsSy;
        private bool h3IsSy;
        private bool h4IsSy;
        private bool h5IsSy;
        private bool h6IsSy;
        private bool h7IsSy;
        private bool h8IsSy;

        public VacKjywRecord()
        {

        }

        /// <summary>
        /// IsNew is copied before the InUse flags, and each flag assignment then recomputes it. The
        /// final IsNew therefore follows the copied flags, not model.IsNew. For example, a model
        /// with IsNew true and Q4InUse true yields IsNew false here. VACKjywEvent runs fourteen
        /// times during the copy: once for IsNew and once per flag. This instance keeps its own
        /// callbacks.
        /// </summary>
        public void CopyFrom(VacKjywRecord model)
        {
            this.ID = model.ID;
            this.HospitalID = model.HospitalID;
            this.VACDate = model.VACDate;
            this.Code = model.Code;
            this.ItemName = model.ItemName;
            this.IsNew = model.IsNew;
            this.Q4InUse = model.Q4InUse;
            this.Q3InUse = model.Q3InUse;
            this.Q2InUse = model.Q2InUse;
            this.Q1InUse = model.Q1InUse;
            this.VacInUse = model.VacInUse;
            this.H1InUse = model.H1InUse;
            this.H2InUse = model.H2InUse;
            this.H3InUse = model.H3InUse;
            this.H4InUse = model.H4InUse;
            this.H5InUse = model.H5InUse;
            this.H6InUse = model.H6InUse;
            this.H7InUse = model.H7InUse;
            this.H8InUse = model.H8InUse;
            this.ZbCode = model.ZbCode;
            this.MDSTATE = model.MDSTATE;
        }
        [DataMember]
        public int ID
        {
            get { return iD; }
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
        /// <summary>
        /// VACDateEvent is a replaceable delegate property, not an event, and is not serialized. It
        /// is called after the change notification, and only when the new date has a value.
        /// </summary>
        public delegate void VACDateDelegate(DateTime vacdate);
        public VACDateDelegate VACDateEvent { get; set; }
        [DataMember]
        public Nullable<DateTime> VACDate
        {
            get { return vACDate; }
            set
            {
                vACDate = value;
                OnPropertyChanged("VACDate");
                if (VACDateEvent != null && vACDate.HasValue) VACDateEvent(vACDate.Value);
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
        [DataMember]
        public string ItemName
        {
            get { return kjywName; }
            set
            {
                kjywName = value;
                OnPropertyChanged("ItemName");
            }
        }
        /// <summary>
        /// VACKjywEvent is called on every IsNew assignment, even when the value does not change.
        /// Since all thirteen InUse setters call SetIsNew, setting any flag reaches this callback
        /// once.
        /// </summary>
        public delegate void VACKjywDelegate();
        public VACKjywDelegate VACKjywEvent { get; set; }
        [DataMember]
        public bool IsNew
        {
            get { return isNew; }
            set
            {
                isNew = value;
                OnPropertyChanged("IsNew");
                if (VACKjywEvent != null)
                {
                    VACKjywEvent();
                }
            }
        }
        [DataMember]
        public bool Q4InUse
        {
            get { return q4IsSy; }
            set
            {
                q4IsSy = value;
                OnPropertyChanged("Q4InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool Q3InUse
        {
            get { return q3IsSy; }
            set
            {
                q3IsSy = value;
                OnPropertyChanged("Q3InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool Q2InUse
        {
            get { return q2IsSy; }
            set
            {
                q2IsSy = value;
                OnPropertyChanged("Q2InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool Q1InUse
        {
            get { return q1IsSy; }
            set
            {
                q1IsSy = value;
                OnPropertyChanged("Q1InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool VacInUse
        {
            get { return vACIsSy; }
            set
            {
                vACIsSy = value;
                OnPropertyChanged("VacInUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H1InUse
        {
            get { return h1IsSy; }
            set
            {
                h1IsSy = value;
                OnPropertyChanged("H1InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H2InUse
        {
            get { return h2IsSy; }
            set
            {
                h2IsSy = value;
                OnPropertyChanged("H2InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H3InUse
        {
            get { return h3IsSy; }
            set
            {
                h3IsSy = value;
                OnPropertyChanged("H3InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H4InUse
        {
            get { return h4IsSy; }
            set
            {
                h4IsSy = value;
                OnPropertyChanged("H4InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H5InUse
        {
            get { return h5IsSy; }
            set
            {
                h5IsSy = value;
                OnPropertyChanged("H5InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H6InUse
        {
            get { return h6IsSy; }
            set
            {
                h6IsSy = value;
                OnPropertyChanged("H6InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H7InUse
        {
            get { return h7IsSy; }
            set
            {
                h7IsSy = value;
                OnPropertyChanged("H7InUse");
                SetIsNew();
            }
        }
        [DataMember]
        public bool H8InUse
        {
            get { return h8IsSy; }
            set
            {
                h8IsSy = value;
                OnPropertyChanged("H8InUse");
                SetIsNew();
            }
        }
        /// <summary>
        /// ZbCode is an auto-property. Unlike the other members, setting it raises no change
        /// notification and triggers no recalculation.
        /// </summary>
        [DataMember]
        public string ZbCode { get; set; }
        /// <summary>
        /// 设置新生成
        /// </summary>
        public void SetIsNew()
        {
            // IsNew is true only when Q4 and Q3 are both off and at least one of Q2, Q1, Vac, H1
            // or H2 is on. For example, H1 on with Q4 and Q3 off gives true, and adding Q3 on
            // gives false. With every flag off the result is false. H3 through H8 call this method
            // but never change its result.
            if (!WelvaraConvert.CBool(q4IsSy) && !WelvaraConvert.CBool(q3IsSy)
                && (WelvaraConvert.CBool(q2IsSy) || WelvaraConvert.CBool(q1IsSy) || WelvaraConvert.CBool(vACIsSy) || WelvaraConvert.CBool(h1IsSy) || WelvaraConvert.CBool(h2IsSy)))
            {
                IsNew = true;
            }
            else IsNew = false;
        }
    }
}
