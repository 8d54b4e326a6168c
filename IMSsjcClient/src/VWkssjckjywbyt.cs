/*
 * Holds one item's ID, Bh, Code, Name, Qt, PYM and Lx as a bindable view model whose setters each
 * store the value and then raise a change notification under the property's own name.
 * DTOToViewModel fills it from a DWkssjckjywbyt along with the MDSTATE, and ViewModelToDTO copies
 * the current values and MDSTATE back into a new DTO.
 */
namespace IMSsjcClient
{
    using IMSsjcContract;
    using SysPub;

    public class VWkssjckjywbyt : NotifyPropertyChangedBase
    {
        private int iD;
        private string bh;
        private string code;
        private string name;
        private string qt;
        private string pYM;
        private int? lx;

        /// <summary>
        /// Unlike the parent form, which resets its own state to NONE after loading, an item
        /// takes its MDSTATE from the DTO. Per-item state therefore survives a load and is sent
        /// back by ViewModelToDTO.
        /// </summary>
        internal void DTOToViewModel(DWkssjckjywbyt model)
        {
            // Assigning through the properties rather than the fields raises one change
            // notification per value, so a bound view refreshes on load.
            this.ID = model.ID;
            this.Bh = model.Bh;
            this.Code = model.Code;
            this.Name = model.Name;
            this.PYM = model.PYM;
            this.Qt = model.Qt;
            this.Lx = model.Lx;
            base.MDSTATE = model.MDSTATE;
        }

        internal DWkssjckjywbyt ViewModelToDTO()
        {
            // A new DTO is built on each call, so later edits to this view model do not alter a
            // DTO that was already returned.
            return new DWkssjckjywbyt { ID = this.ID, Bh = this.Bh, Code = this.Code, Name = this.Name, PYM = this.PYM, Qt = this.Qt, Lx = this.Lx, MDSTATE = base.MDSTATE };
        }

        public int ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
                // The notified name must match the property name exactly, or bindings miss the
                // change, so renaming a property means changing this string too.
                base.OnPropertyChanged("ID");
            }
        }

        public string Bh
        {
            get
            {
                return this.bh;
            }
            set
            {
                this.bh = value;
                base.OnPropertyChanged("Bh");
            }
        }

        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
                base.OnPropertyChanged("Code");
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                base.OnPropertyChanged("Name");
            }
        }

        public string Qt
        {
            get
            {
                return this.qt;
            }
            set
            {
                this.qt = value;
                base.OnPropertyChanged("Qt");
            }
        }

        public string PYM
        {
            get
            {
                return this.pYM;
            }
            set
            {
                this.pYM = value;
                base.OnPropertyChanged("PYM");
            }
        }

        /// <summary>
        /// Lx is nullable, so a null from the DTO stays null in both directions instead of becoming
        /// zero.
        /// </summary>
        public int? Lx
        {
            get
            {
                return this.lx;
            }
            set
            {
                this.lx = value;
                base.OnPropertyChanged("Lx");
            }
        }
    }
}
