/*
 * Creates the directory named by the first command-line argument if it is missing, then gives the
 * Everyone group full control over it, inherited below. The group's name is looked up through WMI
 * by its well-known SID.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;

namespace changeGrants
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args )
        {
            // Without an argument nothing happens, and the returned success flag is ignored.
            if (args.Length != 0)
            {
                CrearDirectorioConPermisos(args[0]);
            }
        }



        public static String ObtenerNombreGrupoEveryOne()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ACCOUNT");

            foreach (ManagementObject result in searcher.Get())
            {
                // S-1-1-0 is the well-known SID of Everyone, so matching on it finds the group
                // whatever its localized name.
                if (result["SID"].ToString() == "S-1-1-0") // Todos
                {
                    return result["Name"].ToString();
                }

            }


            // An empty name results when no account has that SID.
            return "";

        }


        public static Boolean CrearDirectorioConPermisos(String ruta)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(ruta);
            try
            {
                if (!dirInfo.Exists)
                {
                    Directory.CreateDirectory(ruta);                                              //Creamos el directorio
                }
                var directorySecurity = dirInfo.GetAccessControl();

                // These inheritance flags extend the rule to files and subfolders inside the
                // directory.
                var accessRule = new FileSystemAccessRule(ObtenerNombreGrupoEveryOne(), FileSystemRights.FullControl,
                      InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);
                
                directorySecurity.AddAccessRule(accessRule);
                
                directorySecurity.SetAccessRule(accessRule);

                // Only this call writes the edited ACL back to disk.
                dirInfo.SetAccessControl(directorySecurity);                                              //Aplicamos los cambios

                return true;
            }
            catch (System.SystemException)
            {     //Retornamos falso
                // Any system exception, such as denied access, ends as false.
                return false;
            }
        }




    }
}
