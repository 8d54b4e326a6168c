using System;
using System.Linq;
using UCVACClient.ViewModel;
using Xunit;

namespace VacSsjc.Tests
{
    /// <summary>
    /// The VAC sheet's own rules (018 VacViewModel / VacDetailViewModel / VacAntibioticViewModel):
    /// daily rows and ventilator days, the VAC/IVAC verdicts and the antibiotic day count HJ.
    /// </summary>
    public class VacRulesTests
    {
        private static readonly DateTime Day0 = new DateTime(2024, 3, 1, 8, 0, 0);

        private static VacViewModel Sheet(params int[] peep)
        {
            VacViewModel sheet = new VacViewModel();
            sheet.VACJcZb.Sjsj = Day0;
            sheet.AddTop10jCMX();
            for (int i = 0; i < sheet.VACJcMxList.Count; i++)
            {
                sheet.VACJcMxList[i].MinFio2 = 40;
                sheet.VACJcMxList[i].MinPeep = i < peep.Length ? peep[i] : peep[peep.Length - 1];
            }
            return sheet;
        }

        [Fact]
        public void TenRowsFromTheStartTimeThenOneMorePerClick()
        {
            VacViewModel sheet = Sheet(5);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => (DateTime?)Day0.AddDays(i)), sheet.VACJcMxList.Select(n => n.InDate));
            Assert.Equal(Enumerable.Range(1, 10).Select(i => (int?)i), sheet.VACJcMxList.Select(n => n.VentilatorDays));
            sheet.AddTop10jCMX();
            sheet.ADDVACMx();
            Assert.Equal(11, sheet.VACJcMxList.Count);
            Assert.Equal(Day0.AddDays(10), sheet.VACJcMxList[10].InDate);
            Assert.Equal(11, sheet.VACJcMxList[10].VentilatorDays);
        }

        [Fact]
        public void PeepRiseAfterAStableBaselineMarksTheFirstDayOfTheRiseVac()
        {
            // Days 0-1 stable at 5, days 2-3 at 8: the verdict lands on day 2, which gets an
            // antibiotic block of its own date.
            VacViewModel sheet = Sheet(5, 5, 8, 8);
            VacDetailViewModel day2 = sheet.VACJcMxList[2];
            Assert.Equal(new[] { "", "", "VAC" }, sheet.VACJcMxList.Take(3).Select(n => n.VacType ?? ""));
            Assert.All(sheet.VACJcMxList.Skip(3), n => Assert.True(string.IsNullOrEmpty(n.VacType)));
            Assert.Equal(day2.InDate, day2.Antibiotic.VACKjywZb.VACDate);
            Assert.Equal(10, day2.Antibiotic.VACKjywMxList.Count);

            // A rise of only 2 is no event, and the verdict is cleared.
            sheet.VACJcMxList[3].MinPeep = 7;
            sheet.VACJcMxList[2].MinPeep = 7;
            Assert.True(string.IsNullOrEmpty(day2.VacType));
        }

        [Fact]
        public void NoSecondVerdictWithinFourteenDaysOfAnEvent()
        {
            // A second rise (days 5-6) follows the first one (days 2-3) within 14 days.
            VacViewModel sheet = Sheet(5, 5, 8, 8, 8, 11, 11);
            Assert.Equal("VAC", sheet.VACJcMxList[2].VacType);
            Assert.True(string.IsNullOrEmpty(sheet.VACJcMxList[5].VacType));
        }

        [Fact]
        public void AntibioticsOnFourDaysAndAFeverMakeItIvac()
        {
            VacViewModel sheet = Sheet(5, 5, 8, 8);
            VacDetailViewModel day2 = sheet.VACJcMxList[2];
            day2.MaxTw = true;
            Assert.Equal("VAC", day2.VacType);

            VVACKjywmxData drug = day2.Antibiotic.VACKjywMxList[0];
            drug.KjywName = "头孢曲松";
            drug.VACIsSy = true;
            drug.H1IsSy = true;
            drug.H2IsSy = true;
            Assert.Equal(3, day2.Antibiotic.VACKjywZb.HJ);
            Assert.Equal("VAC", day2.VacType);
            drug.H3IsSy = true;
            Assert.Equal(4, day2.Antibiotic.VACKjywZb.HJ);
            Assert.True(day2.IsAntibioticCriteriaMet);
            Assert.Equal("IVAC", day2.VacType);
            Assert.NotNull(day2.Vap);
        }

        [Fact]
        public void AntibioticDayCountBridgesOneFreeDayButNotTwo()
        {
            VacViewModel sheet = Sheet(5, 5, 8, 8);
            VacAntibioticViewModel drugs = sheet.VACJcMxList[2].Antibiotic;
            VVACKjywmxData drug = drugs.VACKjywMxList[0];
            drug.VACIsSy = true;
            drug.H1IsSy = true;
            drug.H3IsSy = true;
            Assert.Equal(4, drugs.VACKjywZb.HJ);
            drug.H4IsSy = true;
            drug.H3IsSy = false;
            Assert.Equal(2, drugs.VACKjywZb.HJ);

            // A drug row ticked before its VAC date is set still counts as the new scheme.
            VVACKjywmxData undated = new VVACKjywmxData { VACIsSy = true };
            Assert.True(undated.IsNew);
        }
    }
}
