/*
 * Uploads a list of surgical-site monitoring records to a remote service after making sure a
 * licence is held in Pub.Lic. Without a licence, the credentials saved as user|Base64 ciphertext
 * in SJSB.xml under the current directory are decrypted with an RSA key from a named key container
 * and used to log in. If that fails, a login dialog runs and rewrites the file. Once a licence is
 * held, the upload asks the service for permission, CheckData maps each record's name to a
 * dictionary code, and then the list is sent. Service status strings use "0" for success.
 */
using SZXSBDTO;
using InfectionMonitor.UCControlLibrary.PubControls;
using IMService = IMServiceModel.IMService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace IXRIMEX
{
    /// <summary>
    /// 工作实时监测数字接口类
    /// </summary>
    public static class VSJSB
    {
        /// <summary>
        /// 导入工作实时监测
        /// </summary>
        /// <param name="modelList">工作实时监测数据（对象列表）</param>
        /// <returns>上报结果狂消息</returns>
        public static string ImportWkssjc(List<DWkssjcDr> modelList)
        {
            // Holds service status strings; "0" means success and is also what the caller gets
            // back after a successful upload.
            string strError = string.Empty;
            string _Path = string.Empty;
            bool isSuccess = false;
            string strLic = null;
            IMService.UserInfo userInfo = null;
            IMService.DictHospitalInfo hosInfo = null;
            // Set by GetWkssjcQx; false means the service did not grant the upload, and the method
            // waits five seconds before returning the timeout message.
            bool flag;

            try
            {
                // A licence left in Pub.Lic by an earlier call or login is reused, and the
                // credential file is skipped.
                if (string.IsNullOrEmpty(Pub.Lic))
                {
                    _Path = string.Format("{0}/SJSB.xml", Environment.CurrentDirectory).Replace("\\", "/");

                    isSuccess = false;
                    if (!File.Exists(_Path))
                    {
                        // A missing file goes straight to the dialog; otherwise GetUserAndPassword
                        // would create an empty file through OpenOrCreate.
                        isSuccess = EjectLogin(_Path);
                    }
                    else
                    {
                        var userAndPassword = GetUserAndPassword(_Path);
                        // An empty file gives an empty array, and a first line without exactly one
                        // '|' separator fails the length check; both count as unusable
                        // credentials.
                        if (userAndPassword == null || userAndPassword.Length != 2)
                        {
                            isSuccess = EjectLogin(_Path);
                        }
                        else
                        {
                            string disPassword;
                            try
                            {
                                disPassword = Decrypt(userAndPassword[1]);
                            }
                            catch (FormatException)
                            {
                                disPassword = null;
                            }
                            catch (CryptographicException)
                            {
                                disPassword = null;
                            }
                            // A password that cannot be decrypted brings up the login dialog; any
                            // exception from Login ends in the catch below and is reported as a
                            // connection failure.
                            strError = disPassword == null ? string.Empty : Pub.ImService.Login(out strLic, out userInfo, out hosInfo, userAndPassword[0], disPassword);
                            if ("0" != strError)
                            {
                                isSuccess = EjectLogin(_Path);
                            }
                            else
                            {
                                Pub.Lic = strLic;
                                isSuccess = true;
                            }
                        }
                    }

                    // If the dialog is cancelled, isSuccess stays false and strError is returned
                    // as it stands: empty when the file was missing or malformed, or the failed
                    // login status otherwise.
                    if (isSuccess)
                    {
                        strError = Pub.SurgeryMonitorClient.GetWkssjcQx(Pub.Lic, out flag);
                        if (strError != "0")
                        {
                            return string.Format("上报失败!\r\n{0}", strError);
                        }

                        if (!flag)
                        {
                            Thread.Sleep(5000);
                            return "上报超时!";
                        }

                        // CheckData writes codes into the records, so it must run before
                        // ImportWkssjcList sends the list.
                        strError = CheckData(ref modelList);
                        if (strError != "0")
                        {
                            return strError;
                        }

                        strError = Pub.SurgeryMonitorClient.ImportWkssjcList(Pub.Lic, modelList);
                    }
                }
                else
                {
                    // Runs the same permission, validation and upload sequence as the login
                    // branch, using the cached licence.
                    strError = Pub.SurgeryMonitorClient.GetWkssjcQx(Pub.Lic, out flag);
                    if (strError != "0")
                    {
                        return string.Format("上报失败!\r\n{0}", strError);
                    }

                    if (!flag)
                    {
                        Thread.Sleep(5000);
                        return "上报超时!";
                    }

                    strError = CheckData(ref modelList);
                    if (strError != "0")
                    {
                        return strError;
                    }

                    strError = Pub.SurgeryMonitorClient.ImportWkssjcList(Pub.Lic, modelList);
                }
            }
            catch (Exception e)
            {
                // Exceptions from the dialog, file access or encryption also end here and are
                // reported with the same message as network failures.
                strError = string.Format("网络连接失败!\r\n{0}", e.Message);
            }

            return strError;
        }
        /// <summary>
        /// Fetches the monitoring dictionary from the service and looks up each record's SssbName
        /// by Name. On a match, the dictionary Code is copied into Ssmc; unmatched names are
        /// collected. Returns the fetch status if it is not "0", then "0" when every name matched,
        /// otherwise a message listing the unknown names. For example, names A, B, A with only B
        /// known give "A," and the message.
        /// </summary>
        private static string CheckData(ref List<DWkssjcDr> modelList)
        {
            string Error = string.Empty;
            List<DWkssjcMxBase> ssjcZd = new List<DWkssjcMxBase>();
            Error = Pub.SurgeryMonitorClient.GetWkssjcZd(Pub.Lic, out ssjcZd);
            if (Error == "0")
            {
                string strError = string.Empty;
                foreach(var item in modelList)
                {
                    var s = ssjcZd.Find(n => n.Name == item.SssbName);
                    if (s == null)
                    {
                        // The duplicate check is a substring test, so a name contained in one
                        // already collected is not added again.
                        if (!strError.Contains(item.SssbName))
                        {
                            strError += item.SssbName;
                            strError += ",";
                        }
                    }
                    else
                    {
                        // Records are updated in place even when others fail to match, so on a
                        // mismatch the caller's list comes back partly mapped.
                        item.Ssmc = s.Code;
                    }
                }
                if (!string.IsNullOrEmpty(strError))
                {
                    Error = string.Format("{0}不在监测范围请核实导入数据是否正确!", strError);
                }
            }
            return Error;
        }
        /// <summary>
        /// Reads only the first line and splits it on '|'. The file is created if it is absent,
        /// because it is opened with OpenOrCreate and ReadWrite.
        /// </summary>
        private static string[] GetUserAndPassword(string _Path)
        {
            string[] userAndPassword = new string[] { };
            using (var stream = new System.IO.FileStream(_Path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
            {
                // Uses the same Encoding.Default that EjectLogin writes with.
                StreamReader reader = new StreamReader(stream, Encoding.Default);
                var str = reader.ReadLine();
                if (str != null)
                    userAndPassword = str.Split('|');
                reader.Close();
                stream.Close();
            }
            return userAndPassword;
        }
        /// <summary>
        /// Shows FrmLogin modally. On confirmation it stores the dialog's licence in Pub.Lic and
        /// overwrites the file with user|encrypted password, so a later call without a licence can
        /// log in without the dialog. Returns false and leaves the file untouched when the dialog
        /// is not confirmed.
        /// </summary>
        private static bool EjectLogin(string _Path)
        {
            bool result = false;
            FrmLogin login = new FrmLogin();
            if (login.ShowDialog() == true)
            {
                Pub.Lic = login.lic;
                StringBuilder sb = new StringBuilder();
                // A '|' inside the user name would produce more than two parts when read back,
                // which ImportWkssjc treats as invalid.
                sb.Append(string.Format("{0}|{1}", login.UserName, Encryption(login.Password)));
                using (var stream = new FileStream(_Path, FileMode.Create, FileAccess.Write))
                {
                    var f = new StreamWriter(stream, Encoding.Default);
                    f.Write(sb);
                    f.Close();
                    stream.Close();
                }
                result = true;
            }
            return result;
        }
        /// <summary>
        /// With fOAEP false the padding is PKCS#1 v1.5, which limits the input to the key size in
        /// bytes minus 11. The Base64 result keeps the ciphertext on one text line.
        /// </summary>
        private static string Encryption(string express)
        {
            CspParameters param = new CspParameters();
            param.KeyContainerName = "oa_erp_dowork";//密匙容器的名称，保持加密解密一致才能解密成功
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
            {
                byte[] cipherbytes;

                byte[] DataToEncrypt = ASCIIEncoding.Default.GetBytes(express);
                cipherbytes = rsa.Encrypt(DataToEncrypt, false);
                return Convert.ToBase64String(cipherbytes);
            }
        }
        /// <summary>
        /// Reverses Encryption. Bad Base64 throws FormatException, and a wrong key or damaged data
        /// throws CryptographicException; ImportWkssjc catches both.
        /// </summary>
        private static string Decrypt(string ciphertext)
        { 
            CspParameters param = new CspParameters();
            param.KeyContainerName = "oa_erp_dowork";//密匙容器的名称，保持加密解密一致才能解密成功
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(param))
            {
                byte[] encryptdata = Convert.FromBase64String(ciphertext);//将字符串解密base64
                byte[] decryptdata = rsa.Decrypt(encryptdata, false);//RSACryptoServiceProvider这个类是使用RSA解密的
                return Encoding.Default.GetString(decryptdata);//将解密后的byte[]数组转化为原来的字符串;
            }
        }
    }
}
