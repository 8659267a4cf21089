using System;
using System.Reflection;

namespace GalnoRex
{
    public class ProjectInfo
    {   //CommonAppDataPath   
        public static string CommonAppDataPath
        {
            get
            {
                string strCommonAppData;
                string bpgCompanyTitle;
                string bpgAppTitle;
                Assembly bpgAssembly = Assembly.GetExecutingAssembly();
                bpgCompanyTitle = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(bpgAssembly, typeof(AssemblyCompanyAttribute), false)).Company;
                bpgAppTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(bpgAssembly, typeof(AssemblyTitleAttribute), false)).Title;
                strCommonAppData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), bpgCompanyTitle, bpgAppTitle);
                return strCommonAppData;
            }
        }
    }
}
