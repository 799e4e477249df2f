/*
 * Runs one update cycle for a running program: it asks the update server whether the installed
 * version is current, downloads the installer when it is not, checks it by MD5 against the
 * server's value, and later runs it. The work is asynchronous: CheckForNewVersions and
 * DownloadNewVersion start web requests, and Web_provider_OnCambioPeticion routes each completion
 * by the CheckStatus passed as the request tag, and each step ends by raising UpdateDataChanged.
 * The server reply in xml_check_result, check_status and product_status are shared between steps,
 * so downloading and the installer path helpers need a reply loaded first. A finished download
 * saves that reply as a flag file, which makes the next check skip the server and report
 * ReadyForInstall until InstallNewVersion deletes it.
 */
using System;
using System.Diagnostics;
using System.Xml;
using Elredor.WebHelper;
using System.IO;
using System.Security.Cryptography;

namespace Elredor.UpdateManager
{
    /// <summary>
    /// Main Updater class, checks, downloads, installs new versions
    /// Start with the constructor and ends with UpdateDataChanged event
    /// with a structure CheckUpdateData (@see CheckUpdateData)
    /// containing Current version, Newer versiones available, download progreso
    /// etc
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// Constructor which needs a Process object and a FileVersionInfo object
        /// to do the work
        /// </summary>
        /// <param name="process_to_update">Process running</param>
        /// <param name="process_info">Info about the process (FileName, Version etc)</param>
        public Updater(Process process_to_update, FileVersionInfo process_info)
        {
            // Counts DownloadNewVersion calls over the whole life of this instance; nothing resets
            // it after a successful download.
            download_retries = 0;
            xml_check_result = new XmlDocument();
            check_status = CheckStatus.Initialized;
            product_status = ProductStatus.Unknown;

            this.process_to_update = process_to_update;
            this.process_info = process_info;

            // The completion handler is attached here, before any request can be started, so no
            // completion is lost.
            web_provider = new WebWrapper(Properties.Settings.Default.UpdateServerUrl);
            web_provider.OnCambioPeticion += Web_provider_OnCambioPeticion;

            // Each instance appends to its own log file, whose name carries the time of
            // construction.
            log_file = new FileStream(GetLogFile(), FileMode.Append, FileAccess.Write);
        }
		
		/// <summary>
		/// Check if there is a version downloaded ready to install
		/// </summary>
		/// <returns>bool, true -> ok there is a version ready false -> No version to install</returns>
        public bool IsThereAVersionReadyToInstall()
        {
            WriteLog("comprobando si hay una version lista para instalar");

            Boolean ret = false;
            String sXmlFile = GetFlagPendingInstallPath();

            // Only the existence of the flag file is checked here; CheckForNewVersions loads its
            // contents.
            if (File.Exists(sXmlFile))
            {
                ret = true;
            }

            return ret;
        }
		
		/// <summary>
		/// Invoke a process to check for new versions.
		/// It's used for an asynchronous check. 
		/// WARNING one string parameter is needed (name of  the process to be updated).
		/// </summary>
		/// <returns>bool, always true</returns>
        public bool CheckForNewVersionsInNewProcess()
        {
            this.WriteLog("Invocando comprobacion en nuevo proceso");

            // Closes this instance's log stream, then starts the separate updater executable with
            // the updated program's path in quotes as its one argument, so a path with spaces
            // stays one argument; it does not wait, and the launch result is not used.
            log_file.Close();
            Common.ExecProcess(UPDATER_EXE_NAME, "\"" + process_info.FileName + "\"", false, false);

            return true;
        }
        /// <summary>
        /// Always returns true; the real outcome comes later through UpdateDataChanged, either at
        /// once from the saved flag file or when the server reply arrives.
        /// </summary>
        public bool CheckForNewVersions()
        {
            if (this.IsThereAVersionReadyToInstall())
            {
                WriteLog("Nueva version lista para instalar previamente descargada");

                String sXmlFile = GetFlagPendingInstallPath();

                // The reply saved by an earlier download takes the place of a server call, and
                // progress 100 reports that the download is already complete.
                xml_check_result.Load(sXmlFile);
                ProcessCheckStatusXML();
                check_status = CheckStatus.ReadyForInstall;
                NotifyCheckUpdatechange(100, false);
            }
            else
            {

                this.WriteLog("Buscando nuevas version en servidor");

                check_status = CheckStatus.CheckingVersion;
                String parametros = String.Format("producto={0}&version={1}",
                                                  Path.GetFileNameWithoutExtension(process_info.FileName),
                                                  process_info.ProductVersion.Substring(0, Math.Min(8, process_info.ProductVersion.Length)));
                this.WriteLog(parametros);

                // check_status is passed as the request tag, so the handler later treats this
                // completion as a version check reply.
                web_provider.InvocarAsincrono(Acciones.POST, "checkversion", parametros, null, ContentType.APPLICATION_X_WWW_FORM_URLENCODED, check_status);

            }

            return true;
        }
        public bool DownloadNewVersion()
        {
            download_retries++;
            // With a limit of 3, the fourth call returns false; ProcessEndDownload relies on this
            // to stop retrying after repeated checksum mismatches.
            if (download_retries > MAX_DOWNLOAD_RETRIES)
            {
                this.WriteLog("MAXIMO NUMERO DE INTENTOS DE DESCARGA...");
                return false;
            }

            // A version_correcta of "1" means there is nothing to download; the method then
            // returns true and raises no event.
            bool VersionIsOk = xml_check_result.DocumentElement.SelectSingleNode("version_correcta").InnerText == "1";

            if (!VersionIsOk)
            {
                String InstallerFilename = GetInstallerFileName();

                // An installer finished in an earlier run is reused: ProcessEndDownload is given a
                // null stream, so it skips the checksum and goes straight to writing the flag
                // file.
                if (File.Exists(InstallerFilename))
                {
                    WriteLog("Version para descargar descargada previamente");
                    ProcessEndDownload(null, false);
                }
                else
                {
                    WriteLog("Descargando nueva version");

                    check_status = CheckStatus.DownloadingNewVersion;

                    FileStream tempFile = null;
                    try
                    {
                        String TempFilepath = GetTempInstallerFileName();
                        // OpenOrCreate opens an existing partial file without truncating it. If
                        // the open fails, for example because the file is locked, tempFile stays
                        // null and the error branch below runs.
                        tempFile = new FileStream(TempFilepath, FileMode.OpenOrCreate, FileAccess.Write);
                    }
                    catch
                    {

                    }

                    if (tempFile != null)
                    {
                        Uri urlDescarga = new Uri(xml_check_result.DocumentElement.SelectSingleNode("uri_descarga").InnerText);
                        WriteLog(urlDescarga.ToString());
                        // The open stream goes to the web wrapper, and ProcessEndDownload closes
                        // it when the download-complete notice arrives.
                        web_provider.DescargarFichero(urlDescarga, tempFile, check_status);
                    }
                    else
                    {
                        this.WriteLog("ERROR : Imposible abrir fichero de instalacion para escritura ¿algun otro updater quizás?");
                        // Reported with error set, so the event carries no version fields.
                        NotifyCheckUpdatechange(0, true);
                    }
                }

            }

            return true;
        }
        /// <summary>
        /// Asks the process to close its main window and waits with no timeout. Returns true when
        /// there is no process or when it has exited.
        /// </summary>
        public bool CloseParentProcess()
        {
            WriteLog("Esperando que el proceso padre termine");
            bool bOk = true;
            if (process_to_update != null)
            {
                bOk = process_to_update.HasExited;
                if (!bOk)
                {
                    process_to_update.CloseMainWindow();
                    process_to_update.WaitForExit();
                    bOk = process_to_update.HasExited;
                }
            }
            return bOk;
        }
        public bool InstallNewVersion()
        {
            WriteLog("Ejecutando instalador nueva version nueva version");

            // The result is not checked, so the installer is launched even if the program is still
            // running.
            this.CloseParentProcess();

            String InstallerFileName = GetInstallerFileName();

            if (File.Exists(InstallerFileName))
            {
                WriteLog("Ejecutando instalador");
                // The installer is started without waiting, and the flag file below is deleted
                // right away, whether or not an installer was found.
                Common.ExecProcess(InstallerFileName, String.Empty, false, false);
            }
            else
            {
                WriteLog("Instalador no encontrado");
            }

            String FlagFilePath = GetFlagPendingInstallPath();

            // File.Delete does not throw when the file is already missing.
            File.Delete(FlagFilePath);

            return true;
        }
        private int download_retries;
        private void WriteLog(String log_message)
        {
            // Each entry is the local time, the message and a newline, written as UTF-8 and
            // flushed at once so earlier entries survive a crash.
            String message = String.Format("{0} --> {1} {2} ", DateTime.Now, log_message, Environment.NewLine);
            var utfString = new System.Text.UTF8Encoding();

            byte[] toWrite = utfString.GetBytes(message);

            this.log_file.Write(toWrite, 0, toWrite.Length);
            this.log_file.Flush();
        }
        private string GetLogFile()
        {
            // The name is the construction time followed by the fixed log name; hh is a 12-hour
            // clock with no AM/PM marker.
            return String.Format("{0}\\{1}_{2}", GetUpdaterFolder(), DateTime.Now.ToString("dd_MM_yyy_hh_mm_ss"), UPDATER_LOG_FILE);
        }
        private string GetFlagPendingInstallPath()
        {
            return String.Format("{0}\\{1}", GetUpdaterFolder(), UPDATER_XML_FILE);
        }
        private string GetUpdaterFolder()
        {
            // The folder is relative to the updated program's own folder and is created on demand,
            // so every path helper that calls this may create it.
            String InstallerFolder = Path.GetDirectoryName(process_info.FileName) + "\\" + UPDATER_DIR;
            if (!Directory.Exists(InstallerFolder))
            {
                Directory.CreateDirectory(InstallerFolder);
            }
            return InstallerFolder;
        }
        private string GetTempInstallerFileName()
        {
            String InstallerFolder = GetUpdaterFolder();

            String sVersion = xml_check_result.DocumentElement.SelectSingleNode("version").InnerText;
            String sUrlDescarga = xml_check_result.DocumentElement.SelectSingleNode("uri_descarga").InnerText;

            // For a download URI ending in "setup.msi" and version "2.1", this gives
            // "<folder>\setup_2.1.part"; the Path methods work on the URI text.
            String InstallerFilename = String.Format("{0}\\{1}_{2}.part", InstallerFolder,
                                                    Path.GetFileNameWithoutExtension(sUrlDescarga),
                                                    sVersion);

            return InstallerFilename;
        }
        private string GetInstallerFileName()
        {
            String InstallerFolder = GetUpdaterFolder();

            String sVersion = xml_check_result.DocumentElement.SelectSingleNode("version").InnerText;
            String sUrlDescarga = xml_check_result.DocumentElement.SelectSingleNode("uri_descarga").InnerText;

            // The final name matches the temporary one but keeps the URI's extension, giving
            // "<folder>\setup_2.1.msi" for the same example.
            String InstallerFilename = String.Format("{0}\\{1}_{2}{3}", InstallerFolder,
                                                    Path.GetFileNameWithoutExtension(sUrlDescarga),
                                                    sVersion,
                                                    Path.GetExtension(sUrlDescarga));

            return InstallerFilename;
        }
        private string GetInstallerReadyToInstall()
        {
            return string.Empty;
        }
        private bool ProcessCheckStatusXML()
        {
            bool isError = false;
            // The whole reply is written to the log before it is read.
            var writer = new StringWriter();
            xml_check_result.Save(writer);
            this.WriteLog(writer.ToString());

            // A root element named ERROR marks a failed check. Otherwise the reply must hold
            // version_correcta and, when that is not "1", obligatoria.
            if (xml_check_result.DocumentElement.Name != "ERROR")
            {
                bool isUpdated = xml_check_result.DocumentElement.SelectSingleNode("version_correcta").InnerText == "1";
                if (isUpdated)
                {
                    WriteLog("Producto correctamente actualizado");
                    product_status = ProductStatus.UpToDate;
                }
                else
                {
                    bool mandatory = xml_check_result.DocumentElement.SelectSingleNode("obligatoria").InnerText == "1";
                    WriteLog("Producto con versiones mas recientes");
                    product_status = mandatory ? ProductStatus.UpdateMandatory : ProductStatus.UpdatePending;
                }
            }
            else
            {
                isError = true;
            }
            return isError;
        }
        private void ProcessCheckStatusResult(Stream checkResult)
        {
            xml_check_result.Load(checkResult);
            bool isError = ProcessCheckStatusXML();
            // A version check result is always reported with progress 0.
            NotifyCheckUpdatechange(0, isError);
        }
        public string GetMD5HashFromFile(string file_name)
        {
            FileStream file = new FileStream(file_name, System.IO.FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();

            // Gives uppercase hex with no dashes; for example bytes 0A 1B become "0A1B". The
            // comparison in ProcessEndDownload is case-sensitive, so the server's firma must match
            // this form.
            return BitConverter.ToString(retVal).Replace("-", "");   // Devuelve String en HEX
        }
        private void ProcessEndDownload(FileStream installer, bool isError)
        {
            if (isError)
            {
                NotifyCheckUpdatechange(100, true);
                return;
            }

            if (installer != null)
            {
                // The stream must be closed here because the file is opened again for hashing.
                installer.Flush();
                installer.Close();

                String sCheckSum = xml_check_result.DocumentElement.SelectSingleNode("firma").InnerText;
                String TempFilepath = GetTempInstallerFileName();
                String InstallerHashCheck = GetMD5HashFromFile(TempFilepath);

                if (sCheckSum == InstallerHashCheck)
                {
                    // File.Move throws if the target exists; DownloadNewVersion only starts a
                    // download when that file is absent.
                    File.Move(TempFilepath, GetInstallerFileName());
                }
                else
                {
                    this.WriteLog("No coincide en checksum del fichero");
                    // The bad file is deleted and a new download starts; its completion runs this
                    // method again. The return stops the flag file from being written for the
                    // rejected file.
                    File.Delete(TempFilepath);
                    bool ret = DownloadNewVersion();
                    if (!ret)
                    {
                        NotifyCheckUpdatechange(100, true);
                    }
                    return;
                }
            }

            this.WriteLog("descarga terminada");
            check_status = CheckStatus.NewVersionDownloaded;

            String FlagFilePath = GetFlagPendingInstallPath();

            // Saving the reply as the flag file makes IsThereAVersionReadyToInstall return true
            // from now on.
            xml_check_result.Save(FlagFilePath);
            NotifyCheckUpdatechange(100, false);
        }
        public event EventHandler<CheckUpdateData> UpdateDataChanged;
        protected virtual void OnUpdateDataChanged(CheckUpdateData e)
        {
            if (UpdateDataChanged != null)
                UpdateDataChanged(this, e);
        }
        private void NotifyCheckUpdatechange(int progress, bool error)
        {
            CheckUpdateData check_data = new CheckUpdateData();

            check_data.CurrentCheckStatus = check_status;
            check_data.CurrentProductStatus = product_status;
            check_data.Progress = progress;
            check_data.Error = error;

            // On error the reply may be an ERROR document, so version fields are read only on
            // success.
            if (!error)
            {
                check_data.VersionInstalada = this.xml_check_result.DocumentElement.SelectSingleNode("version_instalada").InnerText;
                check_data.Version = this.xml_check_result.DocumentElement.SelectSingleNode("version").InnerText;
            }

            OnUpdateDataChanged(check_data);
        }
        private void CleanUpdateProcess()
        {
            this.WriteLog("Limpiando ficheros temporales y descargas");
            try
            {
                // These path helpers read the loaded reply; if it lacks the needed elements, the
                // exception is caught and only logged.
                String TempFilepath = GetTempInstallerFileName();
                String InstallerFilename = GetInstallerFileName();

                if (File.Exists(TempFilepath))
                {
                    File.Delete(TempFilepath);
                }

                if (File.Exists(InstallerFilename))
                {
                    File.Delete(InstallerFilename);
                }
            }
            catch
            {
                this.WriteLog("Error limpiando ficheros temporales y descargas");
            }
        }
        private void Web_provider_OnCambioPeticion(Object sender, ArgumentoProgresoPeticionWebService e)
        {

            // A failed check and a failed download are handled alike: partial and final installer
            // files are removed and an error is reported at progress 0.
            if (e.Estado == EstadoPeticion.TERMINADO_CON_ERRORES)
            {
                this.WriteLog("Error en web service");
                CleanUpdateProcess();
                NotifyCheckUpdatechange(0, true);
                return;
            }

            // Pedidor carries back the tag given when the request was started, which tells a check
            // reply from a download.
            CheckStatus status = (CheckStatus)e.Pedidor;

            if (e.IsAllDone)
            {
                switch (status)
                {
                    case CheckStatus.CheckingVersion:
                        ProcessCheckStatusResult(e.Resultado);
                        break;
                    case CheckStatus.DownloadingNewVersion:
                        Boolean is_error = e.Estado == EstadoPeticion.TERMINADO_CON_ERRORES;
                        ProcessEndDownload((FileStream)e.Resultado, is_error);
                        break;
                    default:
                        break;
                }
            }
            else if (status == CheckStatus.DownloadingNewVersion)
            {
                // Progress notices in between are passed on only for downloads; those for a
                // version check are ignored.
                NotifyCheckUpdatechange(e.Porcentaje, false);
            }
        }

        private Process process_to_update;
        private FileVersionInfo process_info;
        private WebWrapper web_provider;
        private CheckStatus check_status;
        private ProductStatus product_status;
        /// <summary>
        /// Holds the latest server reply, or the one loaded from the flag file; most private
        /// helpers and notifications read from it.
        /// </summary>
        private XmlDocument xml_check_result;

        /// <summary>
        /// Max retries when download a version
        /// </summary>
        private static int MAX_DOWNLOAD_RETRIES = 3;

        /// <summary>
        /// Namem of the directory to save temp data
        /// </summary>
        private static string UPDATER_DIR = "temp\\upgrade";

        /// <summary>
        /// Filename of the a flag when a version is ready to install
        /// </summary>
        private static string UPDATER_XML_FILE = ".update_manager.xml";

        /// <summary>
        /// Name of the log file
        /// </summary>
        private static string UPDATER_LOG_FILE = "update_manager.log";

        /// <summary>
        /// Name of the updater process
        /// </summary>
        private static string UPDATER_EXE_NAME = "ElredorUpdater.exe";

        /// <summary>
        /// Opened in the constructor; WriteLog writes to it until CheckForNewVersionsInNewProcess
        /// closes it.
        /// </summary>
        private FileStream log_file;
    }
}
