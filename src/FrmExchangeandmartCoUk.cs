/*
 * Shows a saved scraping session for one site and can carry on with the scrape it left unfinished.
 * The constructor loads the session from a JSON file beside the program, or starts from defaults.
 * ProsesContinue locks the controls and calls GetDetail, which runs on the UI thread. For each
 * target not yet done, GetDetail fetches the user record from the site's API and may add it as a
 * lead. It pauses a random interval between targets, then calls OnScrapingEnded, which unlocks the
 * form and saves the session through SaveSession.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmExchangeandmartCoUk : FrmWithCallBack
    {
        public AppSession Session { get; private set; }

        /// <summary>
        /// An environment variable can point the API calls at another host.
        /// </summary>
        private readonly string SiteUrl = Environment.GetEnvironmentVariable("EXCHANGEANDMART_URL") ?? "https://www.exchangeandmart.co.uk";

        /// <summary>
        /// The file name comes from Session.Code, so Session must be set before this is read.
        /// </summary>
        private string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Session.Code + ".json");

        public FrmExchangeandmartCoUk()
        {
            InitializeComponent();
            // The defaults, replaced by the saved session where there is one.
            Session = new AppSession("ExchangeandmartCoUk", "exchangeandmart.co.uk", new AppSettings());
            // This check already needs the default Session assigned above, because SessionFile
            // reads its Code.
            if (File.Exists(SessionFile))
                Session = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
            Result.Datas = Session.Results;
            // The button shows only when the saved session still has "SCRAPE" as its last process,
            // which OnScrapingEnded clears.
            BtnContinue.Visible = Session.LastProcess == "SCRAPE";
            SetLoadOption();
        }

        private void ProsesContinue()
        {
            BtnContinue.Visible = false;
            if (Session.LastProcess == "SCRAPE")
            {
                // The settings controls stay disabled for the whole run, while the start button
                // stays enabled as a Stop button.
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = TranslationText.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }

        /// <summary>
        /// Hide loading
        /// </summary>
        private void StopWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void SetLoadOption()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Filters are one per line and split only on CRLF, so lines ending in a bare LF
                // stay joined.
                Browser.InitFilterUrl(Session.Cfg.FilterUrls.Split(new[] { "\r\n" }, StringSplitOptions.None), CoreWebView2WebResourceContext.All);
            }
        }

        private void OnScrapingEnded()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = TranslationText.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            // Saving with false clears LastProcess, so Continue does not appear on the next
            // launch.
            Session.LastUpdate = DateTime.UtcNow;
            SaveSession(false);
        }

        /// <summary>
        /// Loads the details of each target not yet done, waiting between targets, until all are done or the user stops.
        /// </summary>
        private void GetDetail()
        {
            var rnd = new Random();
            var targets = Session.Targets.FindAll(t => !t.IsDone);
            // Progress counts targets already done, e.g. 10 targets with 4 done start at 6 of 10.
            Progres.Maximum = Session.Targets.Count;
            Progres.Value = Session.Targets.Count - targets.Count;
            // The loop ends early once Session.IsProcessing turns false.
            for (var i = 0; i < targets.Count && Session.IsProcessing; i++)
            {
                try
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        var user = JsonConvert.DeserializeObject<ExchangeandmartCoUkUser>(client.DownloadString(SiteUrl + "/api/users/" + targets[i].Id)).data;
                        // A user skipped for having no phone is still marked done, so it is not
                        // fetched again.
                        if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.phone))
                        {
                            Session.JmlIgnored++;
                        }
                        else
                        {
                            // A missing address becomes an empty one, and empty parts are left out
                            // of the join: "1 High St", null, "Leeds" gives "1 High St, Leeds".
                            var a = user.showroom_address ?? new ExchangeandmartCoUkShowroomAddress();
                            var address = new[] { a.addressLine1, a.addressLine2, a.locality, a.city, a.state, a.Pincode };
                            Result.Datas.Add(new Lead { Id = user.id.ToString(), Name = user.name, Phone = user.phone, Address = string.Join(", ", address.Where(s => !string.IsNullOrEmpty(s))) });
                            Result.ShowDatas();
                            Session.JmlInsert++;
                        }
                    }
                    // Only reached when nothing threw, so a failed target stays not done and is
                    // tried again on a later run.
                    targets[i].IsDone = true;
                }
                catch (Exception ex)
                {
                    Session.Logs.Add(new Log { Time = DateTime.Now, Message = targets[i].Id + ": " + ex.Message });
                }
                // Progress advances once per attempt, whether it failed or not.
                UpdateTotalSelectId();
                // Next excludes its upper bound, so adding 1 makes the maximum reachable: min 3
                // and max 5 wait 3, 4 or 5 seconds. Next throws when Min is greater than Max + 1,
                // and this line is outside the try.
                var end = DateTime.Now.AddSeconds(rnd.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1));
                do
                {
                    // Pumping messages keeps the form responsive, so a Stop click can be handled
                    // during the wait. There is no wait after the last target.
                    Application.DoEvents();
                    Thread.Sleep(20);
                } while (i < targets.Count - 1 && DateTime.Now < end && Session.IsProcessing);
            }
            OnScrapingEnded();
        }

        /// <summary>
        /// Writes the session to its file; scraping says whether a scrape is still under way, to be continued.
        /// </summary>
        private void SaveSession(bool scraping)
        {
            // Results and logs are copied into the session before it is serialized.
            Session.SetData(Result.Datas, Session.Logs);
            if (!scraping) Session.LastProcess = "";
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
        }

        private void UpdateTotalSelectId()
        {
            Progres.Value += 1;
        }
    }
}
