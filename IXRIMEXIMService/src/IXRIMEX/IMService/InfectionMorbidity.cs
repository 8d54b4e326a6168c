namespace IXRIMEX.IMService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionMorbidity", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class InfectionMorbidity : NotifyPropertyChangedBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate01Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount01Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate02Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DqxjICUbrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount03Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate03Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate04Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ICUrgrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount04Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount05Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate06Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate07Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate08Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount06Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount07Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount08Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqrzICUbrrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqrzICUbrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate09Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRate14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCount14Field;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Brryygrlcfbl")]
        public System.Nullable<decimal> InfectionRate01
        {
            get
            {
                return this.InfectionRate01Field;
            }
            set
            {
                if ((this.InfectionRate01Field.Equals(value) != true))
                {
                    this.InfectionRate01Field = value;
                    this.RaisePropertyChanged("InfectionRate01");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Djmcgbrzxygrrs")]
        public System.Nullable<int> InfectionCount01
        {
            get
            {
                return this.InfectionCount01Field;
            }
            set
            {
                if ((this.InfectionCount01Field.Equals(value) != true))
                {
                    this.InfectionCount01Field = value;
                    this.RaisePropertyChanged("InfectionCount01");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Djmcgyyl")]
        public System.Nullable<decimal> InfectionRate02
        {
            get
            {
                return this.InfectionRate02Field;
            }
            set
            {
                if ((this.InfectionRate02Field.Equals(value) != true))
                {
                    this.InfectionRate02Field = value;
                    this.RaisePropertyChanged("InfectionRate02");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DqxjICUbrs
        {
            get
            {
                return this.DqxjICUbrsField;
            }
            set
            {
                if ((this.DqxjICUbrsField.Equals(value) != true))
                {
                    this.DqxjICUbrsField = value;
                    this.RaisePropertyChanged("DqxjICUbrs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Dydytbrs")]
        public System.Nullable<int> InfectionCount03
        {
            get
            {
                return this.InfectionCount03Field;
            }
            set
            {
                if ((this.InfectionCount03Field.Equals(value) != true))
                {
                    this.InfectionCount03Field = value;
                    this.RaisePropertyChanged("InfectionCount03");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Hj")]
        public System.Nullable<decimal> InfectionRate03
        {
            get
            {
                return this.InfectionRate03Field;
            }
            set
            {
                if ((this.InfectionRate03Field.Equals(value) != true))
                {
                    this.InfectionRate03Field = value;
                    this.RaisePropertyChanged("InfectionRate03");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Hxjyyl")]
        public System.Nullable<decimal> InfectionRate04
        {
            get
            {
                return this.InfectionRate04Field;
            }
            set
            {
                if ((this.InfectionRate04Field.Equals(value) != true))
                {
                    this.InfectionRate04Field = value;
                    this.RaisePropertyChanged("InfectionRate04");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ICUrgrl
        {
            get
            {
                return this.ICUrgrlField;
            }
            set
            {
                if ((this.ICUrgrlField.Equals(value) != true))
                {
                    this.ICUrgrlField = value;
                    this.RaisePropertyChanged("ICUrgrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ljbrzyrs")]
        public System.Nullable<int> InfectionCount04
        {
            get
            {
                return this.InfectionCount04Field;
            }
            set
            {
                if ((this.InfectionCount04Field.Equals(value) != true))
                {
                    this.InfectionCount04Field = value;
                    this.RaisePropertyChanged("InfectionCount04");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Month
        {
            get
            {
                return this.MonthField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MonthField, value) != true))
                {
                    this.MonthField = value;
                    this.RaisePropertyChanged("Month");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ndcgbrzmndgrrs")]
        public System.Nullable<int> InfectionCount05
        {
            get
            {
                return this.InfectionCount05Field;
            }
            set
            {
                if ((this.InfectionCount05Field.Equals(value) != true))
                {
                    this.InfectionCount05Field = value;
                    this.RaisePropertyChanged("InfectionCount05");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ndcgyyl")]
        public System.Nullable<decimal> InfectionRate06
        {
            get
            {
                return this.InfectionRate06Field;
            }
            set
            {
                if ((this.InfectionRate06Field.Equals(value) != true))
                {
                    this.InfectionRate06Field = value;
                    this.RaisePropertyChanged("InfectionRate06");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Pjbqyzcd")]
        public System.Nullable<decimal> InfectionRate07
        {
            get
            {
                return this.InfectionRate07Field;
            }
            set
            {
                if ((this.InfectionRate07Field.Equals(value) != true))
                {
                    this.InfectionRate07Field = value;
                    this.RaisePropertyChanged("InfectionRate07");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Pjzysj")]
        public System.Nullable<decimal> InfectionRate08
        {
            get
            {
                return this.InfectionRate08Field;
            }
            set
            {
                if ((this.InfectionRate08Field.Equals(value) != true))
                {
                    this.InfectionRate08Field = value;
                    this.RaisePropertyChanged("InfectionRate08");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Syhxjbrzfbgrrs")]
        public System.Nullable<int> InfectionCount06
        {
            get
            {
                return this.InfectionCount06Field;
            }
            set
            {
                if ((this.InfectionCount06Field.Equals(value) != true))
                {
                    this.InfectionCount06Field = value;
                    this.RaisePropertyChanged("InfectionCount06");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tqdjmcgbrrs")]
        public System.Nullable<int> InfectionCount07
        {
            get
            {
                return this.InfectionCount07Field;
            }
            set
            {
                if ((this.InfectionCount07Field.Equals(value) != true))
                {
                    this.InfectionCount07Field = value;
                    this.RaisePropertyChanged("InfectionCount07");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tqndcgbrrs")]
        public System.Nullable<int> InfectionCount08
        {
            get
            {
                return this.InfectionCount08Field;
            }
            set
            {
                if ((this.InfectionCount08Field.Equals(value) != true))
                {
                    this.InfectionCount08Field = value;
                    this.RaisePropertyChanged("InfectionCount08");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqrzICUbrrs
        {
            get
            {
                return this.TqrzICUbrrsField;
            }
            set
            {
                if ((this.TqrzICUbrrsField.Equals(value) != true))
                {
                    this.TqrzICUbrrsField = value;
                    this.RaisePropertyChanged("TqrzICUbrrs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqrzICUbrs
        {
            get
            {
                return this.TqrzICUbrsField;
            }
            set
            {
                if ((this.TqrzICUbrsField.Equals(value) != true))
                {
                    this.TqrzICUbrsField = value;
                    this.RaisePropertyChanged("TqrzICUbrs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tqsyhxjbrrs")]
        public System.Nullable<int> InfectionCount11
        {
            get
            {
                return this.InfectionCount11Field;
            }
            set
            {
                if ((this.InfectionCount11Field.Equals(value) != true))
                {
                    this.InfectionCount11Field = value;
                    this.RaisePropertyChanged("InfectionCount11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tzgrfbl")]
        public System.Nullable<decimal> InfectionRate09
        {
            get
            {
                return this.InfectionRate09Field;
            }
            set
            {
                if ((this.InfectionRate09Field.Equals(value) != true))
                {
                    this.InfectionRate09Field = value;
                    this.RaisePropertyChanged("InfectionRate09");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Xydytbrs")]
        public System.Nullable<int> InfectionCount12
        {
            get
            {
                return this.InfectionCount12Field;
            }
            set
            {
                if ((this.InfectionCount12Field.Equals(value) != true))
                {
                    this.InfectionCount12Field = value;
                    this.RaisePropertyChanged("InfectionCount12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ydjmcgxgdxygrfbl")]
        public System.Nullable<decimal> InfectionRate10
        {
            get
            {
                return this.InfectionRate10Field;
            }
            set
            {
                if ((this.InfectionRate10Field.Equals(value) != true))
                {
                    this.InfectionRate10Field = value;
                    this.RaisePropertyChanged("InfectionRate10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Yhxjxgfbgrfbl")]
        public System.Nullable<decimal> InfectionRate11
        {
            get
            {
                return this.InfectionRate11Field;
            }
            set
            {
                if ((this.InfectionRate11Field.Equals(value) != true))
                {
                    this.InfectionRate11Field = value;
                    this.RaisePropertyChanged("InfectionRate11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ymndcgxgdndgrfbl")]
        public System.Nullable<decimal> InfectionRate12
        {
            get
            {
                return this.InfectionRate12Field;
            }
            set
            {
                if ((this.InfectionRate12Field.Equals(value) != true))
                {
                    this.InfectionRate12Field = value;
                    this.RaisePropertyChanged("InfectionRate12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Yygrlcfbl")]
        public System.Nullable<decimal> InfectionRate13
        {
            get
            {
                return this.InfectionRate13Field;
            }
            set
            {
                if ((this.InfectionRate13Field.Equals(value) != true))
                {
                    this.InfectionRate13Field = value;
                    this.RaisePropertyChanged("InfectionRate13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Zqxyyl")]
        public System.Nullable<decimal> InfectionRate14
        {
            get
            {
                return this.InfectionRate14Field;
            }
            set
            {
                if ((this.InfectionRate14Field.Equals(value) != true))
                {
                    this.InfectionRate14Field = value;
                    this.RaisePropertyChanged("InfectionRate14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Zqxyyrs")]
        public System.Nullable<int> InfectionCount13
        {
            get
            {
                return this.InfectionCount13Field;
            }
            set
            {
                if ((this.InfectionCount13Field.Equals(value) != true))
                {
                    this.InfectionCount13Field = value;
                    this.RaisePropertyChanged("InfectionCount13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Zzyxkyygrbrs")]
        public System.Nullable<int> InfectionCount14
        {
            get
            {
                return this.InfectionCount14Field;
            }
            set
            {
                if ((this.InfectionCount14Field.Equals(value) != true))
                {
                    this.InfectionCount14Field = value;
                    this.RaisePropertyChanged("InfectionCount14");
                }
            }
        }
    }
}
