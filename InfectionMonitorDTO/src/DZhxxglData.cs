/*
 * Holds one hospital's identifying text fields and a system name, with an integer ID, all
 * serialized by data contract. Unset strings arrive null and an unset ID arrives as 0.
 */
using System.Runtime.Serialization;

namespace InfectionMonitorDTO {
    [DataContract]
    public class DZhxxglData {
        [DataMember]
        public int ID {
            get;
            set;
        }

        [DataMember]
        public string SystemName {
            get;
            set;
        }

        [DataMember]
        public string HospitalCode {
            get;
            set;
        }

        [DataMember]
        public string HospitalName {
            get;
            set;
        }

        [DataMember]
        public string HospitalAddress {
            get;
            set;
        }

        [DataMember]
        public string HospitalRegion {
            get;
            set;
        }
    }
}
