using System;
using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    public partial class FrmExchangeandmartCoUk : FrmWithCallBack
    {
        private void ProsesContinue()
        {
            BtnContinue.Visible = false;
            if (Session.LastProcess == "SCRAPE")
            {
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
                var tlist = Session.Cfg.FilterUrls.Split(new[] { "\r\n" }, StringSplitOptions.None);
                Browser.InitFilterUrl(tlist, CoreWebView2WebResourceContext.All);
            }
        }

        private void AxScrapingHandler()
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

            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void UpdateTotalSelectId()
        {
            Progres.Value += 1;
        }
    }
}
