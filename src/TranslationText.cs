/*
 * Holds the interface's display texts, read through TranslationText.Current. Each property keeps
 * its English default unless a TranslationText.json file beside the program supplies a value. Keys
 * that the file leaves out keep their defaults.
 */
namespace Obsalin
{
    public class TranslationText : BaseConfig<TranslationText>
    {
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only advertisers with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, one a line";
        public string ResetDefault { get; set; } = "Reset default";
        /// <summary>
        /// The separator is the full-width comma, which the tests type between initials, as in
        /// "7，1".
        /// </summary>
        public string PhoneInitial { get; set; } = "Phone initials, separated by \"，\"";
        /// <summary>
        /// The tests expect this error to appear in a message box titled with the Options text.
        /// </summary>
        public string IntervalNotNumber { get; set; } = "Each interval must be a whole number of seconds.";
    }
}
