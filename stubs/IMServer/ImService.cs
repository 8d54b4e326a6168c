// Part of the IM server stand-in (see Program.cs): the IM service (005's IService1). This file:
// login and users (004's RenveRa over the database), settings, dictionaries, departments, and
// the operations nothing in the tree calls. ImService.Reports.cs: monthly reports, ICU logs and
// statistics; ImService.Forms.cs: lab requests, quality indicators, inspections and surveys.
// Every operation checks the caller's token (Session.Of), except those the clients call before
// anyone has logged in (GetDateTime, Login, and the hospital and area lists 009 loads at start).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SysPub.Enums;

namespace IMServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public partial class ImService : IService1
    {
        #region helpers
        /// <summary>
        /// A shared dictionary (Dictionaries.xml).
        /// </summary>
        private static List<T> Dict<T>()
        {
            return Store.Rows<T>("");
        }

        /// <summary>
        /// A new T with the values of the same-named properties of from.
        /// </summary>
        internal static T Copy<T>(object from) where T : new()
        {
            T to = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var source = from.GetType().GetProperty(property.Name);
                if (source != null && property.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    property.SetValue(to, source.GetValue(from));
                }
            }
            return to;
        }

        private static DictHospitalInfo Hospital(string hospitalId)
        {
            return Dict<DictHospitalInfo>().Find(h => h.HospitalID == hospitalId);
        }

        private static SystemSettings SettingsOf(string hospitalId)
        {
            SystemSettings settings = Store.Rows<SystemSettings>(hospitalId).FirstOrDefault();
            DictHospitalInfo hospital = Hospital(hospitalId);
            if (settings == null && hospital != null)
            {
                settings = new SystemSettings { HospitalID = hospital.HospitalID, HospitalName = hospital.Name, Province = hospital.Province, City = hospital.City, Borough = hospital.Bro };
            }
            return settings;
        }

        private static DbParameter[] Parameters(params object[] namesAndValues)
        {
            DbParameter[] parameters = new DbParameter[namesAndValues.Length / 2];
            for (int i = 0; i < parameters.Length; i++)
            {
                parameters[i] = new SqlParameter((string)namesAndValues[2 * i], namesAndValues[2 * i + 1] ?? DBNull.Value);
            }
            return parameters;
        }

        /// <summary>
        /// 004's user with its hospital and areas (table UserInfoEx, which the VAC service reads too).
        /// </summary>
        private static UserInfo ToUserInfo(RenveRa.Model.BaseUserInfo user)
        {
            UserInfo info = Copy<UserInfo>(user);
            DataTable ex = Server.Db.GetDataTable("SELECT HospitalID, SeeAreas FROM UserInfoEx WHERE UserNumber = @UserNumber", Parameters("@UserNumber", user.Number));
            info.HospitalID = ex.Rows.Count > 0 ? ex.Rows[0]["HospitalID"].ToString() : user.Employer;
            info.SeeAreas = ex.Rows.Count > 0 ? ex.Rows[0]["SeeAreas"].ToString() : "";
            DictHospitalInfo hospital = Hospital(info.HospitalID);
            info.HospitalName = hospital == null ? "" : hospital.Name;
            return info;
        }

        private static void SaveUserInfoEx(string userNumber, string hospitalId, string seeAreas)
        {
            Server.Db.ExecuteCommand("DELETE FROM UserInfoEx WHERE UserNumber = @UserNumber", Parameters("@UserNumber", userNumber));
            Server.Db.ExecuteCommand("INSERT INTO UserInfoEx (UserNumber, HospitalID, SeeAreas) VALUES (@UserNumber, @HospitalID, @SeeAreas)",
                Parameters("@UserNumber", userNumber, "@HospitalID", hospitalId, "@SeeAreas", seeAreas ?? ""));
        }

        private static List<UserInfo> ToUserInfos(string result, List<RenveRa.Model.BaseUserInfo> users)
        {
            return result == "0" ? users.Select(ToUserInfo).ToList() : null;
        }
        #endregion

        #region session
        public void ConnectionTest()
        {
        }

        /// <summary>
        /// Also answered without a token: 009 asks for it before its login.
        /// </summary>
        public DateTime GetDateTime(string lic)
        {
            return DateTime.Now;
        }

        /// <summary>
        /// 004's login: its licence check refuses every login here; the token it hands out on a
        /// login that passes is the one the services check.
        /// </summary>
        public string Login(out string lic, out UserInfo userInfo, out DictHospitalInfo HospitalInfo, string userNumber, string password)
        {
            string checkRes;
            RenveRa.Model.BaseUserInfo user;
            string result = Server.Users.Login(userNumber, password, out checkRes, out lic, out user);
            userInfo = result == "0" ? ToUserInfo(user) : null;
            HospitalInfo = userInfo == null ? null : Hospital(userInfo.HospitalID);
            return result == "0" || string.IsNullOrEmpty(checkRes) ? result : checkRes;
        }

        public string ChangePassWord(string lic, string userNumber, string oldPassword, string newPassword)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            string result = Server.Users.ChangePassword(userNumber, oldPassword, newPassword);
            return result == "1" ? "此用户不存在!" : result;
        }
        #endregion

        #region users
        public string GetAllUserInfoList(out List<UserInfo> uiList, string lic)
        {
            Session s = Session.Of(lic);
            List<RenveRa.Model.BaseUserInfo> users;
            uiList = s.Ok ? ToUserInfos(s.Result = Server.Users.GetAllUserList(out users), users) : null;
            return s.Result;
        }

        public string GetUserInfoList(out List<UserInfo> ModelList, string lic, string HospitalID)
        {
            Session s = Session.Of(lic);
            List<RenveRa.Model.BaseUserInfo> users;
            ModelList = s.Ok ? ToUserInfos(s.Result = Server.Users.GetAllUserListByYydm(HospitalID, out users), users) : null;
            return s.Result;
        }

        public string AddUserInfo(UserInfo ui, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (string.IsNullOrEmpty(ui.Number) || string.IsNullOrEmpty(ui.Name) || string.IsNullOrEmpty(ui.Password) || string.IsNullOrEmpty(ui.Yhlx))
                return "用户编号、姓名、密码和用户类型不能为空！";
            RenveRa.Model.BaseUserInfo existing;
            Server.Users.GetUserInfo(ui.Number, out existing);
            if (existing != null) return "用户编号已经存在！";
            RenveRa.Model.BaseUserInfo user = Copy<RenveRa.Model.BaseUserInfo>(ui);
            user.Employer = ui.HospitalID;
            user.CreateDate = DateTime.Now;
            string result = Server.Users.AddUserInfo(user);
            if (result == "0") SaveUserInfoEx(ui.Number, ui.HospitalID, ui.SeeAreas);
            return result;
        }

        public string ModUserInfo(UserInfo ui, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            RenveRa.Model.BaseUserInfo existing;
            Server.Users.GetUserInfo(ui.Number, out existing);
            if (existing == null) return "此用户不存在!";
            RenveRa.Model.BaseUserInfo user = Copy<RenveRa.Model.BaseUserInfo>(ui);
            user.Employer = ui.HospitalID ?? existing.Employer;
            user.CreateDate = existing.CreateDate;
            string result = Server.Users.ModUserInfo(user);
            // The areas keep what is stored: they change only through ModUserInfoExSeeAreasByuserNumber.
            if (result == "0") SaveUserInfoEx(ui.Number, user.Employer, ToUserInfo(existing).SeeAreas);
            return result;
        }

        /// <summary>
        /// "0" when the user number is taken.
        /// </summary>
        public string ExitUserNumber(string Number, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            RenveRa.Model.BaseUserInfo user;
            Server.Users.GetUserInfo(Number, out user);
            return user != null ? "0" : "用户编号不存在";
        }

        public string GetUserInfoEx(out UserInfoEx model, string lic)
        {
            Session s = Session.Of(lic);
            model = null;
            RenveRa.Model.BaseUserInfo user = null;
            if (s.Ok) Server.Users.GetUserInfo(s.User, out user);
            if (user == null) return s.Ok ? "此用户不存在!" : s.Result;
            UserInfo info = ToUserInfo(user);
            model = new UserInfoEx { UserNumber = info.Number, HospitalID = info.HospitalID, HospitalName = info.HospitalName, SeeAreas = info.SeeAreas };
            return "0";
        }

        public string ModUserInfoExSeeAreasByuserNumber(UserInfoEx model, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            RenveRa.Model.BaseUserInfo user;
            Server.Users.GetUserInfo(model.UserNumber, out user);
            if (user == null) return "此用户不存在!";
            SaveUserInfoEx(user.Number, ToUserInfo(user).HospitalID, model.SeeAreas);
            return "0";
        }

        public string GetUserPasswordByCode(out string password, string lic, string code)
        {
            Session s = Session.Of(lic);
            RenveRa.Model.BaseUserInfo user = null;
            if (s.Ok) Server.Users.GetUserInfo(code, out user);
            password = user == null ? null : user.Password;
            return !s.Ok ? s.Result : user == null ? "此用户不存在!" : "0";
        }

        /// <summary>
        /// Whether the user may import the survey files (004's authority check).
        /// </summary>
        public bool ExistsSzxsbyyjlCode(string code)
        {
            RenveRa.Model.BaseUserInfo user;
            Server.Users.GetUserInfo(code, out user);
            return user != null && Server.Users.CheckAuthority(code, "ExistsSzxsbyyjlCode") == "0";
        }
        #endregion

        #region settings and the hospital's own data
        public string GetSystemSettings(out SystemSettings Model, string lic)
        {
            return Session.Read(lic, out Model, s => SettingsOf(s.Hospital));
        }

        public string SaveSystemSettings(SystemSettings Model, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (string.IsNullOrEmpty(Model.HospitalName)) return "请填写医院名称";
            Model.HospitalID = s.Hospital;
            if (Model.ID == 0) Model.ID = Store.NewId();
            Store.Put(s.Hospital, Model, m => true);
            return "0";
        }

        /// <summary>
        /// Whether the hospital's information is complete (name and level saved in its settings).
        /// </summary>
        public bool Yzyyxx(string lic, string yycode)
        {
            SystemSettings settings = Session.Of(lic).Ok ? Store.Rows<SystemSettings>(yycode).FirstOrDefault() : null;
            return settings != null && !string.IsNullOrEmpty(settings.HospitalName) && !string.IsNullOrEmpty(settings.HPLeve);
        }

        /// <summary>
        /// Whether the caller may fill in the hospital's quality indicators: only its own.
        /// </summary>
        public string Sfxytcsj(string lic, string yycode)
        {
            Session s = Session.Of(lic);
            return !s.Ok || s.Hospital == yycode ? s.Result : "只能填报本院的数据！";
        }

        public string GetMainPageButton(out List<MainPageButton> modList, string lic)
        {
            return Session.Read(lic, out modList, s => Dict<MainPageButton>().Where(b => b.IsEnable != false).OrderBy(b => b.ID).ToList());
        }

        public string GetDictSystemSettings(out List<DictSystemSettings> ModelList, string lic, string Category)
        {
            return Session.Read(lic, out ModelList, s => Dict<DictSystemSettings>().Where(d => d.Category == Category).ToList());
        }
        #endregion

        #region dictionaries
        public string GetAllDictInfectionDiagnose(out List<DictInfectionDiagnose> didList, string lic)
        {
            return Session.Read(lic, out didList, s => Dict<DictInfectionDiagnose>());
        }

        public string GetAllDictInfectionDiagnoseClass(out List<DictInfectionDiagnoseClass> didList, string lic)
        {
            return Session.Read(lic, out didList, s => Dict<DictInfectionDiagnoseClass>());
        }

        public string GetDictPathogenKind(out List<DictInfectionDiagnoseKind> dpList, string lic)
        {
            return Session.Read(lic, out dpList, s => Dict<DictInfectionDiagnoseKind>());
        }

        public string GetAllDictPathogen(out List<DictPathogen> dpList, string lic)
        {
            return Session.Read(lic, out dpList, s => Dict<DictPathogen>());
        }

        public string GetAllDictSpecimen(out List<DictSpecimen> dsList, string lic)
        {
            return Session.Read(lic, out dsList, s => Dict<DictSpecimen>());
        }

        public string GetAllDictStandardDept(out List<DictStandardDept> sdList, string lic)
        {
            return Session.Read(lic, out sdList, s => Dict<DictStandardDept>());
        }

        public string GetDicCreKsZd(out List<DDicCreKsZd> modelList, string lic)
        {
            return Session.Read(lic, out modelList, s => Dict<DDicCreKsZd>());
        }

        public string GetDicCreXzx(out List<DDicCreXzx> modelList, string lic)
        {
            return Session.Read(lic, out modelList, s => Dict<DDicCreXzx>());
        }
        #endregion

        #region areas and hospitals (the first four without a token: 009 loads them before its login)
        public string GetProvinceList(out List<DicProvince> ModelList, string lic, string ProvinceId)
        {
            ModelList = Dict<DicProvince>().Where(p => string.IsNullOrEmpty(ProvinceId) || p.ProvId == ProvinceId).ToList();
            return "0";
        }

        public string GetCityList(out List<DicCity> ModelList, string lic, string ProvinceId)
        {
            ModelList = Dict<DicCity>().Where(c => c.ProvId == ProvinceId).ToList();
            return "0";
        }

        public string GetBoroughList(out List<DicBorough> ModelList, string lic, string CityId)
        {
            ModelList = Dict<DicBorough>().Where(b => b.CityId == CityId).ToList();
            return "0";
        }

        public string GetAllDictHospitalInfo(out List<DictHospitalInfo> ModelList, string lic)
        {
            ModelList = Dict<DictHospitalInfo>();
            return "0";
        }

        public string GetHospitalList(out List<DictHospitalInfo> DHIList, string lic, string ProvinceId, string CityId, string BroId)
        {
            return Session.Read(lic, out DHIList, s => Dict<DictHospitalInfo>().Where(h => (string.IsNullOrEmpty(ProvinceId) || h.Province == ProvinceId)
                    && (string.IsNullOrEmpty(CityId) || h.City == CityId) && (string.IsNullOrEmpty(BroId) || h.Bro == BroId)).ToList());
        }

        /// <summary>
        /// The hospitals of the given hospital's city.
        /// </summary>
        public string GetHospitalInfoByCondition(out List<DictHospitalInfo> ddList, string lic, string hospitalID)
        {
            Session s = Session.Of(lic);
            DictHospitalInfo hospital = Hospital(hospitalID);
            ddList = s.Ok ? Dict<DictHospitalInfo>().Where(h => hospital != null && h.City == hospital.City).ToList() : null;
            return !s.Ok || hospital != null ? s.Result : "医院不存在";
        }

        public string GetCityAndAreaListByProvienceCode(out List<DDicAddress> citylist, out List<DDicAddress> arealist, string lic, string provinceCode)
        {
            Session s = Session.Of(lic);
            citylist = s.Ok ? Dict<DicCity>().Where(c => c.ProvId == provinceCode).Select(c => new DDicAddress { Code = c.CityId, Name = c.City, SjCode = c.ProvId }).ToList() : null;
            arealist = s.Ok ? Dict<DicBorough>().Where(b => b.ProvId == provinceCode).Select(b => new DDicAddress { Code = b.BoroId, Name = b.Borough, SjCode = b.CityId }).ToList() : null;
            return s.Result;
        }
        #endregion

        #region departments
        public string GetAllDictDept(out List<DictDept> ddList, string lic)
        {
            return Session.Read(lic, out ddList, s => Store.Rows<DictDept>(s.Hospital).OrderBy(d => d.Dorder).ToList());
        }

        public string GetICUDictDept(out List<DictDept> ddList, string lic)
        {
            return Session.Read(lic, out ddList, s => Store.Rows<DictDept>(s.Hospital).Where(d => d.isICU || d.isXSE).OrderBy(d => d.Dorder).ToList());
        }

        public string GetDictDept(out DictDept dd, string DeptID, string lic)
        {
            Session s = Session.Of(lic);
            dd = s.Ok ? Store.Rows<DictDept>(s.Hospital).Find(d => d.DeptID == DeptID) : null;
            return !s.Ok || dd != null ? s.Result : "科室不存在";
        }

        public string AddDictDept(DictDept dd, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (string.IsNullOrEmpty(dd.CName)) return "科室名称不能为空";
            if (string.IsNullOrEmpty(dd.DeptID)) dd.DeptID = Store.NewId().ToString();
            if (Store.Rows<DictDept>(s.Hospital).Exists(d => d.DeptID == dd.DeptID)) return "科室编码已存在";
            dd.HospitalID = s.Hospital;
            dd.EditDate = DateTime.Now;
            Store.Put(s.Hospital, dd, d => false);
            return "0";
        }

        public string ModDictDept(DictDept dd, string lic)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (string.IsNullOrEmpty(dd.CName)) return "科室名称不能为空";
            if (!Store.Rows<DictDept>(s.Hospital).Exists(d => d.DeptID == dd.DeptID)) return "科室不存在";
            dd.HospitalID = s.Hospital;
            dd.EditDate = DateTime.Now;
            Store.Put(s.Hospital, dd, d => d.DeptID == dd.DeptID);
            return "0";
        }

        public string GetICUKsxxList(out List<DICUKsxx> modelList, string lic)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<DICUKsxx>(s.Hospital).OrderBy(k => k.Year).ThenBy(k => k.ID).ToList());
        }

        /// <summary>
        /// Adds (ID 0), changes or (MDSTATE DEL) removes one ICU department record.
        /// </summary>
        public string SaveICUKsxxList(string lic, DICUKsxx model)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (model.MDSTATE == ModelState.DEL)
            {
                Store.Remove<DICUKsxx>(s.Hospital, k => k.ID == model.ID);
                return "0";
            }
            if (model.Year == 0) return "年份不能为空";
            if (model.ID == 0) model.ID = Store.NewId();
            model.HospitalID = s.Hospital;
            model.MDSTATE = ModelState.NONE;
            Store.Put(s.Hospital, model, k => k.ID == model.ID);
            return "0";
        }
        #endregion

        #region operations nothing in the tree calls
        public bool ExistsSsxyyList(string yycode) { throw new NotSupportedException(); }
        public string GetZhxxglList(out List<DZhxxglData> modellist, string lic, string yymc, string yybh) { throw new NotSupportedException(); }
        public string SaveZhxx(string lic, DZhxxglData model) { throw new NotSupportedException(); }
        public string GetConstLic() { throw new NotSupportedException(); }
        public string Logout(string lic) { throw new NotSupportedException(); }
        public string Charts(StatisticalCharts sc) { throw new NotSupportedException(); }
        public string SaveICUPatientLogParasList(ICUPatientLogParas ModelList, string lic) { throw new NotSupportedException(); }
        public string GetICUPatientLogParasList(out ICUPatientLogParas ModelList, string lic, string Year, string Month, string DeptID) { throw new NotSupportedException(); }
        public string GetHospitalInfo(out DictHospitalInfo mod, string lic, string HospitalId) { throw new NotSupportedException(); }
        public string GetAllPatientInfList(out List<PatientInf> piList, string lic) { throw new NotSupportedException(); }
        public string GetAllDictRiskFactor(out List<DictRiskFactor> drfList, string lic) { throw new NotSupportedException(); }
        public string GetHospitalInfectionByPatentID(out List<HospitalInfection> hiList, string lic, string zyid) { throw new NotSupportedException(); }
        public string AddDictRiskFactor(string lic, DictRiskFactor drf) { throw new NotSupportedException(); }
        public string AddDictInfectionDiagnose(string lic, DictInfectionDiagnose did) { throw new NotSupportedException(); }
        public string AddDictPathogen(string lic, DictPathogen dp) { throw new NotSupportedException(); }
        public string AddDictSpecimen(string lic, DictSpecimen ds) { throw new NotSupportedException(); }
        public string GetPublicVar(out PublicVar pv, string mLic) { throw new NotSupportedException(); }
        public string ModDelParFlag(bool delFlag, string mLic) { throw new NotSupportedException(); }
        public string InitServer(string mLic) { throw new NotSupportedException(); }
        public string SaveJysqdYmResult(string lic, List<DrugResultDto> modList) { throw new NotSupportedException(); }
        public string GetRepJysqdDataList(out List<DRepJysqdData> _modelList, string lic, string sjnumber) { throw new NotSupportedException(); }
        public string SaveYygrglxzdcb(string lic, List<InspectionItemDto> modList) { throw new NotSupportedException(); }
        #endregion
    }
}
