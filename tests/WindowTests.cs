/*
 * Drives the main window and its Options dialog end to end on the UI thread, against local site
 * files and a sample session copied from the stubs folder. Start sets up the session file and the
 * site URL before it builds the form. Options queues the dialog work with BeginInvoke before it
 * clicks the button, because ShowDialog blocks and the queued callback then runs inside the
 * dialog's modal loop. Private controls and fields are reached by reflection through F.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class WindowTests
{
    /// <summary>
    /// Resolves four directories up from the test binaries to the stubs folder, which holds the
    /// sample session and the site files.
    /// </summary>
    static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
    /// <summary>
    /// The window reads and writes this session file, and each start deletes or replaces it.
    /// </summary>
    static readonly string SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExchangeandmartCoUk.json");
    /// <summary>
    /// Key container name for the RSA password tests; the dialog must use the same container for
    /// the round trip to match.
    /// </summary>
    const string Key = "WED_20200220_elvorio";

    /// <summary>
    /// GetField returns null for an unknown name, so a renamed field fails here with a
    /// NullReferenceException.
    /// </summary>
    static T F<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static string Text(object form, string name) => F<Control>(form, name).Text;

    /// <summary>
    /// PerformClick raises Click only when the button can be selected, which is why the form must
    /// be shown first.
    /// </summary>
    static void Click(object form, string name) => F<Button>(form, name).PerformClick();

    // The main window as the program starts it, on the sample session or on none, against the site stand-in's files.
    static FrmExchangeandmartCoUk Start(bool sample)
    {
        // File.Delete does nothing when the file is absent, so Start(false) leaves no session at
        // all.
        File.Delete(SessionFile);
        if (sample) File.Copy(Path.Combine(Stubs, "ExchangeandmartCoUk.json"), SessionFile);
        Environment.SetEnvironmentVariable("EXCHANGEANDMART_URL", new Uri(Path.Combine(Stubs, "site")).AbsoluteUri);
        var form = new FrmExchangeandmartCoUk();
        // Showing the form runs its Load handlers and makes its buttons clickable.
        form.Show();
        // Zero detail interval, so the scrape waits no time between targets.
        form.Session.Cfg.IntervalDetailMin = form.Session.Cfg.IntervalDetailMax = 0;
        return form;
    }

    // Opens Options with the window's button and runs act inside the dialog.
    static void Options(FrmExchangeandmartCoUk main, Action<FrmExchangeandmartCoUkSetting> act)
    {
        // Holds any failure from inside the dialog so it can be rethrown after ShowDialog returns.
        Exception error = null;
        main.BeginInvoke((Action)(() =>
        {
            // Runs inside the dialog's modal loop, so the dialog is already open; Single fails if
            // no dialog or more than one is open.
            var dialog = Application.OpenForms.OfType<FrmExchangeandmartCoUkSetting>().Single();
            try { act(dialog); } catch (Exception e) { error = e; }
            // Closing the dialog ends ShowDialog, which lets the Click below return.
            dialog.Close();
        }));
        Click(main, "BtnOtherOptions");
        if (error != null) throw new Exception("in the dialog", error);
    }

    [Fact]
    public void OptionsShowTheSessionSettings()
    {
        using (var main = Start(false))
        {
            // Values set on the session before the dialog opens must appear in its fields, with
            // the password shown decrypted.
            main.Session.Cfg.Username = "dealer";
            main.Session.Cfg.Password = "secret".EncryptRSA(Key);
            main.Session.Cfg.IntervalDetailMax = 9;
            Options(main, d =>
            {
                Assert.Equal("dealer", Text(d, "Username"));
                Assert.Equal("secret", Text(d, "Password"));
                Assert.Equal("9", Text(d, "IntervalDetailMax"));
                Assert.Equal(TranslationText.Current.ResetDefault, Text(d, "BtnReset"));
            });
        }
    }

    [Fact]
    public void ResetDefaultPutsDefaultsInTheFields()
    {
        using (var main = Start(true))
            Options(main, d =>
            {
                Click(d, "BtnReset");
                // The sample session has URL filters, so this shows that Reset restores the
                // defaults (detail maximum 5, no filters) and not the saved values.
                Assert.Equal("5", Text(d, "IntervalDetailMax"));
                Assert.Equal("", Text(d, "FilterUrls"));
            });
    }

    [Fact]
    public void OkStoresTheFields()
    {
        using (var main = Start(false))
        {
            Options(main, d =>
            {
                F<Control>(d, "Password").Text = "pw";
                F<Control>(d, "IntervalDetailMin").Text = "7";
                F<Control>(d, "FilterUrls").Text = "*/ads/*\n";
                // The accept button runs the OK handler, which stores the fields and closes the
                // dialog.
                d.AcceptButton.PerformClick();
            });
            var cfg = main.Session.Cfg;
            // The stored password is encrypted, but it decrypts back to the typed text.
            Assert.NotEqual("pw", cfg.Password);
            Assert.Equal("pw", cfg.Password.DecryptRSA(Key));
            Assert.Equal(7, cfg.IntervalDetailMin);
            // The trailing newline is dropped from the stored filters.
            Assert.Equal("*/ads/*", cfg.FilterUrls);
        }
    }

    [Fact]
    public void OkWithAnIntervalThatIsNotANumberShowsAnErrorAndStoresNothing()
    {
        using (var main = Start(false))
        {
            string shown = null;
            Options(main, d =>
            {
                F<Control>(d, "Username").Text = "dealer";
                F<Control>(d, "IntervalListMax").Text = "x";
                // Queued before the click, so it runs in the error box's modal loop and closes it;
                // Last is the newest open form, and it equals d only when no box opened.
                d.BeginInvoke((Action)(() =>
                {
                    var box = Application.OpenForms.Cast<Form>().Last();
                    shown = box == d ? null : box.Text;
                    box.Close();
                }));
                d.AcceptButton.PerformClick();
                // A rejected OK keeps the dialog open, so its DialogResult stays None.
                Assert.Equal(DialogResult.None, ((Form)d).DialogResult);
            });
            Assert.Equal(TranslationText.Current.Options, shown);
            // Nothing is stored, not even the valid Username, and IntervalListMax keeps its
            // default of 5.
            Assert.Equal("", main.Session.Cfg.Username);
            Assert.Equal(5, main.Session.Cfg.IntervalListMax);
        }
    }

    [Fact]
    public void PhoneFormatAndInitialsUpdateThePreview()
    {
        using (var main = Start(false))
            Options(main, d =>
            {
                // With International format, initials "7，1" preview as "+447；" and "+441；". With
                // National they preview as "07；" and "01；".
                F<ComboBox>(d, "PhoneFormat").SelectedIndex = 0;
                F<Control>(d, "FilterPhoneInitial").Text = "7，1";
                Assert.StartsWith("+447；\r\n+441；\n", Text(d, "FilterPhoneInitialInfo"));
                F<ComboBox>(d, "PhoneFormat").SelectedIndex = 1;
                Assert.StartsWith("07；\r\n01；\n", Text(d, "FilterPhoneInitialInfo"));
            });
    }

    [Fact]
    public void SessionReadAtStartShowsContinue()
    {
        // Continue is visible only when a session file exists at start.
        using (var main = Start(true)) Assert.True(F<Control>(main, "BtnContinue").Visible);
        using (var main = Start(false)) Assert.False(F<Control>(main, "BtnContinue").Visible);
    }

    [Fact]
    public void ContinueLoadsTheTargetsAndSavesTheSession()
    {
        using (var main = Start(true))
        {
            main.Session.Cfg.IsSaveOnlyHasPhone = true;
            // The sample session has two targets; with phone-only saving, one lead is kept, one is
            // counted as ignored, and the progress bar reaches 2.
            Click(main, "BtnContinue");
            Assert.Equal("1 High Street, Leeds, LS1 1AA", Assert.Single(F<LeadGrid>(main, "Result").Datas).Address);
            Assert.Equal(1, main.Session.JmlIgnored);
            Assert.Equal(2, F<ProgressBar>(main, "Progres").Value);
        }
        // Disposing the window saves the session: LastProcess is cleared, every target is marked
        // done, and the one result with a phone is stored.
        var saved = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
        Assert.Equal("", saved.LastProcess);
        Assert.All(saved.Targets, t => Assert.True(t.IsDone));
        Assert.Equal("01632 960001", Assert.Single(saved.Results).Phone);
    }

    [Fact]
    public void TargetThatFailsToLoadIsLoggedAndNotDone()
    {
        using (var main = Start(true))
        {
            // Target "404" fails to load, so it is logged with its id as a prefix and left not
            // done while the other two finish.
            main.Session.Targets.Insert(0, new LeadTarget { Id = "404" });
            Click(main, "BtnContinue");
            Assert.StartsWith("404: ", Assert.Single(main.Session.Logs).Message);
            Assert.Equal(new[] { false, true, true }, main.Session.Targets.Select(t => t.IsDone));
        }
    }

    [Fact]
    public void StopEndsTheScrapePartWay()
    {
        using (var main = Start(true))
        {
            // Queued so that Stop is clicked while Continue is running; the first target finishes,
            // the second does not, and the button reads Start again.
            main.BeginInvoke((Action)(() => Click(main, "BtnProses")));
            Click(main, "BtnContinue");
            Assert.Equal(new[] { true, false }, main.Session.Targets.Select(t => t.IsDone));
            Assert.Equal(TranslationText.Current.Start, Text(main, "BtnProses"));
        }
    }

    [Fact]
    public void FilterUrlsReachTheBrowser()
    {
        // The sample session's filter lines reach the browser in order.
        using (var main = Start(true))
            Assert.Equal(new[] { "*://*.doubleclick.net/*", "*/ads/*" }, F<WebView2>(main, "Browser").CoreWebView2.Filters);
    }

    [Fact]
    public void LoadingSignEndsOnItsTimer()
    {
        using (var main = Start(false))
        {
            var waiting = F<Control>(main, "Waiting");
            Assert.True(waiting.Visible);
            // Pumps messages for up to 10 s so the 1 s timer can tick, and stops early once the
            // sign hides.
            for (var end = DateTime.Now.AddSeconds(10); waiting.Visible && DateTime.Now < end; Thread.Sleep(50)) Application.DoEvents();
            Assert.False(waiting.Visible);
        }
    }
}
