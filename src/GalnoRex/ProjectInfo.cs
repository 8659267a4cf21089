/*
 * Builds a machine-wide data folder path by joining the common application data folder with the
 * executing assembly's company and title attributes.
 */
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
                string bpgCompanyTitle;
                string bpgAppTitle;
                Assembly bpgAssembly = Assembly.GetExecutingAssembly();
                // If either attribute is absent, the cast yields null and reading Company or Title
                // throws NullReferenceException.
                bpgCompanyTitle = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(bpgAssembly, typeof(AssemblyCompanyAttribute), false)).Company;
                bpgAppTitle = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(bpgAssembly, typeof(AssemblyTitleAttribute), false)).Title;
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), bpgCompanyTitle, bpgAppTitle);
            }
        }
    }
}
