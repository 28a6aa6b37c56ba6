/*
 * Creates a Windows file share for a folder through the WMI Win32_Share class and its Create
 * method. The input parameters are filled in, Create is invoked, and its numeric ReturnValue is
 * turned into either success or an exception with a short text. Every exception raised inside the
 * try, whether from WMI itself or from that mapping, is caught and shown in a message box, so the
 * caller never receives an error.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace Quasaren.Common.Base.FileAndFolder
{
    public static class Management
    {
        public static void ShareFolder(string FolderPath, string ShareName, string Description)
        {
            try
            {
                // The ManagementClass for Win32_Share gives access to its static Create method,
                // and GetMethodParameters returns the parameter object that InvokeMethod takes.
                ManagementClass managementClass = new ManagementClass("Win32_Share");
                ManagementBaseObject inputParameter = managementClass.GetMethodParameters("Create");
                inputParameter["Description"] = Description;
                inputParameter["Name"] = ShareName;
                // Trailing backslashes are removed, so D:\Video\ becomes D:\Video and a drive root
                // such as D:\ becomes D:.
                inputParameter["Path"] = FolderPath.TrimEnd('\\');
                inputParameter["Type"] = 0x0; // Disk Drive

                // Failures at the WMI level surface as exceptions from InvokeMethod, while a
                // refused share request comes back only as a code in ReturnValue.
                ManagementBaseObject outputParameter =
                    managementClass.InvokeMethod("Create", inputParameter, null);

                // ReSharper disable once JoinDeclarationAndInitializer
                uint returnValue;

                // ReSharper disable once RedundantAssignment
                // ReSharper disable once TooWideLocalVariableScope
                returnValue = (UInt32)outputParameter.Properties["ReturnValue"].Value;
                // Code 0 returns normally. Each listed code throws with its label, any other value
                // throws the generic text, and all of these land in the catch below.
                switch (returnValue)
                {
                    case 0:     // Success
                        break;
                    case 2:  // Access Denied
                        throw new Exception("Access Denied");     
                    case 8:  // Unknown Failure
                        throw new Exception("Unknown Failure");   
                    case 9:  // Invalid Name
                        throw new Exception("Invalid Name");      
                    case 10:  // Invalid Level
                        throw new Exception("Invalid Level");    
                    case 21: // Invalid Parameter
                        throw new Exception("Invalid Parameter");
                    case 22:      // Duplicate Share
                        throw new Exception("Duplicate Share");          
                    case 23:      // Redirected Path
                        throw new Exception("Redirected Path");
                    case 24:     // Unknown Device or Directory
                        throw new Exception("Unknown Device or Directory");  
                    case 25:     // Net Name Not Found
                        throw new Exception("Net Name Not Found");
                    default:     // Unknown Error
                        throw new Exception("Folder cannot be shared.");
                }
            }
            catch (Exception ex)
            {
                // The message box is the only report of failure; the method returns normally
                // either way, with no return value or exception for the caller.
                MessageBox.Show(ex.Message, "error!");
            }
        }
    }
}
