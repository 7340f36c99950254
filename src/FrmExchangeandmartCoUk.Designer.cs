using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmExchangeandmartCoUk
    {
        private UIComboBox Category;
        private UITextBox LimitResults;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnExportToExcel;
        private ProgressBar Progres;
        private UILabel Waiting;
        private WebView2 Browser;
        private LeadGrid Result;
        private Timer TimerWaiting;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;

        private void InitializeComponent()
        {
            Text = "exchangeandmart.co.uk";
            ClientSize = new Size(960, 600);
            Category = new UIComboBox { Bounds = new Rectangle(10, 10, 150, 25) };
            LimitResults = new UITextBox { Bounds = new Rectangle(170, 10, 60, 25) };
            SaveToList = new UIComboBox { Bounds = new Rectangle(240, 10, 150, 25) };
            BtnAddList = new UISymbolButton { Bounds = new Rectangle(395, 10, 60, 25), Text = "Add" };
            BtnRefreshList = new UISymbolButton { Bounds = new Rectangle(460, 10, 70, 25), Text = "Refresh" };
            BtnProses = new UISymbolButton { Bounds = new Rectangle(10, 45, 90, 28), Text = TranslationText.Current.Start };
            BtnContinue = new UISymbolButton { Bounds = new Rectangle(105, 45, 90, 28), Text = "Continue" };
            BtnOtherOptions = new UISymbolButton { Bounds = new Rectangle(200, 45, 90, 28), Text = TranslationText.Current.Options };
            BtnActions = new UISymbolButton { Bounds = new Rectangle(295, 45, 90, 28), Text = "Actions" };
            BtnExportToExcel = new UISymbolButton { Bounds = new Rectangle(390, 45, 120, 28), Text = "Export to Excel", Visible = false };
            Progres = new ProgressBar { Bounds = new Rectangle(520, 48, 250, 22), Visible = false };
            Waiting = new UILabel { Bounds = new Rectangle(780, 48, 170, 22), Text = "Loading..." };
            Result = new LeadGrid { Bounds = new Rectangle(10, 85, 640, 505), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, ReadOnly = true, AllowUserToAddRows = false };
            Browser = new WebView2 { Bounds = new Rectangle(660, 85, 290, 505), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnProses, BtnContinue, BtnOtherOptions, BtnActions, BtnExportToExcel, Progres, Waiting, Result, Browser });

            TimerWaiting = new Timer { Interval = 1000, Enabled = true };
            timerSaveSetting = new Timer { Interval = 10000 };
            timerSaveToDb = new Timer { Interval = 10000 };

            BtnContinue.Click += (s, e) => ProsesContinue();
            BtnProses.Click += (s, e) => Session.IsProcessing = false;
            BtnOtherOptions.Click += (s, e) =>
            {
                using (var frm = new FrmExchangeandmartCoUkSetting(Session)) frm.ShowDialog(this);
            };
            TimerWaiting.Tick += (s, e) => StopWaiting();
            timerSaveSetting.Tick += (s, e) => SaveSession(true);
        }
    }
}
