/*
 * Wraps a single ExchangeandmartCoUkUserData under a settable data property.
 */
namespace Obsalin
{
    public class ExchangeandmartCoUkUser
    {
        private ExchangeandmartCoUkUserData mData;

        public ExchangeandmartCoUkUserData data
        {
            get => mData;
            set => mData = value;
        }
    }
}
