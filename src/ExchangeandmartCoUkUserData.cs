/*
 * Holds one user's profile as plain read/write properties with lower-case, underscore names and no
 * logic of its own. The fields cover identity, name, about text, language, phone and visibility
 * flags, images, locations and a showroom address.
 */
namespace Obsalin
{
    public class ExchangeandmartCoUkUserData
    {
        private string mAbout;
        private bool mAnonymous;
        private bool mHasPhone;
        /// <summary>
        /// id reads as 0 when it was never set, which cannot be told apart from a real zero.
        /// </summary>
        private int mId;
        /// <summary>
        /// images is null until it is assigned; nothing here replaces it with an empty array.
        /// </summary>
        private ExchangeandmartCoUkUserImages[] mImages;
        private bool mIsBanned;
        private bool mIsBusiness;
        private bool mIsPhoneVisible;
        private string mLang;
        /// <summary>
        /// locations is typed object, so its shape is not fixed here. Code reading it must check
        /// the runtime type and allow for null.
        /// </summary>
        private object mLocations;
        private string mName;
        private bool mNameProvided;
        /// <summary>
        /// phone is set independently of has_phone and is_phone_visible, so a true flag does not
        /// guarantee a non-null phone string.
        /// </summary>
        private string mPhone;
        private ExchangeandmartCoUkShowroomAddress mShowroomAddress;
        private string mVerificationStatus;

        public string about
        {
            get => mAbout;
            set => mAbout = value;
        }

        public bool anonymous
        {
            get => mAnonymous;
            set => mAnonymous = value;
        }

        public bool has_phone
        {
            get => mHasPhone;
            set => mHasPhone = value;
        }

        public int id
        {
            get => mId;
            set => mId = value;
        }

        public ExchangeandmartCoUkUserImages[] images
        {
            get => mImages;
            set => mImages = value;
        }

        public bool is_banned
        {
            get => mIsBanned;
            set => mIsBanned = value;
        }

        public bool is_business
        {
            get => mIsBusiness;
            set => mIsBusiness = value;
        }

        public bool is_phone_visible
        {
            get => mIsPhoneVisible;
            set => mIsPhoneVisible = value;
        }

        public string lang
        {
            get => mLang;
            set => mLang = value;
        }

        public object locations
        {
            get => mLocations;
            set => mLocations = value;
        }

        public string name
        {
            get => mName;
            set => mName = value;
        }

        public bool name_provided
        {
            get => mNameProvided;
            set => mNameProvided = value;
        }

        public string phone
        {
            get => mPhone;
            set => mPhone = value;
        }

        public ExchangeandmartCoUkShowroomAddress showroom_address
        {
            get => mShowroomAddress;
            set => mShowroomAddress = value;
        }

        public string verification_status
        {
            get => mVerificationStatus;
            set => mVerificationStatus = value;
        }
    }
}
