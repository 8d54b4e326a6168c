/*
 * Checks the shared helper library through the calls its users make: conversions in both the
 * SysPub extension form and the DraraTec static form, rounded division, entity validation and
 * change tracking, copying between model types, age arithmetic, the number pools, and the string
 * encryption and pinyin helpers. Patient and PatientView are small models declared here only to
 * drive the validation, tracking and copying tests. Number pools are kept by name, so each test
 * uses pool names no other test touches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SysPub;
using Xunit;

namespace Base.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void ClientConversionsInTheFormsCallersUse()
        {
            Assert.Equal(12, "12".CInt());
            // The argument is what comes back when the text can't be read as a number, as with abc
            // here.
            Assert.Equal(5, "abc".CInt(5));
            // The exponent form is parsed as a number: 1.2E3 gives 1200.
            Assert.Equal(1200, "1.2E3".CInt());
            Assert.Null(DBNull.Value.CIntNull());
            Assert.Equal(3.5m, " 3.5 ".CDecimal(0));
            Assert.True("true".CBool());
            Assert.Equal("x", " x ".CStringAndTrim());
            Assert.Equal(new DateTime(2020, 1, 2), "2020-01-02".CDateTimeNull());
        }

        [Fact]
        public void ServerConversionsKeepTheirDefaults()
        {
            // The static form keeps the same defaults: the given fallback, 0 for null, and null
            // from the nullable variants for unreadable or empty text.
            Assert.Equal(5, DraraTec.WelvaraConvert.CInt("abc", 5));
            Assert.Equal(0, DraraTec.WelvaraConvert.CInt(null));
            Assert.Null(DraraTec.WelvaraConvert.CIntNull("x"));
            Assert.Null(DraraTec.WelvaraConvert.CDateTimeNull(""));
            // HtmlToStr drops the tags and turns &nbsp; into U+00A0, which the test maps back to
            // an ordinary space before comparing.
            Assert.Equal("a b", SysPub.WelvaraConvert.HtmlToStr("<p>a&nbsp;b</p>").Trim().Replace('\u00a0', ' '));
        }

        [Fact]
        public void DivisionRoundsHalfUpAndRefusesZero()
        {
            // 1 / 8 = 0.125 becomes 0.13 at two places, and 2.5 becomes 3 at none, so halves round
            // up rather than to the even neighbour (which would give 0.12 and 2).
            Assert.Equal(0.13m, WelvaraCalc.Division(1, 8, 2));
            Assert.Equal(3m, WelvaraCalc.Division(2.5m, 1m, 0));
            // A zero divisor or a null operand gives null instead of throwing, while a scale of 40
            // throws WelvaraException.
            Assert.Null(WelvaraCalc.Division(1, 0, 2));
            Assert.Null(WelvaraCalc.Division((int?)null, 3, 2));
            Assert.Throws<SysPub.WelvaraException>(() => WelvaraCalc.Division(1m, 3m, 40));
        }
    }

    public class Patient : SysPub.EntityBase
    {
        private string name;
        /// <summary>
        /// Only Name calls OnPropertyChanged; Age is a plain auto-property.
        /// </summary>
        public string Name { get { return name; } set { name = value; OnPropertyChanged("Name"); } }
        public int Age { get; set; }

        /// <summary>
        /// Each Validate adds its message when the predicate is true, and ErrorMessages returns all
        /// of them, so one check reports every broken rule at once.
        /// </summary>
        protected override IEnumerable<string> Check()
        {
            return new Validator<Patient>(this)
                .Validate(p => string.IsNullOrEmpty(p.Name), "姓名不能为空")
                .Validate(p => p.Age < 0, "年龄不能为负").ErrorMessages;
        }
    }

    public class PatientView : SysPub.NotifyPropertyChangedBase
    {
        public string Name { get; set; }
        public int Age { get; set; }
    }

    public class ModelTests
    {
        [Fact]
        public void ValidationCollectsEveryMessage()
        {
            // CheckEntity joins the messages, each ending in a newline, and gives "0" when there
            // are none.
            Assert.Equal("姓名不能为空\n年龄不能为负\n", new Patient { Age = -1 }.CheckEntity());
            Assert.Equal("0", new Patient { Name = "张三", Age = 3 }.CheckEntity());
            // A negative value passes the negative check; the not-negative check answers -1 and
            // null with different messages, and a whitespace-only string throws rather than
            // returning a message.
            Assert.Equal("0", SysPub.WelvaraCheckData.CheckIntNegative(-1, false));
            Assert.Equal("值不符合规范", SysPub.WelvaraCheckData.CheckIntNotNegative(-1, false));
            Assert.Equal("值为Null", SysPub.WelvaraCheckData.CheckIntNotNegative(null, false));
            Assert.Throws<SysPub.WelvaraException>(() => SysPub.WelvaraCheckData.CheckStringIsNullOrWhiteSpace(" ", "姓名"));
        }

        [Fact]
        public void ChangeTrackingMovesOnlyUnchangedToModified()
        {
            var p = new Patient();
            // A new entity starts in ADD and stays there through edits; only once it is set to
            // NONE does an edit move it to MOD.
            Assert.Equal(SysPub.Enums.ModelState.ADD, p.MDSTATE);
            p.Name = "a";
            Assert.Equal(SysPub.Enums.ModelState.ADD, p.MDSTATE);
            p.MDSTATE = SysPub.Enums.ModelState.NONE;
            p.Name = "b";
            Assert.Equal(SysPub.Enums.ModelState.MOD, p.MDSTATE);
        }

        [Fact]
        public void ModelConvertCopiesPropertiesAndState()
        {
            var p = new Patient { Name = "李四", Age = 40 };
            p.MDSTATE = SysPub.Enums.ModelState.NONE;
            // Convert fills new PatientView objects from the same-named properties and carries
            // MDSTATE across as well.
            var views = SysPub.ModelConvert<Patient, PatientView>.Convert(new ObservableCollection<Patient> { p });
            Assert.Equal("李四", views[0].Name);
            Assert.Equal(40, views[0].Age);
            Assert.Equal(SysPub.Enums.ModelState.NONE, views[0].MDSTATE);
        }

        [Fact]
        public void AgeBorrowsMonthsAndYears()
        {
            // The SysPub type is assignable to the DraraTec variable, so one variable exercises
            // both. The results fit borrowing the month before the end date: 10 + 28 (February
            // 2005) - 20 = 18 days, then 3 - 1 - 5 = -3 months becomes 9 by borrowing a year,
            // leaving 4 years.
            DraraTec.DataTimeCalc age = new SysPub.DataTimeCalc(new DateTime(2000, 5, 20), new DateTime(2005, 3, 10));
            Assert.Equal(new[] { 4, 9, 18 }, new[] { age.AgeYear, age.AgeMonth, age.AgeDays });
            // With the same start and an end in May: 10 + 30 (April) - 20 = 20 days, and 5 - 1 - 5
            // = -1 month becomes 11, leaving 4 years.
            age = new DraraTec.DataTimeCalc(new DateTime(2000, 5, 20), new DateTime(2005, 5, 10));
            Assert.Equal(new[] { 4, 11, 20 }, new[] { age.AgeYear, age.AgeMonth, age.AgeDays });
            Assert.Equal(new DateTime(1990, 6, 1), SysPub.DataTimeCalc.CalcBirthday(30, new DateTime(2020, 6, 1)));
            // Going back 10000 years falls below DateTime's year 1, and the call reports this as
            // WelvaraException.
            Assert.Throws<DraraTec.WelvaraException>(() => DraraTec.DataTimeCalc.CalcBirthday(10000, DateTime.Now));
        }
    }

    public class NumberPoolTests
    {
        [Fact]
        public void IssuesNumbersInOrderAndReissuesCancelled()
        {
            // The three zeros in the template set the counter's width and 5 is where it starts, so
            // the first number issued is VAC006.
            NumberPool.CreateNewNumberPool("VAC", "VAC000", NumBeZero.从不, 5, true, true);
            Assert.Equal("VAC006", NumberPool.GetNumber("VAC"));
            string second = NumberPool.GetNumber("VAC");
            Assert.Equal("VAC007", second);
            // A cancelled number goes back into the pool and is handed out again before any higher
            // one, while a confirmed one is used up.
            NumberPool.Cancel("VAC", second);
            Assert.Equal("VAC007", NumberPool.GetNumber("VAC"));
            NumberPool.Confirm("VAC", "VAC007");
            Assert.Equal("VAC008", NumberPool.GetNumber("VAC"));
            // Creating VAC a second time throws, even with different settings.
            Assert.Throws<SysPub.WelvaraException>(() => NumberPool.CreateNewNumberPool("VAC", "X00", NumBeZero.每天, 0, false, true));
            NumberPool.RemoveNumPool("VAC");
            Assert.False(NumberPool.Exist("VAC"));
            Assert.Throws<SysPub.WelvaraException>(() => NumberPool.GetNumber("VAC"));
        }

        [Fact]
        public void DailyPoolFillsTheDateAndRunsOut()
        {
            // YYYYMMDD becomes today's date and the two zeros are the counter, started at 97: the
            // first number ends in 98, the next in 99, and a third has no two-digit value left and
            // throws. A template with no counter digits, ABC, is refused when the pool is created.
            NumberPool.CreateNewNumberPool("D", "YYYYMMDD00", NumBeZero.每天, 97, false, true);
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "98", NumberPool.GetNumber("D"));
            NumberPool.GetNumber("D");
            Assert.Throws<SysPub.WelvaraException>(() => NumberPool.GetNumber("D"));
            Assert.Throws<SysPub.WelvaraException>(() => NumberPool.CreateNewNumberPool("E", "ABC", NumBeZero.从不, 0, false, true));

            // Lower-case mm beside a year is the minutes, not the month.
            NumberPool.CreateNewNumberPool("M", "YYYYmm00", NumBeZero.从不, 0, false, true);
            DateTime before = DateTime.Now;
            string minutes = NumberPool.GetNumber("M");
            // Either minute is accepted, because the clock may pass a minute boundary between
            // taking before and issuing the number.
            Assert.Contains(minutes, new[] { before.ToString("yyyymm") + "01", DateTime.Now.ToString("yyyymm") + "01" });
        }
    }

    public class StrTests
    {
        [Fact]
        public void EncryptionRoundTripsAndRejectsTamperedText()
        {
            string stored = DraraTec.WelvaraStr.Encryption("密码123");
            Assert.NotEqual("密码123", stored);
            // The first four characters are a number from 1001 to 9999.
            Assert.InRange(int.Parse(stored.Substring(0, 4)), 1001, 9999);
            Assert.Equal("密码123", DraraTec.WelvaraStr.Decryption(stored));
            // Decryption checks that number against the rest: with 1001 put in its place, it
            // returns the error text instead of throwing.
            Assert.Equal("加密串不正确", DraraTec.WelvaraStr.Decryption("1001" + stored.Substring(4)));
            // This is the standard MD5 of abc, written as upper-case hex with no separators.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", DraraTec.WelvaraStr.StrToMD5("abc"));
        }

        [Fact]
        public void PinyinInitialsKeepOtherCharacters()
        {
            Assert.Equal("RMYY", SysPub.WelvaraStr.GetPym("人民医院"));
            // Pinyin initials replace the Chinese characters, while Latin letters and digits pass
            // through unchanged; null gives an empty string.
            Assert.Equal("ICUJC1", DraraTec.WelvaraStr.GetPym("ICU监测1"));
            Assert.Equal("", DraraTec.WelvaraStr.GetPym(null));
        }
    }
}
