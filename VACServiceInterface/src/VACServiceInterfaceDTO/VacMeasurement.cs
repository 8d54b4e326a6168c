/*
 * Holds one measurement record for data-contract serialization and binding, with notifying
 * setters. Six setters (InDate, MinPeep, MinFio2, MinTw, MaxTw and MaxBxbValue) also pass the
 * whole record to the VACEvent callback after notifying. This lets a handler re-evaluate using
 * every current value. CopyFrom copies all data members through the setters. The two Show flags
 * are per-instance display state outside the data contract.
 */
using System;
using System.Runtime.Serialization;
using DraraTec;
namespace VACServiceInterfaceDTO
{
    [DataContract]
    public class VacMeasurement : NotifyPropertyChangedBase
    {
        private int iD;
        private string code;
        private Nullable<DateTime> inDate;
        private Nullable<int> sjts;
        private Nullable<int> minPeep;
        private Nullable<int> minFio2;
        private bool minTw;
        private bool maxTw;
        /// <summary>
        /// minBxb backs MinBxbValue, and vAELX backs VaeType. isKjywfhtj backs IsKjywReported, and
        /// sjts backs ActualDays.
        /// </summary>
        [DataMember]
        private bool minBxb;
        private bool maxBxb;
        private bool isKjywfhtj;
        private string vAELX;
        private string hospitalID;

        public VacMeasurement()
        {

        }

        /// <summary>
        /// Assignments run in field order, and each of the six watched setters calls VACEvent at
        /// that point. A handler therefore sees a partly copied record. For example, when InDate is
        /// assigned, MinPeep and every later value still hold this instance's old data. The copy
        /// calls VACEvent six times. It leaves VACEvent, ShowAddKjyw and ShowDeleteKjyw untouched.
        /// </summary>
        public void CopyFrom(VacMeasurement model)
        {
            this.ID =model.ID;
            this.Code = model.Code;
            this.InDate = model.InDate;
            this.ActualDays = model.ActualDays;
            this.MinPeep = model.MinPeep;
            this.MinFio2 = model.MinFio2;
            this.MinTw = model.MinTw;
            this.MaxTw = model.MaxTw;
            this.MinBxbValue = model.MinBxbValue;
            this.MaxBxbValue = model.MaxBxbValue;
            this.IsKjywReported = model.IsKjywReported;
            this.VaeType = model.VaeType;
            this.HospitalID = model.HospitalID;
            this.MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// VACEvent receives this record rather than a single value, so the handler reads whatever
        /// other values are current. It is a replaceable delegate property, not an event, and it is
        /// not serialized.
        /// </summary>
        public delegate void VACDelegate(VacMeasurement model);
        public VACDelegate VACEvent { get; set; }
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
        public Nullable<DateTime> InDate
        {
            get { return inDate; }
            set
            {
                inDate = value;
                OnPropertyChanged("InDate");
                if (VACEvent != null)
                {
                    VACEvent(this);
                }
            }
        }
        /// <summary>
        /// ActualDays, ID, Code, IsKjywReported, VaeType and HospitalID only raise a change
        /// notification. They never call VACEvent.
        /// </summary>
        [DataMember]
        public Nullable<int> ActualDays
        {
            get { return sjts; }
            set
            {
                sjts = value;
                OnPropertyChanged("ActualDays");
            }
        }
        [DataMember]
        public Nullable<int> MinPeep
        {
            get { return minPeep; }
            set
            {
                minPeep = value;
                OnPropertyChanged("MinPeep");
                if (VACEvent != null)
                {
                    VACEvent(this);
                }
            }
        }
        [DataMember]
        public Nullable<int> MinFio2
        {
            get { return minFio2; }
            set
            {
                minFio2 = value;
                OnPropertyChanged("MinFio2");
                if (VACEvent != null)
                {
                    VACEvent(this);
                }
            }
        }
        [DataMember]
        public bool MinTw
        {
            get { return minTw; }
            set
            {
                minTw = value;
                OnPropertyChanged("MinTw");
                if (VACEvent != null)
                {
                    VACEvent(this);
                }
            }
        }
        [DataMember]
        public bool MaxTw
        {
            get { return maxTw; }
            set
            {
                maxTw = value;
                OnPropertyChanged("MaxTw");
                if (VACEvent != null)
                {
                    VACEvent(this);
                }
            }
        }
        /// <summary>
        /// Unlike MaxBxbValue, this setter raises only the change notification and does not call
        /// VACEvent.
        /// </summary>
        [DataMember]
        public bool MinBxbValue
        {
            get { return minBxb; }
            set
            {
                minBxb = value;
                OnPropertyChanged("MinBxbValue");
            }
        }
        [DataMember]
        public bool MaxBxbValue
        {
            get { return maxBxb; }
            set
            {
                maxBxb = value;
                OnPropertyChanged("MaxBxbValue");
                if (VACEvent != null)
                {
                    VACEvent(this);
                }
            }
        }
        [DataMember]
        public bool IsKjywReported
        {
            get { return isKjywfhtj; }
            set
            {
                isKjywfhtj = value;
                OnPropertyChanged("IsKjywReported");
            }
        }
        [DataMember]
        public string VaeType
        {
            get { return vAELX; }
            set
            {
                vAELX = value;
                OnPropertyChanged("VaeType");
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
        /// The two Show flags carry no DataMember and are not copied by CopyFrom. Each record keeps
        /// its own value, which starts as false.
        /// </summary>
        private bool _IsADDKjywVisib;
        /// <summary>
        /// 是否显示添加可疑VAC数据项按钮
        /// </summary>
        public bool ShowAddKjyw
        {
            get { return _IsADDKjywVisib; }
            set
            {
                _IsADDKjywVisib = value;
                OnPropertyChanged("ShowAddKjyw");
            }
        }
        private bool _IsDELKjywVisib;
        /// <summary>
        /// 是否显示删除可疑VAC数据项按钮
        /// </summary>
        public bool ShowDeleteKjyw
        {
            get { return _IsDELKjywVisib; }
            set
            {
                _IsDELKjywVisib = value;
                OnPropertyChanged("ShowDeleteKjyw");
            }
        }
    }
}
