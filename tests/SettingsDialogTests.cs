/*
 * Drives FrmOlxBgSetting through a real modal show. Each test builds an AppSession, opens the
 * dialog, runs its steps from the Shown event, then checks the controls and session.Cfg. Controls
 * are looked up by name anywhere in the form's control tree. Together the tests pin down these
 * behaviours: loading fills the fields from the settings and shows the password decrypted. Phone
 * format, phone initial and the save-only box write into the settings as soon as they change.
 * Reset shows the defaults. Only OK copies the typed fields back.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;
using Z.ExtensionMethods;

public class SettingsDialogTests
{
    private static T Find<T>(Form form, string name) where T : Control
    {
        // Controls.Find with true searches nested controls, so fields inside tab pages are found.
        // A name that matches nothing makes the [0] index throw.
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>Shows the dialog, runs the steps once it is up, then closes it unless a step did.</summary>
    private static void Show(AppSession session, Action<FrmOlxBgSetting> steps)
    {
        using (var form = new FrmOlxBgSetting(session))
        {
            Exception error = null;
            // Steps run from Shown, so the form has loaded and its fields are filled before they
            // are read. Exceptions are caught and kept so that the form still closes and
            // ShowDialog returns; they are rethrown after that.
            form.Shown += (s, e) =>
            {
                try { steps(form); } catch (Exception ex) { error = ex; }
                // A step that clicked OK or Cancel has already set DialogResult, and that ends the
                // modal loop. Otherwise Close ends it, which leaves the result as Cancel.
                if (form.DialogResult == DialogResult.None) form.Close();
            };
            form.ShowDialog();
            if (error != null) throw error;
        }
    }

    private static AppSession Session()
    {
        // The password is stored RSA-encrypted under the key container SER_KEY_V1. The dialog
        // showing "secret" therefore shows that it decrypts on load.
        return new AppSession("test", "Test", new AppSettings
        {
            Username = "ana", Password = "secret".EncryptRSA("SER_KEY_V1"), PhoneFormat = "0XXXXXXXXX",
            FilterPhoneInitial = "88", IsSaveOnlyHasPhone = true, IntervalListMin = 2, IntervalListMax = 3,
            IntervalNextPageMin = 4, IntervalNextPageMax = 5, IntervalDetailMin = 6, IntervalDetailMax = 7, FilterUrls = "a.example",
        });
    }

    [Fact]
    public void OpeningShowsTheSessionSettingsAndTheTexts()
    {
        Show(Session(), form =>
        {
            Assert.Equal("ana", Find<UITextBox>(form, "Username").Text);
            Assert.Equal("secret", Find<UITextBox>(form, "Password").Text);
            Assert.Equal("0XXXXXXXXX", Find<UIComboBox>(form, "PhoneFormat").SelectedItem);
            Assert.Equal("88", Find<UITextBox>(form, "FilterPhoneInitial").Text);
            Assert.True(Find<UICheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            var intervals = new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
            Assert.Equal(new[] { "2", "3", "4", "5", "6", "7" }, Array.ConvertAll(intervals, n => Find<UITextBox>(form, n).Text));
            Assert.Equal("a.example", Find<UITextBox>(form, "FilterUrls").Text);
            Assert.Equal(BaseConfig<CT>.Current.Username, Find<UILabel>(form, "LblUsername").Text);
            Assert.Equal(BaseConfig<CT>.Current.FilterBlockedUrls, Find<UILabel>(form, "LblFilterUrls").Text);
            // Checks that the list and detail interval rows carry different label texts.
            Assert.NotEqual(Find<UILabel>(form, "LblIntervalDetail").Text, Find<UILabel>(form, "LblIntervalList").Text);
        });
    }

    [Fact]
    public void PhoneFormatAndInitialsReachTheSettingsAndTheFilterInfo()
    {
        var session = new AppSession("test", "Test", new AppSettings());
        Show(session, form =>
        {
            var info = Find<UILabel>(form, "FilterPhoneInitialInfo");
            // Index 1 of the phone format list is "0XXXXXXXXX". The setting changes at once, with
            // no OK click.
            Find<UIComboBox>(form, "PhoneFormat").SelectedIndex = 1;
            Assert.Equal("0XXXXXXXXX", session.Cfg.PhoneFormat);

            Find<UITextBox>(form, "FilterPhoneInitial").Text = "88";
            Assert.Equal("88", session.Cfg.FilterPhoneInitial);
            Assert.Contains("88", info.Text);

            // Clearing the initial empties the setting. The info label then loses "88" but still
            // ends with the PhoneInitial text.
            Find<UITextBox>(form, "FilterPhoneInitial").Text = "";
            Assert.Equal("", session.Cfg.FilterPhoneInitial);
            Assert.DoesNotContain("88", info.Text);
            Assert.EndsWith(BaseConfig<CT>.Current.PhoneInitial, info.Text);
        });
    }

    [Fact]
    public void TickingSaveOnlyWithPhoneReachesTheSettings()
    {
        var session = new AppSession("test", "Test", new AppSettings());
        Show(session, form => Find<UICheckBox>(form, "IsSaveOnlyHasPhone").Checked = true);
        Assert.True(session.Cfg.IsSaveOnlyHasPhone);
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        var defaults = new AppSettings();
        Show(Session(), form =>
        {
            // Reset refills the fields from a new AppSettings, and username and password come back
            // empty.
            Find<UISymbolButton>(form, "BtnReset").PerformClick();
            Assert.Equal("", Find<UITextBox>(form, "Username").Text);
            Assert.Equal("", Find<UITextBox>(form, "Password").Text);
            Assert.Equal(defaults.FilterPhoneInitial, Find<UITextBox>(form, "FilterPhoneInitial").Text);
            Assert.False(Find<UICheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            Assert.Equal(defaults.IntervalListMin.ToString(), Find<UITextBox>(form, "IntervalListMin").Text);
            Assert.Equal(defaults.IntervalDetailMax.ToString(), Find<UITextBox>(form, "IntervalDetailMax").Text);
            Assert.Equal(defaults.FilterUrls, Find<UITextBox>(form, "FilterUrls").Text);
        });
    }

    [Fact]
    public void OkWritesTheFieldsBackAndCancelDoesNot()
    {
        var session = Session();
        var urls = "a.example" + Environment.NewLine + "b.example";
        Action<FrmOlxBgSetting> type = form =>
        {
            Find<UITextBox>(form, "Username").Text = "bob";
            Find<UITextBox>(form, "Password").Text = "pw";
            Find<UITextBox>(form, "IntervalListMin").Text = "8";
            // "x" is not a number, so OK leaves IntervalDetailMax at its earlier value of 7.
            Find<UITextBox>(form, "IntervalDetailMax").Text = "x";
            Find<UITextBox>(form, "FilterUrls").Text = urls;
        };
        // Cancel leaves the settings as Session() built them: the username is still ana and the
        // list minimum is still 2.
        Show(session, form => { type(form); Find<Button>(form, "btnCancel").PerformClick(); });
        Assert.Equal("ana", session.Cfg.Username);
        Assert.Equal(2, session.Cfg.IntervalListMin);

        Show(session, form => { type(form); Find<Button>(form, "btnOK").PerformClick(); });
        Assert.Equal("bob", session.Cfg.Username);
        // The password is stored encrypted, not as typed. Reopening the dialog below shows "pw"
        // again, so it survives the round trip.
        Assert.NotEqual("pw", session.Cfg.Password);
        Assert.Equal(8, session.Cfg.IntervalListMin);
        Assert.Equal(7, session.Cfg.IntervalDetailMax);
        Assert.Equal(urls, session.Cfg.FilterUrls);
        Show(session, form => Assert.Equal("pw", Find<UITextBox>(form, "Password").Text));
    }
}
