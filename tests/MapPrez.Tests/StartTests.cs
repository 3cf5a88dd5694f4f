// Start (first start, expired trial), About and licence, Register credits (refused files),
// Check updates now, the ribbon timer's window scan (native user32 stand-in).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MapPrez.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartBeginsTheTrialAndKeepsItAfterARestart()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    // The trial start date is stamped at first start, so it must lie within the
                    // last minute, and after the restart it must read back unchanged.
                    DateTime started = ActiveOptions.CurrentOptions.TrialStartDate;
                    Assert.True(DateTime.Now - started < TimeSpan.FromMinutes(1));
                    s.Restart();
                    Assert.Equal(started, ActiveOptions.CurrentOptions.TrialStartDate);
                    // The first start grants 10 credits, and the restart must keep them and leave
                    // the ordinary ribbon groups showing.
                    Assert.Equal(10, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                    Assert.True(s.Ribbon.MapGroup.Visible);
                    Assert.False(s.Ribbon.TrialExpiredGroup.Visible);
                }
            });
            // Checked after Run returns, because Ui's timer fills Messages during the run; an
            // empty list means a first start shows no message box.
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void ExpiredTrialLeavesOnlyTheTrialExpiredGroup()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start(k =>
                {
                    // Going back exactly TrialPeriodInDays puts the start on the boundary. The
                    // expected outcome therefore treats the trial as expired from that moment,
                    // even with 10 credits left.
                    ActiveOptions.CurrentOptions.TrialStartDate = DateTime.Now.AddDays(-Ribbon_ToolBar.TrialPeriodInDays);
                    ActiveOptions.SaveOptionsToRegistry();
                    ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left = 10;
                    ActiveLicenseKey_and_Credits.SaveLicenseKey_and_CreditsToRegistry();
                }))
                {
                    Assert.True(s.Ribbon.TrialExpiredGroup.Visible);
                    Assert.Equal("Trial period expired", s.Ribbon.TrialExpiredGroup.Label);
                    Assert.False(s.Ribbon.MapGroup.Visible || s.Ribbon.POIpinpointsGroup.Visible || s.Ribbon.ConfigurationGroup.Visible);
                }
            });
            // Single also checks that exactly one message box appeared. Its text names 15 days,
            // the same span the About test adds to the start date.
            Assert.StartsWith("Trial period (15days) is expired.", Ui.Messages.Single());
        }

        [Fact]
        public void AboutShowsTheTrialEndAndTheCreditsLeft()
        {
            string ends = null, version = null, credits = null;
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    // Convert.ToString formats the date with the current culture, so the expected
                    // text matches however the dialog's label is built from the same date.
                    ends = Convert.ToString(ActiveOptions.CurrentOptions.TrialStartDate.AddDays(15));
                    s.Click("AboutAndLicenseButton");
                }
            }, f =>
            {
                // This handler gets every form that becomes visible, and it pressing OK is what
                // closes the About dialog.
                version = Ui.Find<Label>(f, "VersionLabel").Text;
                credits = Ui.Find<Label>(f, "CreditsLeftLabel").Text;
                Ui.Click(f, "OK");
            });
            // The version label is expected to hold the build text followed by the trial end date.
            Assert.Equal("1.0 Build 16. trial ends " + ends, version);
            Assert.Equal("10", credits);
        }

        [Fact]
        public void RegisterRefusesAMissingFileAndAFileThatIsNoKey()
        {
            string junk = Path.GetTempFileName();
            byte[] bytes = new byte[256];
            // The fixed seed writes the same 256 bytes on every run. This gives a file that exists
            // but is no key.
            new Random(7).NextBytes(bytes);
            File.WriteAllBytes(junk, bytes);
            try
            {
                Ui.Run(() =>
                {
                    using (AddInSession s = AddInSession.Start())
                    {
                        s.Click("RegisterCreditsButton");
                        // After both refusals, the credits, the used-licence hash list, the
                        // registry value and the used-licences file must all be untouched.
                        Assert.Equal(10, ActiveLicenseKey_and_Credits.CurrentLicenseKey_and_Credits.Credit_Left);
                        Assert.Empty(ActiveUsedLicensesList_from_Registry.CurrentUsedLicensesList.UsedLicenses_Hashes);
                        using (RegistryKey k = Registry.CurrentUser.OpenSubKey(ThisAddIn.MapPrezRegistryKey))
                            Assert.Null(k.GetValue(ThisAddIn.MapPrezRegistryUsedLicensesListValueName));
                        Assert.False(File.Exists(ActiveUsedLicensesList_from_File.UsedLicensesList_FileName));
                    }
                }, f =>
                {
                    // Clicked from the dialog's own loop, so the message boxes it opens get answered.
                    if (f is LicenseManagment) f.BeginInvoke((Action)(() =>
                    {
                        TextBox path = Ui.Find<TextBox>(f, "LicenseKeyFilePathTextBox");
                        // A path with ".missing" appended is not created by this test, so the
                        // first OK takes the missing-file branch, and the second takes the
                        // invalid-file branch.
                        path.Text = junk + ".missing";
                        Ui.Click(f, "OK");
                        path.Text = junk;
                        Ui.Click(f, "OK");
                        // Closing the dialog here lets the click on RegisterCreditsButton return,
                        // so the assertions after it can run.
                        f.Close();
                    }));
                });
                // The indexes follow the order in which the boxes became visible.
                Assert.Equal(2, Ui.Messages.Count);
                Assert.StartsWith("File \"" + junk + ".missing\" do not exist!", Ui.Messages[0]);
                Assert.StartsWith("File \"" + junk + "\" is not valid MapPrez license or credits file!", Ui.Messages[1]);
            }
            finally { File.Delete(junk); }
        }

        [Fact]
        public void CheckUpdatesNowSaysItIsNotAvailable()
        {
            Ui.Run(() => { using (AddInSession s = AddInSession.Start()) s.Click("CheckUpdatesNowButton"); });
            Assert.Equal(new[] { "This feature is not available in this release." }, Ui.Messages);
        }

        [Fact]
        public void TheRibbonTimersTickWithNoDroppedKeyFileOpensNothing()
        {
            Ui.Run(() =>
            {
                using (AddInSession s = AddInSession.Start())
                {
                    // Reflection reaches the private CloseWindowTimer field. Timer here resolves
                    // to the Windows Forms timer, because System.Threading is not imported.
                    Timer timer = (Timer)typeof(Ribbon_ToolBar).GetField("CloseWindowTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s.Ribbon);
                    Assert.True(timer.Enabled);
                    // Invoking the protected OnTick raises one tick at once, without waiting for
                    // the timer's interval.
                    typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { EventArgs.Empty });
                    // With no key file dropped, the tick must not open a licence management form.
                    Assert.Null(LicenseManagment.LastOpenedLicenseManagmentForm);
                }
            });
            Assert.Empty(Ui.Messages);
        }
    }
}
