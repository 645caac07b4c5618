/*
 * Wraps a value of type T together with an ExpireCondition created with -1; SetVal replaces the
 * value, while the condition object is exposed as is through ExpireCondi.
 */
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class ExpireVal<T>
    {
        protected T mVal = default(T);
        protected ExpireCondition mExpireCondi = new ExpireCondition(-1);
        public ExpireVal()
        {
        }

        #region ///////////////////////////////属性
        public T Val
        {
            get
            {
                return mVal;
            }
        }
        public ExpireCondition ExpireCondi
        {
            get
            {
                return mExpireCondi;
            }
        }
        #endregion
        public void SetVal(T val)
        {
            mVal = val;
        }
    }
}
