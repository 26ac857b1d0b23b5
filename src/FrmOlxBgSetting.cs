using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmOlxBgSetting : Sunny.UI.UIEditForm
    {
        private AppSession Session;
        private bool SdhInit;
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmOlxBgSetting(AppSession session)
        {
            InitializeComponent();
            this.Session = session;

            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (this.SdhInit) SetFilterPhoneInitial();
        }

        private void FrmOlxBgSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(Session.Cfg);
            this.SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            var cfg = new AppSettings();
            this.SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit) SetFilterPhoneInitial();
        }

        private void FrmOlxBgSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK) return;
            int ToInt(Sunny.UI.UITextBox box, int old) => int.TryParse(box.Text, out var value) ? value : old;

            Session.Cfg.Username = Username.Text;
            Session.Cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Password.Text.EncryptRSA("SER_KEY_V1");

            Session.Cfg.IntervalListMin = ToInt(IntervalListMin, Session.Cfg.IntervalListMin);
            Session.Cfg.IntervalListMax = ToInt(IntervalListMax, Session.Cfg.IntervalListMax);

            Session.Cfg.IntervalNextPageMin = ToInt(IntervalNextPageMin, Session.Cfg.IntervalNextPageMin);
            Session.Cfg.IntervalNextPageMax = ToInt(IntervalNextPageMax, Session.Cfg.IntervalNextPageMax);

            Session.Cfg.IntervalDetailMin = ToInt(IntervalDetailMin, Session.Cfg.IntervalDetailMin);
            Session.Cfg.IntervalDetailMax = ToInt(IntervalDetailMax, Session.Cfg.IntervalDetailMax);

            Session.Cfg.FilterUrls = FilterUrls.Text;
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";

            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false) Password.Text = cfg.Password.DecryptRSA("SER_KEY_V1");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();

            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();

            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var texts = Sunny.UI.BaseConfig<CT>.Current;

            this.Text = texts.Options;
            this.TabOptions.Text = texts.Options;
            this.TabFilters.Text = texts.Filters;

            this.LblLogin.Text = texts.Login;
            this.LblUsername.Text = texts.Username;
            this.LblPassword.Text = texts.Password;
            this.LblOptions.Text = texts.Options;
            this.IsSaveOnlyHasPhone.Text = texts.IsSaveOnlyHasPhone;

            this.LblInterval.Text = texts.Interval;
            this.LblIntervalList.Text = texts.GetList;
            this.LblIntervalNextPage.Text = texts.NextPage;
            this.LblIntervalDetail.Text = texts.GetDetail;
            this.LblSecond1.Text = this.LblSecond2.Text = this.LblSecond3.Text = texts.Seconds;

            this.LblFilterUrls.Text = texts.FilterBlockedUrls;
            this.BtnReset.Text = texts.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            var filter = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("懻", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    var strCode = StringHelper.GetBetween(PhoneFormat.Text, "⸛", "츾");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        var initials = FilterPhoneInitial.Text.Split("뫐");
                        var filters = new List<string>();
                        foreach (var initial in initials) filters.Add(strCode + initial + "琨琨");
                        filter = String.Join("됢됮", filters);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("Error : " + ex.Message, "瑭瑚瑚瑇瑚");
            }
            this.FilterPhoneInitialInfo.Text = filter + "ઠમ" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
