/*
 * Drives the settings dialog the way a user would. Each test builds an AppSession and shows the
 * form so its Load handler fills the controls. It then finds controls by name across both tab
 * pages, types text or clicks buttons, and checks the form or session.Cfg. FillAndClickOk is the
 * one path here that saves through OK. Parallel runs are turned off for the whole assembly because
 * one test swaps the process-wide Console.Error, and the form registers itself in the static
 * App.TranslateForms list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Z.ExtensionMethods;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class FrmYalwaComPySettingTests
    {
        /// <summary>
        /// Fixed tail of the initials info label: a literal followed by CT.Current.PhoneInitial, so
        /// the expectations follow the translated text. With no initials or no phone format, the
        /// label shows only this.
        /// </summary>
        private static readonly string FixedInfo = "仅执行一次" + CT.Current.PhoneInitial;
        /// <summary>
        /// Same order as Intervals(), so index i pairs a text box name with the matching
        /// AppSettings value in array comparisons.
        /// </summary>
        private static readonly string[] IntervalNames = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };

        /// <summary>
        /// Settings as they would be stored. The password goes through EncryptRSA, so the dialog
        /// must decrypt it to show "secret", and every interval value differs so a swapped field
        /// shows up.
        /// </summary>
        private static AppSettings StoredCfg()
        {
            return new AppSettings
            {
                Username = "alice",
                Password = "secret".EncryptRSA(""),
                PhoneFormat = "format(0day);",
                FilterPhoneInitial = "812",
                IsSaveOnlyHasPhone = true,
                IntervalListMin = 2,
                IntervalListMax = 6,
                IntervalNextPageMin = 3,
                IntervalNextPageMax = 7,
                IntervalDetailMin = 4,
                IntervalDetailMax = 8,
                FilterUrls = "a.com"
            };
        }

        /// <summary>
        /// Construction alone is not enough. WinForms raises Load only on first show, and the field
        /// values appear only after the Load handler the designer wires has run.
        /// </summary>
        private static FrmYalwaComPySetting Open(AppSession session)
        {
            var form = new FrmYalwaComPySetting(session);
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested controls too, because the fields sit inside the tab pages; a misspelt
        /// name throws on [0] rather than returning null.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static string Text(Form form, string name)
        {
            return Find<Control>(form, name).Text;
        }

        /// <summary>
        /// Setting Text raises TextChanged when the value changes, so the form's change handlers
        /// run as they would for typing.
        /// </summary>
        private static void Type(Form form, string name, string text)
        {
            Find<Control>(form, name).Text = text;
        }

        private static int[] Intervals(AppSettings cfg)
        {
            return new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax };
        }

        /// <summary>
        /// Fills every field with known values and presses OK. The loop writes 2 to 7 into the six
        /// interval boxes in IntervalNames order, then IntervalListMin is overwritten with the
        /// argument, so "2" gives 2,3,4,5,6,7 and "abc" makes only the first field invalid.
        /// LastUpdate starts at MinValue so callers can tell whether saving stamped it, and
        /// SelectedIndex 1 picks "format(0day);".
        /// </summary>
        private static AppSession FillAndClickOk(string intervalListMin, out DialogResult result)
        {
            var session = new AppSession("yalwa", "yalwa.com", new AppSettings()) { LastUpdate = DateTime.MinValue };
            using var form = Open(session);
            Type(form, "Username", "bob");
            Type(form, "Password", "pw");
            Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
            Type(form, "FilterPhoneInitial", "812");
            Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            for (var i = 0; i < IntervalNames.Length; i++) Type(form, IntervalNames[i], (i + 2).ToString());
            Type(form, "IntervalListMin", intervalListMin);
            Type(form, "FilterUrls", "x.com");
            Find<Button>(form, "btnOK").PerformClick();
            // Read from the form after the click; it is None if the OK handler kept the dialog
            // open.
            result = form.DialogResult;
            return session;
        }

        [Fact]
        public void OpenShowsTheSessionSettingsWithTranslatedLabels()
        {
            using var form = Open(new AppSession("yalwa", "yalwa.com", StoredCfg()));
            var ct = CT.Current;

            // Showing the form registers it in the shared list, and the title, tab caption and
            // labels come from CT.Current.
            Assert.Contains(form, App.TranslateForms);
            Assert.Equal(ct.Options, form.Text);
            Assert.Equal(ct.Filters, Text(form, "TabFilters"));
            Assert.Equal(ct.Login, Text(form, "LblLogin"));
            Assert.Equal(ct.NextPage, Text(form, "LblIntervalNextPage"));
            Assert.Equal(ct.Seconds, Text(form, "LblSecond3"));
            Assert.Equal(ct.FilterBlockedUrls, Text(form, "LblFilterUrls"));
            Assert.Equal(ct.ResetDefault, Text(form, "BtnReset"));

            Assert.Equal("alice", Text(form, "Username"));
            Assert.Equal("secret", Text(form, "Password"));
            Assert.Equal("format(0day);", Text(form, "PhoneFormat"));
            Assert.Equal("812", Text(form, "FilterPhoneInitial"));
            // With the 0day format selected, each initial gets a leading 0 and a full-width comma
            // before the fixed tail, so 812 becomes "0812，".
            Assert.Equal("0812，" + FixedInfo, Text(form, "FilterPhoneInitialInfo"));
            Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            // The stored values 2,6,3,7,4,8 appear in IntervalNames order, one per box.
            Assert.Equal(new[] { "2", "6", "3", "7", "4", "8" }, Array.ConvertAll(IntervalNames, name => Text(form, name)));
            Assert.Equal("a.com", Text(form, "FilterUrls"));
        }

        [Fact]
        public void OkSavesEveryFieldIntoTheSession()
        {
            var session = FillAndClickOk("2", out var result);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("bob", session.Cfg.Username);
            // The password is saved encrypted: the stored text differs from what was typed but
            // decrypts back to it.
            Assert.NotEqual("pw", session.Cfg.Password);
            Assert.Equal("pw", session.Cfg.Password.DecryptRSA(""));
            Assert.Equal("format(0day);", session.Cfg.PhoneFormat);
            Assert.Equal("812", session.Cfg.FilterPhoneInitial);
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, Intervals(session.Cfg));
            Assert.Equal("x.com", session.Cfg.FilterUrls);
            // Saving through OK stamps LastUpdate, moving it off the MinValue set in
            // FillAndClickOk.
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        }

        [Fact]
        public void OkWithAnIntervalThatIsNotANumberReportsKeepsTheDialogOpenAndSavesNothing()
        {
            // Captures standard error, where App.Debug writes its reports; the finally block
            // restores the real writer even if filling the form throws.
            var error = new StringWriter();
            var stderr = Console.Error;
            Console.SetError(error);
            AppSession session;
            DialogResult result;
            try
            {
                session = FillAndClickOk("abc", out result);
            }
            finally
            {
                Console.SetError(stderr);
            }

            // The captured report must contain "(3)", and the result stays None, so OK did not
            // close the dialog.
            Assert.Contains("(3)", error.ToString());
            Assert.Equal(DialogResult.None, result);
            // Username, password, intervals, URLs and LastUpdate keep the new-settings defaults.
            // Phone format, initials and the checkbox are left out because their change handlers
            // write to the session at once, as the phone test shows.
            Assert.Equal("", session.Cfg.Username);
            Assert.Equal("", session.Cfg.Password);
            Assert.Equal(Intervals(new AppSettings()), Intervals(session.Cfg));
            Assert.Equal("", session.Cfg.FilterUrls);
            Assert.Equal(DateTime.MinValue, session.LastUpdate);
        }

        [Fact]
        public void ResetShowsTheDefaultsOfNewSettings()
        {
            using var form = Open(new AppSession("yalwa", "yalwa.com", StoredCfg()));

            // Only the controls are read back afterwards; the session is not checked.
            Find<Button>(form, "BtnReset").PerformClick();

            foreach (var name in new[] { "Username", "Password", "PhoneFormat", "FilterPhoneInitial", "FilterUrls" })
            {
                // An empty PhoneFormat text means no list item is selected.
                Assert.Equal("", Text(form, name));
            }
            Assert.False(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            // Each of the three ranges reads 1 to 5.
            Assert.Equal(new[] { "1", "5", "1", "5", "1", "5" }, Array.ConvertAll(IntervalNames, name => Text(form, name)));
        }

        [Fact]
        public void PhoneOptionsShowThePrefixedInitialsAndReachTheSession()
        {
            var session = new AppSession("yalwa", "yalwa.com", new AppSettings());
            using var form = Open(session);
            var phoneFormat = Find<ComboBox>(form, "PhoneFormat");

            // Picking an item writes the format into the session at once, with no OK click. With
            // no initials typed, the info label holds only the fixed tail.
            phoneFormat.SelectedIndex = 0;
            Assert.Equal("format(+62day);", session.Cfg.PhoneFormat);
            Assert.Equal(FixedInfo, Text(form, "FilterPhoneInitialInfo"));

            Type(form, "FilterPhoneInitial", "812,813");
            // Typed ASCII commas become full-width ones in both the box and the session, and each
            // initial gets the +62 prefix of the selected format.
            Assert.Equal("812，813", Text(form, "FilterPhoneInitial"));
            Assert.Equal("812，813", session.Cfg.FilterPhoneInitial);
            Assert.Equal("+62812，+62813，" + FixedInfo, Text(form, "FilterPhoneInitialInfo"));

            // Input that already uses full-width commas is split the same way.
            Type(form, "FilterPhoneInitial", "814，815");
            Assert.Equal("+62814，+62815，" + FixedInfo, Text(form, "FilterPhoneInitialInfo"));

            // With no format selected, the prefixed list disappears and only the fixed tail
            // remains.
            phoneFormat.SelectedIndex = -1;
            Assert.Equal(FixedInfo, Text(form, "FilterPhoneInitialInfo"));

            // The checkbox, like the format, reaches the session as soon as it changes.
            Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        }
    }
}
