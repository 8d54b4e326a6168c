/*
 * Edits, validates, saves, deletes and prints up to three hospital-infection records, numbered 1
 * to 3, for one patient's ICU stay. Each record is shown in its own child Infection control.
 * InitByBetweenDate loads the records for a 30-day window from the service and binds each to its
 * slot, filling empty slots with placeholder records. save gathers all three slots, runs each
 * through checkisAdd to set ModelState ADD, MOD or DEL, and sends the accepted ones to
 * SaveHospitalInfection. save, Del and SetInfection rely on pi, logvv, PatientNo, DeptID and
 * patien_inf, which only InitByBetweenDate sets, so it must run before them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using IMServiceModel.IMService;
using SysPub;
using SysPub.Enums;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    public partial class UCICUPatientLogP2 : UserControl, PubControls.IHandle
    {
        /// <summary>
        /// Raised after a successful save or server-side delete, once the slots have been reloaded.
        /// Its sender is a new plain object and its args are empty.
        /// </summary>
        public event System.Windows.RoutedEventHandler myEvent;
        /// <summary>
        /// Relays myEvent2 from any of the three child controls, passing the child's sender and
        /// args unchanged.
        /// </summary>
        public event EventHandler myEvent2;
        /// <summary>
        /// Copied from the PatientInf in InitByBetweenDate. SetInfection stamps PatientNo and
        /// DeptID onto the fresh records it creates.
        /// </summary>
        private string PatientNo = string.Empty;
        private string DeptID = string.Empty;
        /// <summary>
        /// Slot numbers (1 to 3) matched by loaded records, rebuilt on each load. A slot appears
        /// once for every record carrying its number.
        /// </summary>
        List<int> lt = new List<int>();
        /// <summary>
        /// The child control that last raised myEvent1. GetInfection hands it to whichever side
        /// panel it opens.
        /// </summary>
        Infection m_infection;
        /// <summary>
        /// Total records returned by the last load, including any whose slot number is outside 1 to
        /// 3. It is 0 when the query returns null.
        /// </summary>
        int Num;
        /// <summary>
        /// pi and logvv keep the last InitByBetweenDate arguments so that save and Del can reload
        /// the same patient and window.
        /// </summary>
        PatientInf pi = new PatientInf();
        LogViewVertical logvv = new LogViewVertical();
        /// <summary>
        /// Loaded can fire each time the control re-enters the visual tree. Without this guard the
        /// child handlers would be attached again and run once per attachment.
        /// </summary>
        private bool isloaded = false;
        public UCICUPatientLogP2()
        {

            InitializeComponent();
            // The child events are wired in the Loaded handler, not here, and only on the first
            // load.
            this.Loaded += new RoutedEventHandler(InfectionEvent);
            // Each construction overwrites the static Instance, so it refers to the most recently
            // created control.
            Instance = this;
           
        }
        /// <summary>
        /// Attaches three handlers to each child. myEvent opens a side panel, myEvent1 records
        /// which child is active, and myEvent2 is relayed upward.
        /// </summary>
        void InfectionEvent(Object sender, System.Windows.RoutedEventArgs e)
        {
            if (!isloaded)
            {
                this.Infection1.myEvent += new System.Windows.RoutedEventHandler(GetInfection);
                this.Infection2.myEvent += new System.Windows.RoutedEventHandler(GetInfection);
                this.Infection3.myEvent += new System.Windows.RoutedEventHandler(GetInfection);
                this.Infection1.myEvent1 += new System.Windows.RoutedEventHandler(GetInfection1);
                this.Infection2.myEvent1 += new System.Windows.RoutedEventHandler(GetInfection1);
                this.Infection3.myEvent1 += new System.Windows.RoutedEventHandler(GetInfection1);
                this.Infection1.myEvent2 += new EventHandler(Infection1_myEvent2);
                this.Infection2.myEvent2 += new EventHandler(Infection2_myEvent2);
                this.Infection3.myEvent2 += new EventHandler(Infection3_myEvent2);
                isloaded = true;
            }
        }

        /// <summary>
        /// The three myEvent2 relays are identical. Each forwards the child's own sender, so
        /// listeners can tell which slot raised it.
        /// </summary>
        void Infection3_myEvent2(object sender, EventArgs e)
        {
            myEvent2(sender, e);
        }

        void Infection2_myEvent2(object sender, EventArgs e)
        {
            myEvent2(sender, e);
        }

        void Infection1_myEvent2(object sender, EventArgs e)
        {
            myEvent2(sender, e);
        }
        /// <summary>
        /// Stores the sender as the active child. A sender that is not an Infection leaves
        /// m_infection null.
        /// </summary>
        public void GetInfection1(Object sender, System.Windows.RoutedEventArgs e)
        {
            this.m_infection = sender as Infection;
        }
        /// <summary>
        /// Picks a side panel from the string form of e.Source. "3" shows Panel2 with pathogen
        /// tables, "2" shows Panel3 with specimens, and any other value shows Panel1 with the
        /// diagnosis list. The sender is cast to HospitalInfection, which is null if it is another
        /// type. The panel gets whatever m_infection holds at that moment.
        /// </summary>
        public void GetInfection(Object sender, System.Windows.RoutedEventArgs e)
        {
            if (e.Source.ToString() == "3")
            {
                this.Panel1.Visibility = Visibility.Collapsed;
                this.Panel2.Visibility = Visibility.Visible;
                this.Panel3.Visibility = Visibility.Collapsed;
                this.PathogenTables.Init(sender as HospitalInfection, this.m_infection);
            }
            else if (e.Source.ToString() == "2")
            {
                this.Panel1.Visibility = Visibility.Collapsed;
                this.Panel2.Visibility = Visibility.Collapsed;
                this.Panel3.Visibility = Visibility.Visible;
                this.songjianbiaobens.Init(sender as HospitalInfection, this.m_infection);
            }
            else
            {
                this.Panel1.Visibility = Visibility.Visible;
                this.Panel2.Visibility = Visibility.Collapsed;
                this.Panel3.Visibility = Visibility.Collapsed;
                this.zhenduanliebiao.Init(sender as HospitalInfection, this.m_infection);
            }
        }


        /// <summary>
        /// Replaces the patient context, then fetches the records whose dates fall in the window
        /// and rebinds all three slots. lt and Num are reset before the date check, so they are
        /// cleared even when nothing is loaded.
        /// </summary>
        public void InitByBetweenDate(PatientInf p, LogViewVertical lvv)
        {
            lt = new List<int>();
            Num = 0;
            PatientNo = p.PatientNo;
            DeptID = p.InDeptID;
            pi = p;
            logvv = lvv;
            // An empty A1 loads nothing. It only shows a prompt asking the user to check the ICU
            // entry date.
            if (lvv.A1 != "" && !lvv.A1.Equals(""))
            {
                // DateTime.Parse throws FormatException on text it cannot read, and this method
                // does not catch it.
                DateTime dt1 = DateTime.Parse(lvv.A1);

                // The window runs from the parsed day to 30 days later. For a start day D, the
                // query asks for D through D+30.
                DateTime dt2 = dt1.AddDays(30);
                // patien_inf is set only on this branch, and checkisAdd compares infection dates
                // against its admission and discharge dates.
                patien_inf = p;

                List<HospitalInfection> list = new List<HospitalInfection>();
                ClientPub.ImService.GetHospitalInfectionByPatentIDANDBetweenDate(out list,ClientPub.lic, p.PatientNo,
                    dt1, dt2, p.InDeptID);
                // A null result leaves the three controls bound to whatever they showed before.
                // Only lt and Num are reset. An empty result binds three blank placeholders.
                if (list != null)
                {
                    {
                        bool infection1 = false, infection2 = false, infection3 = false;
                        // Each pass handles one slot number. Every record with that InfrctionXh is
                        // bound to the matching child, so when two records share a number the
                        // later one in the list stays bound.
                        for (int i = 1; i <= 3; i++)
                        {


                            foreach (HospitalInfection hi in list)
                            {
                                if (hi.InfrctionXh == i)
                                {

                                    switch (i)
                                    {
                                        case 1:
                                            Infection1.BingDingInf(hi);
                                            infection1 = true;

                                            lt.Add(1); break;
                                        case 2:
                                            Infection2.BingDingInf(hi);
                                            infection2 = true;
                                            lt.Add(2); break;
                                        case 3:
                                            Infection3.BingDingInf(hi);
                                            infection3 = true;
                                            lt.Add(3); break;
                                    }

                                }
                            }
                            // Placeholder for a slot with no record: it carries only patient,
                            // department and HIR NoDataMark, so the slot shows blank but still
                            // knows its patient.
                            HospitalInfection hos = new HospitalInfection();
                            hos.PatientNo = p.PatientNo;
                            hos.HIR = HIRelationship.NoDataMark;
                            hos.InDeptID = p.InDeptID;
                            switch (i)
                            {
                                case 1:
                                    // When a record matched this slot, continue skips the
                                    // placeholder. As the last statement of the pass, it behaves
                                    // like break.
                                    if (infection1)
                                        continue;
                                    else
                                        Infection1.BingDingInf(hos);
                                    break;
                                case 2:
                                    if (infection2)
                                        continue;
                                    else
                                        Infection2.BingDingInf(hos);
                                    break;
                                case 3:
                                    if (infection3)
                                        continue;
                                    else
                                        Infection3.BingDingInf(hos);
                                    break;
                            }


                        }


                        // Records numbered outside 1 to 3 are counted here but bound to no slot.
                        Num = list.Count;
                    }

                }
            }
            else
            {
                MessageBoxEx.ShowMsg("请检查入ICU日期是否正确？", MyMessageBoxImage.Information);
            }

        }
        /// <summary>
        /// Binds one shared placeholder object to all three slots, with no patient number or
        /// department set on it.
        /// </summary>
        public void InitNew()
        {
            HospitalInfection hos = new HospitalInfection();
            hos.HIR = HIRelationship.NoDataMark;

            Infection1.BingDingInf(hos);
            Infection2.BingDingInf(hos);
            Infection3.BingDingInf(hos);
        }
        /// <summary>
        /// Reads each slot's bound record straight from its dataGrid DataContext, in slot order 1,
        /// 2, 3. The cast throws if the DataContext holds another type, and a null DataContext adds
        /// null.
        /// </summary>
        public List<HospitalInfection> GetInfectionList()
        {
            List<HospitalInfection> list = new List<HospitalInfection>();

            for (int i = 0; i < 3; i++)
            {
                Infection inf = new Infection();
                switch (i)
                {
                    case 0:
                        inf = Infection1;

                        break;
                    case 1:
                        inf = Infection2;
                        break;
                    case 2:
                        inf = Infection3;
                        break;
                }
                // These are the bound objects themselves, not copies from GetHosInfection, so
                // callers see the live slot data.
                HospitalInfection hi = (HospitalInfection)inf.dataGrid.DataContext;
                list.Add(hi);
            }
            return list;
        }
        public PatientInf patien_inf;
        public static UCICUPatientLogP2 SecondPage;
        /// <summary>
        /// Returns true only when every slot passes validation and the server answers "0". Any
        /// failing slot stops the whole save, so valid slots are not sent either.
        /// </summary>
        public bool save()
        {
            List<HospitalInfection> tmplist = new List<HospitalInfection>();
            // LostFocus is called on each child before GetHosInfection reads it, so every slot
            // goes through that step before its record is taken.
            this.Infection1.LostFocus();
            this.Infection2.LostFocus();
            this.Infection3.LostFocus();
            HospitalInfection hi = Infection1.GetHosInfection();
            HospitalInfection hi1 = Infection2.GetHosInfection();
            HospitalInfection hi2 = Infection3.GetHosInfection();

            // Slot numbers are reassigned by position, so each record is saved under the slot it
            // sits in, whatever number it was loaded with.
            hi.InfrctionXh = 1;
            hi1.InfrctionXh = 2;
            hi2.InfrctionXh = 3;
            List<HospitalInfection> lis = new List<HospitalInfection>();
            lis.Add(hi);
            lis.Add(hi1);
            lis.Add(hi2);


            // tmplist holds only the records CheckHosInfection kept: those with a date, or those
            // marked DEL.
            if (CheckHosInfection(lis, out tmplist))
            {
                string tmp = ClientPub.ImService.SaveHospitalInfection(ClientPub.lic,tmplist);
                // "0" is the service's success reply. Any other text is shown to the user as the
                // error.
                if (tmp == "0")
                    
                {
                    // Reload comes before myEvent, so listeners see slots rebuilt from the server.
                    InitByBetweenDate(pi, logvv);
                    Object obj = new Object();
                    System.Windows.RoutedEventArgs arg = new System.Windows.RoutedEventArgs();
                    this.myEvent(obj, arg);
                    return true;
                }
                else
                {

                    MessageBoxEx.ShowMsg(tmp, MyMessageBoxImage.Error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Gathers the slots the same way save does, which also renumbers them 1 to 3. Returns the
        /// first slot whose department equals IndeptID and whose infection date, as a string,
        /// equals dt converted by WelvaraConvert.CDateTime with server time as the second argument.
        /// Returns null when none match.
        /// </summary>
        public HospitalInfection FindInfection(string dt, string IndeptID)
        {
            List<HospitalInfection> tmplist = new List<HospitalInfection>();
            List<HospitalInfection> lstHosInfec = new List<HospitalInfection>();
            this.Infection1.LostFocus();
            this.Infection2.LostFocus();
            this.Infection3.LostFocus();
            HospitalInfection hi = Infection1.GetHosInfection();
            HospitalInfection hi1 = Infection2.GetHosInfection();
            HospitalInfection hi2 = Infection3.GetHosInfection();

            hi.InfrctionXh = 1;
            hi1.InfrctionXh = 2;
            hi2.InfrctionXh = 3;
            List<HospitalInfection> lis = new List<HospitalInfection>();
            lis.Add(hi);
            lis.Add(hi1);
            lis.Add(hi2);

            // Both sides are compared through ToString, so the match depends on both dates
            // formatting identically, to the second, in the current culture.
            return lis.Find(h => h.InDeptID == IndeptID && h.InfectionDateTime.ToString() == WelvaraConvert.
                CDateTime(dt, ClientPub.ImService.GetDateTime(ClientPub.lic)).ToString());


        }
        /// <summary>
        /// Returns "0" on success. Otherwise it returns the server's message with a failure suffix
        /// added.
        /// </summary>
        public string Del(HospitalInfection hi)
        {
            string rtnValue = string.Empty;
            Object obj = new Object();
            System.Windows.RoutedEventArgs arg = new System.Windows.RoutedEventArgs();

            List<HospitalInfection> lst = new List<HospitalInfection>();
            // A record in ADD state was never stored on the server. Its slot is just reset to a
            // placeholder locally, with no service call, no reload and no myEvent.
            if (hi.MDSTATE == SysPub.Enums.ModelState.ADD)
            {
                HospitalInfection hi2 = new HospitalInfection();
                hi2.PatientNo = hi.PatientNo;
                hi2.HIR = HIRelationship.NoDataMark;
                hi2.InDeptID = hi.InDeptID;
                // An InfrctionXh outside 1 to 3 resets no slot but still reports "0".
                switch (hi.InfrctionXh)
                {
                    case 1: Infection1.BingDingInf(hi2);
                        break;

                    case 2: Infection2.BingDingInf(hi2);
                        break;

                    case 3: Infection3.BingDingInf(hi2);
                        break;
                }
                rtnValue = "0";
            }
            else
            {
                // A stored record is sent alone, marked DEL, through the same save call used for
                // inserts and updates.
                hi.MDSTATE = ModelState.DEL;
                lst.Add(hi);
                rtnValue = ClientPub.ImService.SaveHospitalInfection(ClientPub.lic,lst);
                if (rtnValue == "0")
                {
                    // A successful delete reloads the window and raises myEvent, the same as save
                    // does.
                    InitByBetweenDate(pi, logvv);

                    myEvent(obj, arg);
                    rtnValue = "0";
                }
                else
                    rtnValue += "删除失败!";
            }

            return rtnValue;
        }
        /// <summary>
        /// Returns false if any slot fails checkisAdd. _listHI collects the approved records that
        /// have a date or are marked DEL.
        /// </summary>
        private bool CheckHosInfection(List<HospitalInfection> _listHosI, out List<HospitalInfection> _listHI)
        {
            bool rtnValue = true;
            _listHI = new List<HospitalInfection>();
            HospitalInfection hi = new HospitalInfection();
            // The loop keeps going after a failure, so later slots are still checked and can show
            // their own messages or delete prompts.
            foreach (HospitalInfection hosI in _listHosI)
            {
                // hi is replaced on each pass by checkisAdd's out value, which is the input record
                // itself on most paths.
                bool isAdd = checkisAdd(hosI, out hi);
                if (!isAdd)
                {
                    rtnValue = false;
                }
                if (isAdd)
                {
                    // Only records with an infection date, or marked Delete, are passed on, so a
                    // new slot left without a date is dropped rather than sent.
                    if (hi.InfectionDateTime != null || hi.MDSTATE == ModelState.DEL)
                    {
                        _listHI.Add(hi);
                    }
                }




            }
            return rtnValue;
        }
        /// <summary>
        /// Stored records (not ADD) become MOD when they have a date and content, a prompted DEL
        /// when they have a date but no content, and a silent DEL when the date was cleared. New
        /// records become ADD when they have a date and content, are rejected when they have a date
        /// but no content, and pass unchanged when they have no date. Content means an instrument
        /// infection or a site. Each rejection shows a message and returns false.
        /// </summary>
        private bool checkisAdd(HospitalInfection infection, out HospitalInfection hi)
        {
            hi = new HospitalInfection();
            if (infection.MDSTATE != ModelState.ADD)
            {
                if (infection.InfectionDateTime != null)
                {
                    if (infection.IInfection != InstrumentInfection.NoDataMark
                        || !string.IsNullOrWhiteSpace(infection.SitesID)
                       )
                    {


                        // The infection date must lie between admission and discharge and must not
                        // be later than server time. The slot number is put into each message.
                        if (infection.InfectionDateTime < patien_inf.InDate)
                        {
                            MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + " 感染日期不能小于入院日期！", MyMessageBoxImage.Information);
                            return false;
                        }
                        if (infection.InfectionDateTime > patien_inf.OutDate)
                        {
                            MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + " 感染日期不能大于出院日期！", MyMessageBoxImage.Information);
                            return false;
                        }
                        // Each GetDateTime call is a separate service request, and one record can
                        // make up to two.
                        if (infection.InfectionDateTime > ClientPub.ImService.GetDateTime(ClientPub.lic))
                        {
                            MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + " 感染日期不能大于当前系统时间！", MyMessageBoxImage.Information);
                            return false;
                        }
                        // A specimen ID requires a non-blank test date no later than server time.
                        if (!string.IsNullOrWhiteSpace(infection.SpecimenID))
                        {
                            if (infection.TestDate != null && infection.TestDate.ToString().Trim() != "")
                            {
                                if (infection.TestDate <= ClientPub.ImService.GetDateTime(ClientPub.lic))
                                {
                                    hi = infection;
                                    hi.MDSTATE = ModelState.MOD;
                                    return true;
                                }
                                else
                                {
                                    MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh.ToString() + "送检日期不能大于当前系统时间", MyMessageBoxImage.Information);
                                    return false;
                                }
                            }
                            else
                            {
                                MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh.ToString() + "送检日期不能为空", MyMessageBoxImage.Information);
                                return false;
                            }
                        }
                        else
                        {
                            // With no specimen ID, a value in Byt is rejected, and the message
                            // asks for the specimen.
                            if (!string.IsNullOrWhiteSpace(infection.Byt))
                            {
                                MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + "送检标本不能为空", MyMessageBoxImage.Information);
                                return false;
                            }
                        }
                        // Reached when neither a specimen ID nor Byt is filled in, so the record
                        // is approved without test-date checks.
                        hi = infection;
                        hi.MDSTATE = ModelState.MOD;
                        return true;
                    }
                    else
                    {
                        // The Yes/No prompt defaults to No. Yes marks the record for deletion, and
                        // No rejects it, which blocks the whole save.
                        if (MessageBoxEx.ShowMsg("确认删除医院感然   " + infection.InfrctionXh + "？\n删除之后无法恢复，请谨慎操作....", "提示", MessageBoxButton.YesNo, MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                        {
                            infection.MDSTATE = ModelState.DEL;
                            hi = infection;
                            return true;
                        }
                        else
                        {
                            hi = infection;
                            return false;
                        }
                    }
                }
                else
                {
                    // A stored record whose infection date was cleared is marked for deletion
                    // without asking.
                    infection.MDSTATE = ModelState.DEL;
                    hi = infection;
                    return true;
                }
            }
            else
            {


                // Same checks as for stored records, but a passing record stays in ADD so the
                // server inserts it.
                if (infection.InfectionDateTime != null)
                {
                    if (infection.IInfection != InstrumentInfection.NoDataMark
                        || !string.IsNullOrWhiteSpace(infection.SitesID)
                       )
                    {
                        if (infection.InfectionDateTime < patien_inf.InDate)
                        {
                            MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + " 感染日期不能小于入院日期！", MyMessageBoxImage.Information);
                            return false;
                        }
                        if (infection.InfectionDateTime > patien_inf.OutDate)
                        {
                            MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + " 感染日期不能大于出院日期！", MyMessageBoxImage.Information);
                            return false;
                        }
                        if (infection.InfectionDateTime > ClientPub.ImService.GetDateTime(ClientPub.lic))
                        {
                            MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + " 感染日期不能大于当前系统时间！", MyMessageBoxImage.Information);
                            return false;
                        }
                        if (!string.IsNullOrWhiteSpace(infection.SpecimenID))
                        {
                            if (infection.TestDate != null && infection.TestDate.ToString().Trim() != "")
                            {
                                if (infection.TestDate <= ClientPub.ImService.GetDateTime(ClientPub.lic))
                                {
                                    hi = infection;
                                    hi.MDSTATE = ModelState.ADD;
                                    return true;
                                }
                                else
                                {
                                    MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh.ToString() + "送检日期不能大于当前系统时间", MyMessageBoxImage.Information);
                                    return false;
                                }
                            }
                            else
                            {
                                MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh.ToString() + "送检日期不能为空", MyMessageBoxImage.Information);
                                return false;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrWhiteSpace(infection.Byt))
                            {
                                MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + "送检标本不能为空", MyMessageBoxImage.Information);
                                return false;
                            }
                        }
                        hi = infection;
                        hi.MDSTATE = ModelState.ADD;
                        return true;
                    }
                    else
                    {
                        // A new record with a date must name an instrument or non-instrument
                        // infection, or it is rejected.
                        MessageBoxEx.ShowMsg("院感" + infection.InfrctionXh + "必须填写器械感染或非器械感染任意一项？", MyMessageBoxImage.Information);
                        return false;
                    }

                }
                else
                {
                    // An untouched new slot passes unchanged. CheckHosInfection then drops it
                    // because it has no date.
                    hi = infection;
                    return true;

                }
            }
        }

        /// <summary>
        /// Prints the three slots' current records through the RDLC template, along with a
        /// diagnosis legend, hospital name, operator and server print time.
        /// </summary>
        public void Print()
        {
            try
            {

                HospitalInfection hi1 = this.Infection1.GetHosInfection();
                HospitalInfection hi2 = this.Infection2.GetHosInfection();
                HospitalInfection hi3 = this.Infection3.GetHosInfection();
                // If any slot returns null, nothing prints and the user is told to use the
                // blank-form print.
                if (hi1 == null || hi2 == null || hi3 == null)
                {
                    SysPub.MessageBoxEx.ShowMsg("是否要打印空表？请点击打印空表！", MyMessageBoxImage.Error);
                    return;
                }
                List<HospitalInfection> listhi1 = new List<HospitalInfection>();
                listhi1.Add(hi1);
                List<HospitalInfection> listhi2 = new List<HospitalInfection>();
                listhi2.Add(hi2);
                List<HospitalInfection> listhi3 = new List<HospitalInfection>();
                listhi3.Add(hi3);
                Microsoft.Reporting.WinForms.LocalReport lr = new Microsoft.Reporting.WinForms.LocalReport();
                lr.ReportPath = "Report\\RepICUInfectionMonitor2.rdlc";
                // Each slot goes into the template as its own one-row data source, DataSet1 to
                // DataSet3, in slot order.
                Microsoft.Reporting.WinForms.ReportDataSource rds1 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", listhi1);
                lr.DataSources.Add(rds1);
                Microsoft.Reporting.WinForms.ReportDataSource rds2 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", listhi2);
                lr.DataSources.Add(rds2);
                Microsoft.Reporting.WinForms.ReportDataSource rds3 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet3", listhi3);
                lr.DataSources.Add(rds3);


                string s = "";
                string s1 = "";
                if (ClientPub.listKind != null)
                {
                    int i = 0;
                    foreach (DictInfectionDiagnoseKind kind in ClientPub.listKind)
                    {
                        if (i > 27)
                        {
                            s1 = s1 + kind.CName + "\r\n";
                        }
                        else
                        {
                            s = s + kind.CName + "\r\n";

                        }
                        i++;
                        // The whole diagnosis dictionary is scanned once per kind, keeping only
                        // entries with that kind's SystemKindId.
                        if (ClientPub.dictInfectionDiagnose != null)
                        {
                            foreach (DictInfectionDiagnose diagnose in ClientPub.dictInfectionDiagnose)
                            {
                                if (diagnose.SystemKindId == kind.SystemKindId)
                                {
                                    // This test runs before i is increased, so a kind's diagnoses
                                    // can split across both columns partway through.
                                    if (i > 27)
                                    {
                                        s1 = s1 + diagnose.DiagnoseID + " " + diagnose.CName + "\r\n";
                                    }
                                    else
                                    {
                                        s = s + diagnose.DiagnoseID + " " + diagnose.CName + "\r\n";

                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }
                // s goes to "list1" and s1 to "list2". SetParameters matches by parameter name, so
                // the order of the array does not matter.
                Microsoft.Reporting.WinForms.ReportParameter rp2 = new Microsoft.Reporting.WinForms.ReportParameter("list1", s);
                Microsoft.Reporting.WinForms.ReportParameter rp1 = new Microsoft.Reporting.WinForms.ReportParameter("list2", s1);
                Microsoft.Reporting.WinForms.ReportParameter rp3 = new Microsoft.Reporting.WinForms.ReportParameter("hospitalName", ClientPub.Settings.HospitalName);
                Microsoft.Reporting.WinForms.ReportParameter rp4 = new Microsoft.Reporting.WinForms.ReportParameter("Operator", ClientPub.curUserInfo.Name);
                // Print time comes from the server clock, formatted with the default
                // DateTime.ToString of the current culture.
                Microsoft.Reporting.WinForms.ReportParameter rp5 = new Microsoft.Reporting.WinForms.ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                lr.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] { rp1, rp2, rp3, rp4, rp5 });
                PubControls.MyPrint.PrintRDLC(lr);
            }
            catch (Microsoft.Reporting.WinForms.LocalProcessingException)
            {
                // A missing or unreadable report definition surfaces from LocalReport as
                // LocalProcessingException.
                SysPub.MessageBoxEx.ShowMsg("本地报表文件Report\\RepICUInfectionMonitor2.rdlc丢失，请联系技术人员！", MyMessageBoxImage.Error);
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// Prints the same template with three blank NoDataMark records, whatever the slots
        /// contain. The legend and header parameters are built the same way as in Print.
        /// </summary>
        public void PrintNull()
        {
            try
            {
                HospitalInfection hi1 = new HospitalInfection();
                hi1.HIR = HIRelationship.NoDataMark;
                HospitalInfection hi2 = new HospitalInfection();
                hi2.HIR = HIRelationship.NoDataMark;
                HospitalInfection hi3 = new HospitalInfection();
                hi3.HIR = HIRelationship.NoDataMark;


                List<HospitalInfection> listhi1 = new List<HospitalInfection>();
                listhi1.Add(hi1);
                List<HospitalInfection> listhi2 = new List<HospitalInfection>();
                listhi2.Add(hi2);
                List<HospitalInfection> listhi3 = new List<HospitalInfection>();
                listhi3.Add(hi3);
                Microsoft.Reporting.WinForms.LocalReport lr = new Microsoft.Reporting.WinForms.LocalReport();
                lr.ReportPath = "Report\\RepICUInfectionMonitor2.rdlc";
                Microsoft.Reporting.WinForms.ReportDataSource rds1 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", listhi1);
                lr.DataSources.Add(rds1);
                Microsoft.Reporting.WinForms.ReportDataSource rds2 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", listhi2);
                lr.DataSources.Add(rds2);
                Microsoft.Reporting.WinForms.ReportDataSource rds3 = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet3", listhi3);
                lr.DataSources.Add(rds3);


                string s = "";
                string s1 = "";
                if (ClientPub.listKind != null)
                {
                    int i = 0;
                    foreach (DictInfectionDiagnoseKind kind in ClientPub.listKind)
                    {
                        if (i > 27)
                        {
                            s1 = s1 + kind.CName + "\r\n";
                        }
                        else
                        {
                            s = s + kind.CName + "\r\n";

                        }
                        i++;
                        if (ClientPub.dictInfectionDiagnose != null)
                        {
                            foreach (DictInfectionDiagnose diagnose in ClientPub.dictInfectionDiagnose)
                            {
                                if (diagnose.SystemKindId == kind.SystemKindId)
                                {
                                    if (i > 27)
                                    {
                                        s1 = s1 + diagnose.DiagnoseID + " " + diagnose.CName + "\r\n";
                                    }
                                    else
                                    {
                                        s = s + diagnose.DiagnoseID + " " + diagnose.CName + "\r\n";

                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }
                Microsoft.Reporting.WinForms.ReportParameter rp2 = new Microsoft.Reporting.WinForms.ReportParameter("list1", s);
                Microsoft.Reporting.WinForms.ReportParameter rp1 = new Microsoft.Reporting.WinForms.ReportParameter("list2", s1);
                Microsoft.Reporting.WinForms.ReportParameter rp3 = new Microsoft.Reporting.WinForms.ReportParameter("hospitalName", ClientPub.Settings.HospitalName);
                Microsoft.Reporting.WinForms.ReportParameter rp4 = new Microsoft.Reporting.WinForms.ReportParameter("Operator", ClientPub.curUserInfo.Name);
                Microsoft.Reporting.WinForms.ReportParameter rp5 = new Microsoft.Reporting.WinForms.ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                lr.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] { rp1, rp2, rp3, rp4, rp5 });
                PubControls.MyPrint.PrintRDLC(lr);
               
            }
            catch (Microsoft.Reporting.WinForms.LocalProcessingException)
            {
                SysPub.MessageBoxEx.ShowMsg("本地报表文件丢失，请联系技术人员！", MyMessageBoxImage.Error);
            }
            catch (System.Exception)
            {

            }


        }
        /// <summary>
        /// Returns the side area to the diagnosis list panel and hides the other two.
        /// </summary>
        public void PageChange()
        {
            this.Panel1.Visibility = Visibility.Visible;
            this.Panel2.Visibility = Visibility.Collapsed;
            this.Panel3.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Sets the infection date of slot Index, 1 to 3, from the text dt. Any other Index returns
        /// false. A slot still in ADD is rebound to a fresh record with the new date, and the
        /// diagnosis list opens for it. A stored record is changed in place only after the user
        /// confirms. Nothing is saved here, since save persists the change later.
        /// </summary>
        public bool SetInfection(string dt, int Index)
        {
            this.Panel1.Visibility = Visibility.Visible;
            this.Panel2.Visibility = Visibility.Collapsed;
            this.Panel3.Visibility = Visibility.Collapsed;
            HospitalInfection newhi = new HospitalInfection();
            newhi.PatientNo = PatientNo;
            newhi.InDeptID = DeptID;
            HospitalInfection oldhi = new HospitalInfection();
            switch (Index)
            {
                case 1:
                    oldhi = Infection1.dataGrid.DataContext as HospitalInfection;
                    // MDSTATE is read from the record bound to the slot, so a never-saved slot is
                    // replaced rather than asked about.
                    if (oldhi.MDSTATE == ModelState.ADD)
                    {
                        // CDateTimeNull gets the local clock as its second argument here, while
                        // FindInfection passes server time to CDateTime.
                        newhi.InfectionDateTime = WelvaraConvert.CDateTimeNull(dt, DateTime.Now);
                        newhi.HIR = HIRelationship.NoDataMark;
                        Infection1.BingDingInf(newhi);

                        // The diagnosis list gets the Infection control directly here, not
                        // m_infection as in GetInfection.
                        zhenduanliebiao.Init(newhi, Infection1);
                        return true;


                    }
                    else if (MessageBoxEx.ShowMsg("确认修改感染1的感染日期吗？", "提示", MessageBoxButton.YesNo, MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        // The stored record keeps its state and only its date changes. On save,
                        // checkisAdd then takes the non-ADD path and marks it MOD or DEL.
                        oldhi.InfectionDateTime = WelvaraConvert.CDateTimeNull(dt, DateTime.Now);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 2:
                    oldhi = Infection2.dataGrid.DataContext as HospitalInfection;
                    if (oldhi.MDSTATE == ModelState.ADD)
                    {
                        newhi.InfectionDateTime = WelvaraConvert.CDateTimeNull(dt, DateTime.Now);
                        newhi.HIR = HIRelationship.NoDataMark;
                        Infection2.BingDingInf(newhi);

                        zhenduanliebiao.Init(newhi, Infection2);
                        return true;

                    }
                    else
                    {
                        if (MessageBoxEx.ShowMsg("确认修改感染2的感染日期吗？", "提示", MessageBoxButton.YesNo, MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                        {
                            oldhi.InfectionDateTime = WelvaraConvert.CDateTimeNull(dt, DateTime.Now);

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                case 3:
                    oldhi = Infection3.dataGrid.DataContext as HospitalInfection;
                    if (oldhi.MDSTATE == ModelState.ADD)
                    {
                        newhi.InfectionDateTime = WelvaraConvert.CDateTimeNull(dt, DateTime.Now);
                        newhi.HIR = HIRelationship.NoDataMark;
                        Infection3.BingDingInf(newhi);

                        zhenduanliebiao.Init(newhi, Infection3);
                        return true;

                    }
                    else if (MessageBoxEx.ShowMsg("确认修改感染3的感染日期吗？", "提示", MessageBoxButton.YesNo, MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        oldhi.InfectionDateTime = WelvaraConvert.CDateTimeNull(dt, DateTime.Now);

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Created when the class is first used. Its constructor also assigns Instance, and later
        /// constructions overwrite it.
        /// </summary>
        public static UCICUPatientLogP2 Instance = new UCICUPatientLogP2();

        /// <summary>
        /// Tells the printing host that this page uses horizontal A4.
        /// </summary>
        public PubControls.A4Type A4Type
        {
            get { return PubControls.A4Type.Horizontal; }
        }

        /// <summary>
        /// Calling AddNew has no effect on this page.
        /// </summary>
        public void AddNew()
        {
        }
    }
}
