/*
 * Holds one bindable record whose setters each raise a property-change notification, so bound
 * controls refresh on every assignment. Almost all fields are nullable integers, plus the string
 * keys Bh and Yybm. Dcsjhj is display text rebuilt from Dcsjn and Dcsjjd whenever either is set.
 * DTOToViewModel fills the record from an InfectionControlDto, and ViewModelToDTO builds a new one
 * back. The two mappings copy the same fields and MDSTATE, except that Dcsjhj is never sent back
 * to the DTO and only exists on this side.
 */
using System;
using IMSsjcContract;
using SysPub;

namespace IMSsjcClient
{
    public class InfectionControlItemData : NotifyPropertyChangedBase
    {
        private int iD;

        public int ID
        {
            get { return iD; }
            set
            {
                iD = value;
                OnPropertyChanged("ID");
            }
        }

        private string bh;

        public string Bh
        {
            get { return bh; }
            set
            {
                bh = value;
                OnPropertyChanged("Bh");
            }
        }

        private Nullable<int> dnqc;

        public Nullable<int> Dnqc
        {
            get { return dnqc; }
            set
            {
                dnqc = value;
                OnPropertyChanged("Dnqc");
            }
        }

        private Nullable<int> pgc;

        public Nullable<int> Pgc
        {
            get { return pgc; }
            set
            {
                pgc = value;
                OnPropertyChanged("Pgc");
            }
        }

        private Nullable<int> nmlqs;

        public Nullable<int> Nmlqs
        {
            get { return nmlqs; }
            set
            {
                nmlqs = value;
                OnPropertyChanged("Nmlqs");
            }
        }

        private Nullable<int> bpsj;

        public Nullable<int> Bpsj
        {
            get { return bpsj; }
            set
            {
                bpsj = value;
                OnPropertyChanged("Bpsj");
            }
        }

        private Nullable<int> xtsp;

        public Nullable<int> Xtsp
        {
            get { return xtsp; }
            set
            {
                xtsp = value;
                OnPropertyChanged("Xtsp");
            }
        }

        private Nullable<int> xdqcwr;

        public Nullable<int> Xdqcwr
        {
            get { return xdqcwr; }
            set
            {
                xdqcwr = value;
                OnPropertyChanged("Xdqcwr");
            }
        }

        private Nullable<int> ssbwxdj;

        public Nullable<int> Ssbwxdj
        {
            get { return ssbwxdj; }
            set
            {
                ssbwxdj = value;
                OnPropertyChanged("Ssbwxdj");
            }
        }

        private Nullable<int> fzdtw;

        public Nullable<int> Fzdtw
        {
            get { return fzdtw; }
            set
            {
                fzdtw = value;
                OnPropertyChanged("Fzdtw");
            }
        }

        private Nullable<int> hylc;

        public Nullable<int> Hylc
        {
            get { return hylc; }
            set
            {
                hylc = value;
                OnPropertyChanged("Hylc");
            }
        }

        private Nullable<int> gfzx;

        public Nullable<int> Gfzx
        {
            get { return gfzx; }
            set
            {
                gfzx = value;
                OnPropertyChanged("Gfzx");
            }
        }

        private Nullable<int> jdjc;

        public Nullable<int> Jdjc
        {
            get { return jdjc; }
            set
            {
                jdjc = value;
                OnPropertyChanged("Jdjc");
            }
        }

        private Nullable<int> xcjy;

        public Nullable<int> Xcjy
        {
            get { return xcjy; }
            set
            {
                xcjy = value;
                OnPropertyChanged("Xcjy");
            }
        }

        private Nullable<int> jkxj;

        public Nullable<int> Jkxj
        {
            get { return jkxj; }
            set
            {
                jkxj = value;
                OnPropertyChanged("Jkxj");
            }
        }

        private Nullable<int> grzx;

        public Nullable<int> Grzx
        {
            get { return grzx; }
            set
            {
                grzx = value;
                OnPropertyChanged("Grzx");
            }
        }

        private Nullable<int> lcgj;

        public Nullable<int> Lcgj
        {
            get { return lcgj; }
            set
            {
                lcgj = value;
                OnPropertyChanged("Lcgj");
            }
        }

        private string yybm;

        public string Yybm
        {
            get { return yybm; }
            set
            {
                yybm = value;
                OnPropertyChanged("Yybm");
            }
        }

        /// <summary>
        /// A null part becomes an empty string in the concatenation, so setting Dcsjn to 7 while
        /// Dcsjjd is still null gives "7年第季度"; the text is complete only once both parts are set.
        /// </summary>
        private Nullable<int> dcsjn;

        public Nullable<int> Dcsjn
        {
            get { return dcsjn; }
            set
            {
                dcsjn = value;
                // Dcsjhj is rebuilt here before the "Dcsjn" notification is raised, so listeners
                // on Dcsjhj are told first.
                this.Dcsjhj= this.Dcsjn + "年第" + this.Dcsjjd + "季度";
                OnPropertyChanged("Dcsjn");
            }
        }

        private Nullable<int> dcsjjd;

        public Nullable<int> Dcsjjd
        {
            get { return dcsjjd; }
            set
            {
                dcsjjd = value;
                OnPropertyChanged("Dcsjjd");
                // Unlike the Dcsjn setter, the "Dcsjjd" notification is raised before Dcsjhj is
                // rebuilt. With Dcsjn 7 and Dcsjjd 2 the text becomes "7年第2季度".
                this.Dcsjhj = this.Dcsjn + "年第" + this.Dcsjjd + "季度";
            }
        }

        /// <summary>
        /// Dcsjhj is derived text, but its setter is public, so any direct assignment is replaced
        /// the next time Dcsjn or Dcsjjd is set.
        /// </summary>
        private string dcsjhj;

        public string Dcsjhj
        {
            get { return dcsjhj; }
            set
            {
                dcsjhj = value;
                OnPropertyChanged("Dcsjhj");
            }
        }
        /// <summary>
        /// Each assignment goes through a property setter, so loading a record raises one
        /// notification per field. Dcsjhj is notified several times because the Dcsjn and Dcsjjd
        /// setters each rebuild it.
        /// </summary>
        internal void DTOToViewModel(InfectionControlDto model)
        {
            this.ID = model.ID;
            this.Bh = model.Bh;
            this.Dnqc = model.Dnqc;
            this.Pgc = model.Pgc;
            this.Nmlqs = model.Nmlqs;
            this.Bpsj = model.Bpsj;
            this.Xtsp = model.Xtsp;
            this.Xdqcwr = model.Xdqcwr;
            this.Ssbwxdj = model.Ssbwxdj;
            this.Fzdtw = model.Fzdtw;
            this.Hylc = model.Hylc;
            this.Gfzx = model.Gfzx;
            this.Jdjc = model.Jdjc;
            this.Xcjy = model.Xcjy;
            this.Jkxj = model.Jkxj;
            this.Grzx = model.Grzx;
            this.Lcgj = model.Lcgj;
            this.Yybm = model.Yybm;
            this.Dcsjn = model.Dcsjn;
            this.Dcsjjd = model.Dcsjjd;
            // By this point both setters have already produced the same text, so this line gives
            // the same result as the Dcsjjd setter.
            this.Dcsjhj = this.Dcsjn + "年第" + this.Dcsjjd + "季度";

            // MDSTATE is copied as-is, so a record loaded here keeps the state the DTO carried
            // until something else changes it.
            this.MDSTATE = model.MDSTATE;
        }
        /// <summary>
        /// Builds a new DTO every time rather than updating one, so callers get a snapshot that
        /// later edits to this record do not touch.
        /// </summary>
        internal InfectionControlDto ViewModelToDTO()
        {
            return new InfectionControlDto
            {
                ID = this.ID,
                Bh = this.Bh,
                Dnqc = this.Dnqc,
                Pgc = this.Pgc,
                Nmlqs = this.Nmlqs,
                Bpsj = this.Bpsj,
                Xtsp = this.Xtsp,
                Xdqcwr = this.Xdqcwr,
                Ssbwxdj = this.Ssbwxdj,
                Fzdtw = this.Fzdtw,
                Hylc = this.Hylc,
                Gfzx = this.Gfzx,
                Jdjc = this.Jdjc,
                Xcjy = this.Xcjy,
                Jkxj = this.Jkxj,
                Grzx = this.Grzx,
                Lcgj = this.Lcgj,
                Yybm = this.Yybm,
                Dcsjn = this.Dcsjn,
                Dcsjjd = this.Dcsjjd,
                MDSTATE = this.MDSTATE
            };

        }

    }
}
