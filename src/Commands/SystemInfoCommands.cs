using Microsoft.Win32;
using System.ComponentModel;
using System;
using System.Diagnostics;
using System.IO;
using TeltaTro.Mapping;

namespace TeltaTro.Commands
{
    /// <summary>
    /// System information commands class
    /// </summary>
    public class SystemInfoCommands : SimpleCommandBase
    {
        /// <summary>
        /// Returns true if this method instance can execute with the given parameter
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the method instance with the given parameter
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        public override void Execute(object parameter)
        {
            string strMsinfo32Path = String.Empty;
            if (GetMsinfo32Path(ref strMsinfo32Path))
            {
                try
                {
                    // A launch that fails with Win32Exception is ignored silently.
                    Process.Start(strMsinfo32Path);
                }
                catch (Win32Exception)
                {}
            }
        }
        /// <summary>
        /// returns the full path to the msinfo32.exe on the system and populates the ref parameter.
        /// </summary>
        /// <param name="strPath">path to msinfo32.exe</param>
        /// <returns>returns true if msinfo32.exe exists, else false</returns>
        private static bool GetMsinfo32Path(ref string strPath)
        {
            // strPath is always reset first, so the caller's value is never kept.
            strPath = String.Empty;
            object obj = null;
            RegistryKey regkey = Registry.LocalMachine;
            if (regkey != null)
            {
                regkey = regkey.OpenSubKey(@"Software\Microsoft\Shared Tools\MSInfo");
                if (regkey != null)
                {
                    // This value holds the full path of the executable.
                    obj = regkey.GetValue(@"Path");
                }
                if (obj == null)
                {
                    // As a fallback, this value holds only the folder, so the file name is
                    // appended.
                    regkey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Shared Tools Location");
                    if (regkey != null)
                    {
                        obj = regkey.GetValue(@"MSInfo");
                        if (obj != null)
                        {
                            strPath = Path.Combine(obj.ToString(), "MSInfo32.exe");
                        }
                    }
                }
                else
                {
                    strPath = obj.ToString();
                }

                try
                {
                    // Returns true only when the file exists. When neither value was found,
                    // strPath is empty, FileInfo throws ArgumentException, and the method returns
                    // false with strPath empty.
                    return new FileInfo(strPath).Exists;
                }
                catch (ArgumentException)
                {
                    strPath = String.Empty;
                }
            }

            return false;
        }
    }
}
