/*
 * True only when the registry value is non-empty and the file is absent.
 */
using System.IO;
using Microsoft.Win32;

namespace SNCheck
{
    public static class PendingCheck
    {
         public static bool Check(string RegRoot, string SNName,string RegFile)
        {
             bool flag = false;
            // Null means the key is absent; a missing value returns the empty default.
            object k = Registry.GetValue(RegRoot, SNName, "");
            if(k == null||(k!=null&&k.ToString()==""))
            {
                flag = false;
            }
            else
            {
                flag = !(File.Exists(RegFile));
            }
            return flag;
        }
    }
}
