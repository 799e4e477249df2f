/*
 * Tests the update manager against a local VendorServer that serves installer files named after
 * the product, with a version and an optional _obligatoria suffix. The test assembly's Updater
 * file is copied as the product, so its file version is the installed one, and the updater's
 * settings are pointed at the server by reflection. Check drives one check through the
 * UpdateDataChanged events, starting a download when a version is pending, and collects the events
 * up to the last. Some tests run FrmUpdateViewer on the test thread with Application.Run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Elredor.UpdateManager;
using Xunit;

namespace Tests
{
    public class UpdaterTests : IDisposable
    {
        private readonly string installers = NewFolder();
        private readonly string productFolder = NewFolder();
        private readonly string product;
        private readonly int port = FreePort();
        private readonly VendorServer.VendorServer server;

        public UpdaterTests()
        {
            // The port is part of the product name, so installer file names made from it are
            // unique to this test.
            product = Path.Combine(productFolder, "Producto" + port + ".exe");
            // The product is a copy of the Updater assembly, so FileVersionInfo reads its version
            // as the installed one.
            File.Copy(typeof(Updater).Assembly.Location, product);
            server = new VendorServer.VendorServer(port, installers, new Dictionary<string, string>());
            PointUpdaterAt("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            server.Stop();
        }

        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void PointUpdaterAt(string url)
        {
            Type settings = typeof(Updater).Assembly.GetType("Elredor.UpdateManager.Properties.Settings");
            // Gets the static Default instance of the generated Settings class and changes the
            // server URL in memory. This affects every Updater created afterwards in the process.
            System.Configuration.SettingsBase porDefecto = (System.Configuration.SettingsBase)settings.GetProperty("Default").GetValue(null);
            porDefecto["UpdateServerUrl"] = url;
        }

        private string Installer(string name, string content)
        {
            // The installer name is the product name plus the given suffix, for example
            // Producto51234_2.0.0.exe.
            string path = Path.Combine(installers, Path.GetFileNameWithoutExtension(product) + name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>Checks as the viewer does, downloading a pending version after running beforeDownload; returns every event up to the last.</summary>
        private List<CheckUpdateData> Check(Action beforeDownload)
        {
            Updater updater = new Updater(null, FileVersionInfo.GetVersionInfo(product));
            List<CheckUpdateData> eventos = new List<CheckUpdateData>();
            ManualResetEventSlim fin = new ManualResetEventSlim();
            updater.UpdateDataChanged += (sender, e) =>
            {
                // Events may arrive on other threads, so the list is filled under a lock.
                lock (eventos) eventos.Add(e);
                bool pendiente = e.CurrentProductStatus == ProductStatus.UpdatePending || e.CurrentProductStatus == ProductStatus.UpdateMandatory;
                // A pending version seen at CheckingVersion starts the download after
                // beforeDownload runs. A null beforeDownload, an error, or any status but
                // DownloadingNewVersion ends the check, so download progress events keep the wait
                // going.
                if (!e.Error && e.CurrentCheckStatus == CheckStatus.CheckingVersion && pendiente && beforeDownload != null)
                {
                    beforeDownload();
                    updater.DownloadNewVersion();
                }
                else if (e.Error || e.CurrentCheckStatus != CheckStatus.DownloadingNewVersion) fin.Set();
            };
            updater.CheckForNewVersions();
            Assert.True(fin.Wait(30000));
            Thread.Sleep(1100);
            return eventos;
        }

        private string UpdateFolder(string file)
        {
            return Path.Combine(productFolder, "temp", "upgrade", file);
        }

        [Fact]
        public void DownloadsAPendingVersionVerifiesItAndKeepsItReadyForInstall()
        {
            Installer("_2.0.0.exe", "instalador 2.0.0");
            Installer("_1.5.0_obligatoria.exe", "instalador 1.5.0");

            List<CheckUpdateData> eventos = Check(() => { });

            // Of the two waiting versions, the newer 2.0.0 is downloaded although only 1.5.0 is
            // mandatory. The first event still reports the installed 1.0.0.
            Assert.Equal(ProductStatus.UpdatePending, eventos[0].CurrentProductStatus);
            Assert.Equal("1.0.0", eventos[0].VersionInstalada);
            CheckUpdateData ultimo = eventos[eventos.Count - 1];
            Assert.False(ultimo.Error);
            Assert.Equal(CheckStatus.NewVersionDownloaded, ultimo.CurrentCheckStatus);
            Assert.Equal("2.0.0", ultimo.Version);
            // The downloaded copy is named after the installer file with the version appended.
            string nombre = Path.GetFileNameWithoutExtension(product) + "_2.0.0_2.0.0.exe";
            Assert.Equal("instalador 2.0.0", File.ReadAllText(UpdateFolder(nombre)));
            Assert.True(File.Exists(UpdateFolder(".update_manager.xml")));

            // A second check, with no download, finds the downloaded version and reports it ready
            // for install as its only event.
            List<CheckUpdateData> otraVez = Check(null);
            Assert.Single(otraVez);
            Assert.Equal(CheckStatus.ReadyForInstall, otraVez[0].CurrentCheckStatus);
            Assert.Equal(ProductStatus.UpdatePending, otraVez[0].CurrentProductStatus);
        }

        [Fact]
        public void TheViewerRunsAVersionReadyForInstallAndCloses()
        {
            string instalado = Path.Combine(productFolder, "instalado");
            Installer("_2.0.0.exe", "#!/bin/sh\ntouch " + instalado + "\n");
            Check(() => { });
            // The downloaded script must be executable before the viewer can run it.
            Process.Start("chmod", "+x " + UpdateFolder(Path.GetFileNameWithoutExtension(product) + "_2.0.0_2.0.0.exe")).WaitForExit();

            FrmUpdateViewer viewer = new FrmUpdateViewer();
            viewer.Use(new Updater(null, FileVersionInfo.GetVersionInfo(product)));
            // Blocks until the viewer closes after starting the installer.
            Application.Run(viewer);

            Assert.False(File.Exists(UpdateFolder(".update_manager.xml")));
            // The installer runs in a process of its own, so its file is awaited for up to 100 ×
            // 50 ms = 5 s.
            for (int i = 0; i < 100 && !File.Exists(instalado); i++) Thread.Sleep(50);
            Assert.True(File.Exists(instalado));
        }

        [Fact]
        public void AViewerHiddenByItsUserIsShownAgainOnItsOwnThreadToRunAMandatoryVersion()
        {
            Installer("_2.0.0_obligatoria.exe", "instalador 2.0.0");
            FrmUpdateViewer viewer = new FrmUpdateViewer();
            Updater updater = new Updater(null, FileVersionInfo.GetVersionInfo(product));
            // The user closes the window, which hides it to the notification area, while the check
            // goes on; hiding it and showing it again each re-create its handle.
            List<int> hilos = null;
            // hilos stays null until the window is closed, so only handles created afterwards are
            // counted.
            viewer.HandleCreated += (sender, e) => { if (hilos != null) hilos.Add(Thread.CurrentThread.ManagedThreadId); };
            updater.UpdateDataChanged += (sender, e) =>
            {
                // Close is invoked on the viewer's thread during the check, as a user's click
                // would be.
                if (e.CurrentCheckStatus == CheckStatus.CheckingVersion) viewer.Invoke(new Action(() => { hilos = new List<int>(); viewer.Close(); }));
            };
            viewer.Use(updater);
            Application.Run(viewer);

            int ui = Thread.CurrentThread.ManagedThreadId;
            // Two handle creations, for hiding and for showing again, both on the thread that runs
            // Application.Run.
            Assert.Equal(new[] { ui, ui }, hilos);
            // Installed: the flag file that keeps a version ready is gone.
            Assert.True(File.Exists(UpdateFolder(Path.GetFileNameWithoutExtension(product) + "_2.0.0_obligatoria_2.0.0.exe")));
            Assert.False(File.Exists(UpdateFolder(".update_manager.xml")));
        }

        [Fact]
        public void AnUpToDateProductEndsAtTheCheck()
        {
            Installer("_1.0.0_obligatoria.exe", "instalador 1.0.0");

            List<CheckUpdateData> eventos = Check(() => { });

            Assert.Single(eventos);
            Assert.False(eventos[0].Error);
            Assert.Equal(ProductStatus.UpToDate, eventos[0].CurrentProductStatus);
        }

        [Fact]
        public void AWrongChecksumIsRetriedUntilTheRetriesRunOut()
        {
            string instalador = Installer("_3.0.0_obligatoria.exe", "instalador 3.0.0");

            // Changes the installer on the server after the check and before the download, so the
            // downloaded file no longer matches.
            List<CheckUpdateData> eventos = Check(() => File.AppendAllText(instalador, " alterado"));

            Assert.Equal(ProductStatus.UpdateMandatory, eventos[0].CurrentProductStatus);
            Assert.True(eventos[eventos.Count - 1].Error);
            Assert.False(File.Exists(UpdateFolder(".update_manager.xml")));
            Assert.Empty(Directory.GetFiles(UpdateFolder(""), "*.exe"));
            // Three downloads reach 100 % before the final error, and nothing downloaded or
            // flagged is kept.
            Assert.Equal(3, eventos.FindAll(e => !e.Error && e.CurrentCheckStatus == CheckStatus.DownloadingNewVersion && e.Progress == 100).Count);
        }

        [Fact]
        public void AnUnknownProductOrAnUnreachableServerEndsAsAnError()
        {
            Installer("X_2.0.0.exe", "de otro producto");
            // Installer prefixes the product name, so this file is Producto<port>X_2.0.0.exe,
            // which matches no version of the product.
            Assert.True(Check(() => { })[0].Error);

            server.Stop();
            List<CheckUpdateData> eventos = Check(() => { });
            // With the server stopped, the check ends with a single error event.
            Assert.Single(eventos);
            Assert.True(eventos[0].Error);
        }
    }
}
