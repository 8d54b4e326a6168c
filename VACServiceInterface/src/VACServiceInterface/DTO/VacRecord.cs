/*
 * Holds a list of antibacterial drug records and a summary row whose day flags, from DayMinus2
 * through DayPlus8, are kept in step with the records. Each record raises VACKjywEvent. SetXsy,
 * subscribed to that event through AddItems or Setevent, rebuilds every summary flag from the
 * items marked IsNew and then calls SetHj on the summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraraTec;
using VACServiceInterfaceDTO;
namespace VACServiceInterface.DTO
{
    /// <summary>
    /// cl VAC抗菌药物
    /// </summary>
    public class VacRecord : NotifyPropertyChangedBase
    {
        /// <summary>
        /// 抗菌药物明细
        /// </summary>
        public List<VacKjywRecord> Items { get; set; }
        public VacKjywZbDto Summary { get; set; }
        public VacRecord() : base()
        {
            Summary = new VacKjywZbDto();
            Items = new List<VacKjywRecord>();
        }
        public void AddItems()
        {
            // Appends ten blank records, each wired to SetXsy so that edits to it refresh the
            // summary.
            for (int i = 0; i < 10; i++)
            {
                var model = new VacKjywRecord();
                model.VACKjywEvent += SetXsy;
                Items.Add(model);
            }
        }
        public void Setevent()
        {
            // Wires the items already in the list; each call adds one more subscription per item.
            Items.ForEach(n =>
            {
                n.VACKjywEvent += SetXsy;
            });
        }
        private void SetXsy()
        {
            var v1 = Items.FindAll(m => m.IsNew);
            // Every filtered item has IsNew true, so the grouping yields at most one group.
            // Because true ranks above false, Max sets a flag when any new item has it set: with
            // two new items where only one has Q1InUse, DayMinus1Flag comes out true.
            var Sm = v1.GroupBy(e => new { e.IsNew }).Select(g => new VacKjywZbDto
            {
                DayMinus2Flag = g.Max(p => p.Q2InUse),
                DayMinus1Flag = g.Max(p => p.Q1InUse),
                VaccinationFlag = g.Max(p => p.VacInUse),
                DayPlus1Flag = g.Max(p => p.H1InUse),
                DayPlus2Flag = g.Max(p => p.H2InUse),
                DayPlus3Flag = g.Max(p => p.H3InUse),
                DayPlus4Flag = g.Max(p => p.H4InUse),
                DayPlus5Flag = g.Max(p => p.H5InUse),
                DayPlus6Flag = g.Max(p => p.H6InUse),
                DayPlus7Flag = g.Max(p => p.H7InUse),
                DayPlus8Flag = g.Max(p => p.H8InUse)
            });
            // With no new items there is no group, so every flag is reset to false.
            if (Sm.Count() > 0)
            {
                Summary.DayMinus2Flag = Sm.ToList()[0].DayMinus2Flag;
                Summary.DayMinus1Flag = Sm.ToList()[0].DayMinus1Flag;
                Summary.VaccinationFlag = Sm.ToList()[0].VaccinationFlag;
                Summary.DayPlus1Flag = Sm.ToList()[0].DayPlus1Flag;
                Summary.DayPlus2Flag = Sm.ToList()[0].DayPlus2Flag;
                Summary.DayPlus3Flag = Sm.ToList()[0].DayPlus3Flag;
                Summary.DayPlus4Flag = Sm.ToList()[0].DayPlus4Flag;
                Summary.DayPlus5Flag = Sm.ToList()[0].DayPlus5Flag;
                Summary.DayPlus6Flag = Sm.ToList()[0].DayPlus6Flag;
                Summary.DayPlus7Flag = Sm.ToList()[0].DayPlus7Flag;
                Summary.DayPlus8Flag = Sm.ToList()[0].DayPlus8Flag;
            }
            else
            {
                Summary.DayMinus2Flag = false;
                Summary.DayMinus1Flag = false;
                Summary.VaccinationFlag = false;
                Summary.DayPlus1Flag = false;
                Summary.DayPlus2Flag = false;
                Summary.DayPlus3Flag = false;
                Summary.DayPlus4Flag = false;
                Summary.DayPlus5Flag = false;
                Summary.DayPlus6Flag = false;
                Summary.DayPlus7Flag = false;
                Summary.DayPlus8Flag = false;
            }
            // Called after the flags are set so that SetHj works from the updated values.
            Summary.SetHj();
        }
    }
}
