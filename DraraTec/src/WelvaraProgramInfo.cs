/*
 * Fixed product name, assembly metadata, about text and image file names for the hospital
 * infection information management system.
 */
namespace DraraTec
{
    public class WelvaraProgramInfo
    {
        public const string Name = "医院感染信息管理系统";
        public const string AssemblyTitle = "医院感染信息管理系统";
        public const string AssemblyDescription = "医院感染信息管理系统";
        public const string AssemblyCompany = "";
        public const string AssemblyProduct = "医院感染信息管理系统";
        public const string AssemblyCopyright = "Copyright ©  2014";
        public const string AssemblyTrademark = "医院感染信息管理系统";

        /// <summary>
        /// The "\n" splits the about text into two lines when it is shown.
        /// </summary>
        public const string About = "医院感染信息管理系统，提高医院感染管理工作效率和质量。\n专注医疗行业软件研发、医疗质量管理。";
      
        public const string Picon = "logo_zx.png";
        public const string Icon = "zx.ico";
    }
}
