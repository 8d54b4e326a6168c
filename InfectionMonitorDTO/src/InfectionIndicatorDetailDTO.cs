using System;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DSsxzbMx", Namespace = "http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class InfectionIndicatorDetailDTO : SysPub.NotifyPropertyChangedBase
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DngJcksField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HxjJcksField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IlqkGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IlqkYfkjywLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReadOnlyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IsSbnField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcBmLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcDcLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcFcLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcFyLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcJhptqLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNjLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNtBmLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNtDcLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNtFyLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNtTlLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNwgFcLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcNwgScLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcScLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JcTlLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LbGrblsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NjGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NjGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtBmGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtBmGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtDcGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtDcGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtFyGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtFyGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtTlGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NtTlGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NwFcGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NwFcGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NwScGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NwScGrrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QdsdGrhzLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QdsdGrhzrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QdsdJcsjField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QdsdZyHzrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SdcSjSwscsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqDczYswscsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqIlqkHzLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqZyhzKjywrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqZyhzZsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqhzXgndgZtsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqzygzHxjZtsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqzyhzDngZtsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XdgJcksField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XfsDngGrLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XfsGrZlcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XfsGrZrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XfsJcsjField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YearField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YyCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ZyhzKjywBbSjsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ZyhzSyKjywrsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ZyhzVapLcsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ZyxgdgGrLcsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DngJcks
        {
            get
            {
                return this.DngJcksField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DngJcksField, value) != true))
                {
                    this.DngJcksField = value;
                    this.OnPropertyChanged("DngJcks");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HxjJcks
        {
            get
            {
                return this.HxjJcksField;
            }
            set
            {
                if ((object.ReferenceEquals(this.HxjJcksField, value) != true))
                {
                    this.HxjJcksField = value;
                    this.OnPropertyChanged("HxjJcks");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                if ((this.IDField.Equals(value) != true))
                {
                    this.IDField = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IlqkGrLcs
        {
            get
            {
                return this.IlqkGrLcsField;
            }
            set
            {
                if ((this.IlqkGrLcsField.Equals(value) != true))
                {
                    this.IlqkGrLcsField = value;
                    this.OnPropertyChanged("IlqkGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IlqkYfkjywLcs
        {
            get
            {
                return this.IlqkYfkjywLcsField;
            }
            set
            {
                if ((this.IlqkYfkjywLcsField.Equals(value) != true))
                {
                    this.IlqkYfkjywLcsField = value;
                    this.OnPropertyChanged("IlqkYfkjywLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadOnly
        {
            get
            {
                return this.IsReadOnlyField;
            }
            set
            {
                if ((this.IsReadOnlyField.Equals(value) != true))
                {
                    this.IsReadOnlyField = value;
                    this.OnPropertyChanged("IsReadOnly");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IsSbn
        {
            get
            {
                return this.IsSbnField;
            }
            set
            {
                if ((this.IsSbnField.Equals(value) != true))
                {
                    this.IsSbnField = value;
                    this.OnPropertyChanged("IsSbn");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcBmLcs
        {
            get
            {
                return this.JcBmLcsField;
            }
            set
            {
                if ((this.JcBmLcsField.Equals(value) != true))
                {
                    this.JcBmLcsField = value;
                    this.OnPropertyChanged("JcBmLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcDcLcs
        {
            get
            {
                return this.JcDcLcsField;
            }
            set
            {
                if ((this.JcDcLcsField.Equals(value) != true))
                {
                    this.JcDcLcsField = value;
                    this.OnPropertyChanged("JcDcLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcFcLcs
        {
            get
            {
                return this.JcFcLcsField;
            }
            set
            {
                if ((this.JcFcLcsField.Equals(value) != true))
                {
                    this.JcFcLcsField = value;
                    this.OnPropertyChanged("JcFcLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcFyLcs
        {
            get
            {
                return this.JcFyLcsField;
            }
            set
            {
                if ((this.JcFyLcsField.Equals(value) != true))
                {
                    this.JcFyLcsField = value;
                    this.OnPropertyChanged("JcFyLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcJhptqLcs
        {
            get
            {
                return this.JcJhptqLcsField;
            }
            set
            {
                if ((this.JcJhptqLcsField.Equals(value) != true))
                {
                    this.JcJhptqLcsField = value;
                    this.OnPropertyChanged("JcJhptqLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNjLcs
        {
            get
            {
                return this.JcNjLcsField;
            }
            set
            {
                if ((this.JcNjLcsField.Equals(value) != true))
                {
                    this.JcNjLcsField = value;
                    this.OnPropertyChanged("JcNjLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNtBmLcs
        {
            get
            {
                return this.JcNtBmLcsField;
            }
            set
            {
                if ((this.JcNtBmLcsField.Equals(value) != true))
                {
                    this.JcNtBmLcsField = value;
                    this.OnPropertyChanged("JcNtBmLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNtDcLcs
        {
            get
            {
                return this.JcNtDcLcsField;
            }
            set
            {
                if ((this.JcNtDcLcsField.Equals(value) != true))
                {
                    this.JcNtDcLcsField = value;
                    this.OnPropertyChanged("JcNtDcLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNtFyLcs
        {
            get
            {
                return this.JcNtFyLcsField;
            }
            set
            {
                if ((this.JcNtFyLcsField.Equals(value) != true))
                {
                    this.JcNtFyLcsField = value;
                    this.OnPropertyChanged("JcNtFyLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNtTlLcs
        {
            get
            {
                return this.JcNtTlLcsField;
            }
            set
            {
                if ((this.JcNtTlLcsField.Equals(value) != true))
                {
                    this.JcNtTlLcsField = value;
                    this.OnPropertyChanged("JcNtTlLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNwgFcLcs
        {
            get
            {
                return this.JcNwgFcLcsField;
            }
            set
            {
                if ((this.JcNwgFcLcsField.Equals(value) != true))
                {
                    this.JcNwgFcLcsField = value;
                    this.OnPropertyChanged("JcNwgFcLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcNwgScLcs
        {
            get
            {
                return this.JcNwgScLcsField;
            }
            set
            {
                if ((this.JcNwgScLcsField.Equals(value) != true))
                {
                    this.JcNwgScLcsField = value;
                    this.OnPropertyChanged("JcNwgScLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcScLcs
        {
            get
            {
                return this.JcScLcsField;
            }
            set
            {
                if ((this.JcScLcsField.Equals(value) != true))
                {
                    this.JcScLcsField = value;
                    this.OnPropertyChanged("JcScLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JcTlLcs
        {
            get
            {
                return this.JcTlLcsField;
            }
            set
            {
                if ((this.JcTlLcsField.Equals(value) != true))
                {
                    this.JcTlLcsField = value;
                    this.OnPropertyChanged("JcTlLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LbGrbls
        {
            get
            {
                return this.LbGrblsField;
            }
            set
            {
                if ((this.LbGrblsField.Equals(value) != true))
                {
                    this.LbGrblsField = value;
                    this.OnPropertyChanged("LbGrbls");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NjGrLcs
        {
            get
            {
                return this.NjGrLcsField;
            }
            set
            {
                if ((this.NjGrLcsField.Equals(value) != true))
                {
                    this.NjGrLcsField = value;
                    this.OnPropertyChanged("NjGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NjGrrs
        {
            get
            {
                return this.NjGrrsField;
            }
            set
            {
                if ((this.NjGrrsField.Equals(value) != true))
                {
                    this.NjGrrsField = value;
                    this.OnPropertyChanged("NjGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtBmGrLcs
        {
            get
            {
                return this.NtBmGrLcsField;
            }
            set
            {
                if ((this.NtBmGrLcsField.Equals(value) != true))
                {
                    this.NtBmGrLcsField = value;
                    this.OnPropertyChanged("NtBmGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtBmGrrs
        {
            get
            {
                return this.NtBmGrrsField;
            }
            set
            {
                if ((this.NtBmGrrsField.Equals(value) != true))
                {
                    this.NtBmGrrsField = value;
                    this.OnPropertyChanged("NtBmGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtDcGrLcs
        {
            get
            {
                return this.NtDcGrLcsField;
            }
            set
            {
                if ((this.NtDcGrLcsField.Equals(value) != true))
                {
                    this.NtDcGrLcsField = value;
                    this.OnPropertyChanged("NtDcGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtDcGrrs
        {
            get
            {
                return this.NtDcGrrsField;
            }
            set
            {
                if ((this.NtDcGrrsField.Equals(value) != true))
                {
                    this.NtDcGrrsField = value;
                    this.OnPropertyChanged("NtDcGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtFyGrLcs
        {
            get
            {
                return this.NtFyGrLcsField;
            }
            set
            {
                if ((this.NtFyGrLcsField.Equals(value) != true))
                {
                    this.NtFyGrLcsField = value;
                    this.OnPropertyChanged("NtFyGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtFyGrrs
        {
            get
            {
                return this.NtFyGrrsField;
            }
            set
            {
                if ((this.NtFyGrrsField.Equals(value) != true))
                {
                    this.NtFyGrrsField = value;
                    this.OnPropertyChanged("NtFyGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtTlGrLcs
        {
            get
            {
                return this.NtTlGrLcsField;
            }
            set
            {
                if ((this.NtTlGrLcsField.Equals(value) != true))
                {
                    this.NtTlGrLcsField = value;
                    this.OnPropertyChanged("NtTlGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NtTlGrrs
        {
            get
            {
                return this.NtTlGrrsField;
            }
            set
            {
                if ((this.NtTlGrrsField.Equals(value) != true))
                {
                    this.NtTlGrrsField = value;
                    this.OnPropertyChanged("NtTlGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NwFcGrLcs
        {
            get
            {
                return this.NwFcGrLcsField;
            }
            set
            {
                if ((this.NwFcGrLcsField.Equals(value) != true))
                {
                    this.NwFcGrLcsField = value;
                    this.OnPropertyChanged("NwFcGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NwFcGrrs
        {
            get
            {
                return this.NwFcGrrsField;
            }
            set
            {
                if ((this.NwFcGrrsField.Equals(value) != true))
                {
                    this.NwFcGrrsField = value;
                    this.OnPropertyChanged("NwFcGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NwScGrLcs
        {
            get
            {
                return this.NwScGrLcsField;
            }
            set
            {
                if ((this.NwScGrLcsField.Equals(value) != true))
                {
                    this.NwScGrLcsField = value;
                    this.OnPropertyChanged("NwScGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NwScGrrs
        {
            get
            {
                return this.NwScGrrsField;
            }
            set
            {
                if ((this.NwScGrrsField.Equals(value) != true))
                {
                    this.NwScGrrsField = value;
                    this.OnPropertyChanged("NwScGrrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> QdsdGrhzLcs
        {
            get
            {
                return this.QdsdGrhzLcsField;
            }
            set
            {
                if ((this.QdsdGrhzLcsField.Equals(value) != true))
                {
                    this.QdsdGrhzLcsField = value;
                    this.OnPropertyChanged("QdsdGrhzLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> QdsdGrhzrs
        {
            get
            {
                return this.QdsdGrhzrsField;
            }
            set
            {
                if ((this.QdsdGrhzrsField.Equals(value) != true))
                {
                    this.QdsdGrhzrsField = value;
                    this.OnPropertyChanged("QdsdGrhzrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QdsdJcsj
        {
            get
            {
                return this.QdsdJcsjField;
            }
            set
            {
                if ((object.ReferenceEquals(this.QdsdJcsjField, value) != true))
                {
                    this.QdsdJcsjField = value;
                    this.OnPropertyChanged("QdsdJcsj");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> QdsdZyHzrs
        {
            get
            {
                return this.QdsdZyHzrsField;
            }
            set
            {
                if ((this.QdsdZyHzrsField.Equals(value) != true))
                {
                    this.QdsdZyHzrsField = value;
                    this.OnPropertyChanged("QdsdZyHzrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SdcSjSwscs
        {
            get
            {
                return this.SdcSjSwscsField;
            }
            set
            {
                if ((this.SdcSjSwscsField.Equals(value) != true))
                {
                    this.SdcSjSwscsField = value;
                    this.OnPropertyChanged("SdcSjSwscs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqDczYswscs
        {
            get
            {
                return this.TqDczYswscsField;
            }
            set
            {
                if ((this.TqDczYswscsField.Equals(value) != true))
                {
                    this.TqDczYswscsField = value;
                    this.OnPropertyChanged("TqDczYswscs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqIlqkHzLcs
        {
            get
            {
                return this.TqIlqkHzLcsField;
            }
            set
            {
                if ((this.TqIlqkHzLcsField.Equals(value) != true))
                {
                    this.TqIlqkHzLcsField = value;
                    this.OnPropertyChanged("TqIlqkHzLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqZyhzKjywrs
        {
            get
            {
                return this.TqZyhzKjywrsField;
            }
            set
            {
                if ((this.TqZyhzKjywrsField.Equals(value) != true))
                {
                    this.TqZyhzKjywrsField = value;
                    this.OnPropertyChanged("TqZyhzKjywrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqZyhzZs
        {
            get
            {
                return this.TqZyhzZsField;
            }
            set
            {
                if ((this.TqZyhzZsField.Equals(value) != true))
                {
                    this.TqZyhzZsField = value;
                    this.OnPropertyChanged("TqZyhzZs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqhzXgndgZts
        {
            get
            {
                return this.TqhzXgndgZtsField;
            }
            set
            {
                if ((this.TqhzXgndgZtsField.Equals(value) != true))
                {
                    this.TqhzXgndgZtsField = value;
                    this.OnPropertyChanged("TqhzXgndgZts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqzygzHxjZts
        {
            get
            {
                return this.TqzygzHxjZtsField;
            }
            set
            {
                if ((this.TqzygzHxjZtsField.Equals(value) != true))
                {
                    this.TqzygzHxjZtsField = value;
                    this.OnPropertyChanged("TqzygzHxjZts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqzyhzDngZts
        {
            get
            {
                return this.TqzyhzDngZtsField;
            }
            set
            {
                if ((this.TqzyhzDngZtsField.Equals(value) != true))
                {
                    this.TqzyhzDngZtsField = value;
                    this.OnPropertyChanged("TqzyhzDngZts");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XdgJcks
        {
            get
            {
                return this.XdgJcksField;
            }
            set
            {
                if ((object.ReferenceEquals(this.XdgJcksField, value) != true))
                {
                    this.XdgJcksField = value;
                    this.OnPropertyChanged("XdgJcks");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XfsDngGrLcs
        {
            get
            {
                return this.XfsDngGrLcsField;
            }
            set
            {
                if ((this.XfsDngGrLcsField.Equals(value) != true))
                {
                    this.XfsDngGrLcsField = value;
                    this.OnPropertyChanged("XfsDngGrLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XfsGrZlcs
        {
            get
            {
                return this.XfsGrZlcsField;
            }
            set
            {
                if ((this.XfsGrZlcsField.Equals(value) != true))
                {
                    this.XfsGrZlcsField = value;
                    this.OnPropertyChanged("XfsGrZlcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XfsGrZrs
        {
            get
            {
                return this.XfsGrZrsField;
            }
            set
            {
                if ((this.XfsGrZrsField.Equals(value) != true))
                {
                    this.XfsGrZrsField = value;
                    this.OnPropertyChanged("XfsGrZrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XfsJcsj
        {
            get
            {
                return this.XfsJcsjField;
            }
            set
            {
                if ((object.ReferenceEquals(this.XfsJcsjField, value) != true))
                {
                    this.XfsJcsjField = value;
                    this.OnPropertyChanged("XfsJcsj");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Year
        {
            get
            {
                return this.YearField;
            }
            set
            {
                if ((this.YearField.Equals(value) != true))
                {
                    this.YearField = value;
                    this.OnPropertyChanged("Year");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YyCode
        {
            get
            {
                return this.YyCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.YyCodeField, value) != true))
                {
                    this.YyCodeField = value;
                    this.OnPropertyChanged("YyCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ZyhzKjywBbSjs
        {
            get
            {
                return this.ZyhzKjywBbSjsField;
            }
            set
            {
                if ((this.ZyhzKjywBbSjsField.Equals(value) != true))
                {
                    this.ZyhzKjywBbSjsField = value;
                    this.OnPropertyChanged("ZyhzKjywBbSjs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ZyhzSyKjywrs
        {
            get
            {
                return this.ZyhzSyKjywrsField;
            }
            set
            {
                if ((this.ZyhzSyKjywrsField.Equals(value) != true))
                {
                    this.ZyhzSyKjywrsField = value;
                    this.OnPropertyChanged("ZyhzSyKjywrs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ZyhzVapLcs
        {
            get
            {
                return this.ZyhzVapLcsField;
            }
            set
            {
                if ((this.ZyhzVapLcsField.Equals(value) != true))
                {
                    this.ZyhzVapLcsField = value;
                    this.OnPropertyChanged("ZyhzVapLcs");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ZyxgdgGrLcs
        {
            get
            {
                return this.ZyxgdgGrLcsField;
            }
            set
            {
                if ((this.ZyxgdgGrLcsField.Equals(value) != true))
                {
                    this.ZyxgdgGrLcsField = value;
                    this.OnPropertyChanged("ZyxgdgGrLcs");
                }
            }
        }
    }

}
