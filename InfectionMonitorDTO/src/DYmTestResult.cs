using System;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DYmTestResult", Namespace = "http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    public class DYmTestResult : SysPub.NotifyPropertyChangedBase
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BblxField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BblxQtField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JymField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string JymYyxField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NYField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestNOField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TestResultField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string XjNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bblx
        {
            get
            {
                return this.BblxField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BblxField, value) != true))
                {
                    this.BblxField = value;
                    this.OnPropertyChanged("Bblx");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BblxQt
        {
            get
            {
                return this.BblxQtField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BblxQtField, value) != true))
                {
                    this.BblxQtField = value;
                    this.OnPropertyChanged("BblxQt");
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
        public string Jym
        {
            get
            {
                return this.JymField;
            }
            set
            {
                if ((object.ReferenceEquals(this.JymField, value) != true))
                {
                    this.JymField = value;
                    this.OnPropertyChanged("Jym");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string JymYyx
        {
            get
            {
                return this.JymYyxField;
            }
            set
            {
                if ((object.ReferenceEquals(this.JymYyxField, value) != true))
                {
                    this.JymYyxField = value;
                    this.OnPropertyChanged("JymYyx");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NY
        {
            get
            {
                return this.NYField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NYField, value) != true))
                {
                    this.NYField = value;
                    this.OnPropertyChanged("NY");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestNO
        {
            get
            {
                return this.TestNOField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TestNOField, value) != true))
                {
                    this.TestNOField = value;
                    this.OnPropertyChanged("TestNO");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TestResult
        {
            get
            {
                return this.TestResultField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TestResultField, value) != true))
                {
                    this.TestResultField = value;
                    this.OnPropertyChanged("TestResult");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XjName
        {
            get
            {
                return this.XjNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.XjNameField, value) != true))
                {
                    this.XjNameField = value;
                    this.OnPropertyChanged("XjName");
                }
            }
        }
    }

}
