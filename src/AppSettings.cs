/*
 * Holds the program's user-editable options as plain read/write properties with no validation.
 * These cover login credentials, phone format and prefix-filter text, a flag for saving only
 * entries that have a phone, three min/max interval pairs and a URL filter string. The constructor
 * gives every property a starting value, so a fresh instance starts with an empty username and
 * password rather than null.
 */
namespace Obsalin
{
    public class AppSettings
    {
		private string mPhoneFormat;
		private string mFilterPhoneInitial;
		private string mUsername;
		private string mPassword;
		private bool mIsSaveOnlyHasPhone;
		/// <summary>
		/// Each Min/Max pair is two independent ints. Nothing here checks that Min is no greater
		/// than Max, or that either value is positive, so any code reading a pair must cope with
		/// either order.
		/// </summary>
		private int mIntervalListMin;
		private int mIntervalListMax;
		private int mIntervalNextPageMin;
		private int mIntervalNextPageMax;
		private int mIntervalDetailMin;
		private int mIntervalDetailMax;
		private string mFilterUrls;

        public string PhoneFormat
        {
            get => mPhoneFormat;
            set => mPhoneFormat = value;
        }
        public string FilterPhoneInitial
        {
            get => mFilterPhoneInitial;
            set => mFilterPhoneInitial = value;
        }
        public string Username
        {
            get => mUsername;
            set => mUsername = value;
        }
        public string Password
        {
            get => mPassword;
            set => mPassword = value;
        }
        public bool IsSaveOnlyHasPhone
        {
            get => mIsSaveOnlyHasPhone;
            set => mIsSaveOnlyHasPhone = value;
        }
        public int IntervalListMin
        {
            get => mIntervalListMin;
            set => mIntervalListMin = value;
        }
        public int IntervalListMax
        {
            get => mIntervalListMax;
            set => mIntervalListMax = value;
        }
        public int IntervalNextPageMin
        {
            get => mIntervalNextPageMin;
            set => mIntervalNextPageMin = value;
        }
        public int IntervalNextPageMax
        {
            get => mIntervalNextPageMax;
            set => mIntervalNextPageMax = value;
        }
        public int IntervalDetailMin
        {
            get => mIntervalDetailMin;
            set => mIntervalDetailMin = value;
        }
        public int IntervalDetailMax
        {
            get => mIntervalDetailMax;
            set => mIntervalDetailMax = value;
        }
        public string FilterUrls
        {
            get => mFilterUrls;
            set => mFilterUrls = value;
        }

        /// <summary>
        /// Defaults: each of the three interval pairs starts at 1 and 5, and the phone-only flag
        /// starts off.
        /// </summary>
        public AppSettings()
        {
            Username = "";
            Password = "";

            // These three string defaults are not literals. Each one is whatever Module1.SERT
            // returns for the given string and number, and the call runs again for every new
            // instance.
            PhoneFormat = global::Module1.SERT("", 941457898);
            FilterPhoneInitial = global::Module1.SERT("鯽鯱鯻", 1574411210);
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = global::Module1.SERT("", 1167104275);
        }
    }
}
