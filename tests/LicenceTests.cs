/*
 * Drives the licensing classes and forms with no activation or server available and checks that
 * every path reports an unlicensed or refused state. The paths are the fixed licence,
 * floating-licence lease requests and the lease-change callback, the licence dialog's labels, the
 * activation, server-configuration and licence-selection forms, and the settings converter. Forms
 * are shown so their controls exist, and the controls are found by name. The "WinForms" collection
 * keeps these tests from running alongside the other tests in that collection. The server form
 * does its work on a worker, so PostedQueue stands in as the synchronization context and runs the
 * posted callbacks on the test thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Cysalin.LimeLicence.Forms;
using Cysalin.LimeLicense;
using Cysalin.LimeLicense.TF;
using SydaVan.LL.Swift.Options.GeneralSettings;
using Xunit;

namespace SydaVan.Tests
{
    /// <summary>The licensing jobs against the refusing stand-ins: nothing here makes a licence valid.</summary>
    [Collection("WinForms")]
    public class LicenceTests
    {
        /// <summary>
        /// "Mailmark" is listed as an extra field and is also the feature name that the tests
        /// query.
        /// </summary>
        private static LicenceInfo Info() => new LicenceInfo
        {
            EXENAME = "SwiftSort",
            ApplicationGuid = "test-version-guid",
            ExtraFields = new[] { "Mailmark" }
        };

        /// <summary>
        /// Searches the whole control tree and takes the first match. A missing name throws
        /// IndexOutOfRangeException, which fails the test.
        /// </summary>
        private static Control Find(Control form, string name) => form.Controls.Find(name, true)[0];

        /// <summary>Runs on the test's thread what a worker posts back, as a form's message loop would.</summary>
        private sealed class PostedQueue : SynchronizationContext
        {
            /// <summary>
            /// The queue is concurrent because workers post to it while the test thread drains it.
            /// </summary>
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));

            /// <summary>
            /// Runs every queued action on the caller's thread, sleeps 10 ms and repeats until done
            /// is true or 20 seconds pass. The final assertion fails the test on timeout.
            /// </summary>
            public void RunUntil(Func<bool> done)
            {
                DateTime end = DateTime.Now.AddSeconds(20);
                while (!done() && DateTime.Now < end)
                {
                    while (posted.TryDequeue(out Action action))
                        action();
                    Thread.Sleep(10);
                }
                Assert.True(done());
            }
        }

        [Fact]
        public void FixedLicence_CheckIsRefused_NoFeaturesAndBandFromNoPermissions()
        {
            // seen starts non-null so that the later Assert.Null proves the band callback ran with
            // null permissions.
            LicensePermissions seen = new LicensePermissions();
            var licence = new FixedLicence(Info(), p => { seen = p; return p == null ? "none" : "band"; });

            Assert.False(licence.Valid);
            Assert.Equal(LicenceStatus.NotActivated, licence.LicenceStatus);
            Assert.Equal(Cysalin.LimeLicense.TA.IsGenuineResult.NotGenuine, licence.IsGenuineResult);
            Assert.Equal(0, licence.GraceDaysLeft);
            Assert.Null(licence.Permissions);
            Assert.Contains("NotActivated", licence.LicenceDetails);
            Assert.False(licence.IsFeatureLicensed("Mailmark"));
            Assert.Equal("none", licence.GetLicenceBand());
            Assert.Null(seen);
        }

        [Fact]
        public async System.Threading.Tasks.Task FloatLicence_LeaseRefused_AndLeaseChangeReachesCallback()
        {
            // Made off the test thread, so lease changes are posted to the thread pool.
            var licence = await System.Threading.Tasks.Task.Run(() => new FloatLicence(Info(), null));

            // With nothing listening, the lease is refused: RequestLease returns false and the
            // status is NoFreeLeases. A non-numeric port gives ServerError instead.
            Assert.False(licence.RequestLease(new ProxySettings { Server = "localhost", Port = "13000" }));
            Assert.True(licence.FailedToGetLease);
            Assert.Equal(LicenceStatus.NoFreeLeases, licence.LicenceStatus);
            Assert.False(licence.Valid);
            Assert.False(licence.IsFeatureLicensed("Mailmark"));

            Assert.False(licence.RequestLease(new ProxySettings { Server = "localhost", Port = "no port" }));
            Assert.Equal(LicenceStatus.ServerError, licence.LicenceStatus);

            // The native library reports an expired lease through the callback it was given.
            var reported = new ManualResetEventSlim();
            StatusArgs args = null;
            licence.LeaseChange += (s, e) => { args = e; reported.Set(); };
            // Invokes the non-public status handler by reflection with the expired code as a uint,
            // as the native library would call it.
            typeof(TurboFloat).GetMethod("OnStatus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(licence.TurboFloat, new object[] { (uint)TF_LeaseStatus.TF_CB_EXPIRED });
            // LeaseChange is raised on the thread pool, so the test waits up to 10 seconds for it.
            Assert.True(reported.Wait(10000));
            Assert.Equal(TF_LeaseStatus.TF_CB_EXPIRED, args.Status);
            Assert.Equal(LicenceStatus.Expired, licence.LicenceStatus);
            Assert.False(licence.Valid);
        }

        [Fact]
        public void LicenceDialog_ShowsUnlicensedState()
        {
            var settings = new SystemSettings { User = new AppUser { Name = "Ann", Company = new Company { CompanyName = "Acme" } } };
            // The dialog type is looked up by name with no namespace. GetType returns null if that
            // changes, and CreateInstance then throws.
            Type type = typeof(FixedLicence).Assembly.GetType("LicenceDialog");
            using (var dialog = (Form)Activator.CreateInstance(type, new FixedLicence(Info(), null), Info(), null, settings))
            {
                dialog.Show();
                Assert.Equal("Ann", Find(dialog, "labelX5").Text);
                Assert.Equal("Acme", Find(dialog, "labelX7").Text);
                Assert.Equal("SwiftSort", Find(dialog, "labelX10").Text);
                Assert.Equal("Unlicensed", Find(dialog, "labelX12").Text);
                Assert.Equal("Not Activated", Find(dialog, "labelX14").Text);
                Assert.Equal("-", Find(dialog, "labelX16").Text);
                Assert.Equal("No licensed features", Find(dialog, "labelX22").Text);
                // The last checked label stays empty while unlicensed.
                Assert.Equal("", Find(dialog, "labelX30").Text);
                dialog.Close();
            }
        }

        [Fact]
        public void FrmActivate_OnlineAndOfflineActivationFail()
        {
            using (var form = new frmActivate { LicenceInfo = Info() })
            {
                form.Show();
                Assert.Equal("Not Activated", Find(form, "lbl").Text);
                Assert.Equal("Activate", Find(form, "cmdOffline").Text);
                Assert.Equal("Save Request File", Find(form, "cmdSaveRequestFile").Text);

                ((Button)Find(form, "cmdOffline")).PerformClick();
                // The offline activation attempt fails; the label shows the failure, the status
                // stays NotActivated and no permissions are set.
                Assert.Equal("Activation failed", Find(form, "lbl").Text);
                Assert.Equal(LicenceStatus.NotActivated, form.ActivateLicenseStatus);
                Assert.False(form.LimeLmLicence.Valid);
                Assert.Null(form.Permissions);

                string file = Path.Combine(Path.GetTempPath(), "licence-request-" + Guid.NewGuid() + ".xml");
                // A failed request writes no file, and activating from that missing file also
                // returns false.
                Assert.False(form.LimeLmLicence.ActivationRequestToFile(file, "a@b.c"));
                Assert.False(File.Exists(file));
                Assert.False(form.LimeLmLicence.ActivateFromFile(file));
                Assert.False(form.LimeLmLicence.ActivatedOffline);
                form.Close();
            }
        }

        [Fact]
        public void FrmConfigServer_RetrievesNoLeaseOnItsWorker()
        {
            using (var form = new frmConfigServer(Info(), null))
            {
                form.Show();
                Find(form, "txtServerPath").Text = "localhost:13000";
                var ok = (Button)Find(form, "cmdServerPathOk");
                var queue = new PostedQueue();
                SynchronizationContext previous = SynchronizationContext.Current;
                // The queue is installed only around the click, so the handler captures it as the
                // context its worker posts back to. The previous context is restored immediately
                // afterwards.
                SynchronizationContext.SetSynchronizationContext(queue);
                ok.PerformClick();
                SynchronizationContext.SetSynchronizationContext(previous);
                // The result group becomes visible only after the posted callbacks run on this
                // thread.
                queue.RunUntil(() => Find(form, "grpRetrieved").Visible);
                Assert.Equal("No lease: NoFreeLeases", Find(form, "lblRetrieved").Text);
                Assert.False(Find(form, "grpHired").Visible);
                Assert.True(form.LimeLmLicence.FailedToGetLease);
                // After a failed lease, OK is re-enabled and the dialog result is not OK.
                Assert.True(ok.Enabled);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                form.Close();
            }
        }

        [Fact]
        public void FrmLicenceSelection_NoLicenceKeepsTheOriginalUnlicensedLicence()
        {
            // cmdParam opens frmActivate or frmConfigServer modally (tested above); a modal loop
            // under Mono would upset the other forms' workers, so only the no-licence path runs here.
            var original = new FixedLicence(Info(), null);
            using (var form = new frmLicenceSelection(original) { LicenceInfo = Info() })
            {
                form.Show();
                Assert.True(((RadioButton)Find(form, "rd1")).Checked);
                Assert.False(Find(form, "lblKeyNotRetrieved").Visible);
                ((Button)Find(form, "cmdNoLicence")).PerformClick();
                // Choosing no licence keeps the very instance passed in and closes the form with
                // Cancel.
                Assert.Same(original, form.Licence);
                Assert.False(form.Licence.Valid);
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                form.Close();
            }
        }

        [Fact]
        public void BaseSystemSettings_ConverterWorksForPropertyGrid()
        {
            var settings = new BaseSystemSettings();
            // ExpandableObjectConverter lets the grid expand the settings. Selecting them into a
            // grid must not throw.
            Assert.IsType<ExpandableObjectConverter>(TypeDescriptor.GetConverter(settings));
            using (var grid = new PropertyGrid())
                grid.SelectedObject = settings;
        }
    }
}
