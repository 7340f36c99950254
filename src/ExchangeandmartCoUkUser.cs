namespace Obsalin
{
    public class ExchangeandmartCoUkUser
    {
        // Fields
        private ExchangeandmartCoUkUserData mData;

        public ExchangeandmartCoUkUserData data
        {
            get => mData;
            set => mData = value;
        }
    }
}
