/*
 * Models a float made of an original value plus extra amounts keyed by source name, and reports
 * every change as a signed delta. Each override reads the old amount before calling the base, so
 * the delta can be computed, and then raises ValueChangedEvent with it.
 */
using System;
using System.Linq;
using Acme.Server;
namespace Acme.Configs.CardMagic
{
    public class CabaValOrgExObj : OrgExObj<float, CabaExSrcVal>
    {
        public CabaValOrgExObj() { }
        public CabaValOrgExObj(CabaValOrgExObj value)
        {
            this.mOrgVal = value.mOrgVal;
            foreach (var kv in value.mExValDict)
            {
                this.mExValDict[kv.Key] = new CabaExSrcVal(kv.Value);
            }
        }

        /// <summary>
        /// Original 10 with extras 3 and 2 gives 15; with no extras the result is the original
        /// alone.
        /// </summary>
        public override float GetTotalVal()
        {
            return mOrgVal + ExValDict.Values.Sum(x => x.Val);
        }

        public override void SetOrgVal(float orgVal)
        {
            float offset = orgVal - mOrgVal;
            base.SetOrgVal(orgVal);
            RaiseValueChangedEvent(offset);
        }

        /// <summary>
        /// Replacing source "buff" from 3 to 5 raises +2; a source not present before raises its
        /// full value.
        /// </summary>
        public override void SetEx(string src, CabaExSrcVal val)
        {
            CabaExSrcVal oldVal = GetEx(src);
            float oldNumber = oldVal == null ? 0f : oldVal.Val;
            float offset = val.Val - oldNumber;
            base.SetEx(src, val);
            RaiseValueChangedEvent(offset);
        }

        /// <summary>
        /// Nothing is raised when src has no extra, so the event fires only for real removals,
        /// carrying the negated old amount.
        /// </summary>
        public override void RemoveEx(string src)
        {
            CabaExSrcVal oldVal = GetEx(src);
            if (oldVal != null)
            {
                base.RemoveEx(src);
                RaiseValueChangedEvent(-oldVal.Val);
            }
        }

        public event Action<CabaValOrgExObj, float> ValueChangedEvent;

        private void RaiseValueChangedEvent(float offset)
        {
            if (ValueChangedEvent != null)
            {
                ValueChangedEvent(this, offset);
            }
        }
    }

    public class CabaExSrcVal
    {
        protected float mVal;
        protected string mSrc = string.Empty;
        public CabaExSrcVal() { }

        public CabaExSrcVal(CabaExSrcVal cev)
        {
            if (cev!=null)
            {
                this.mSrc = cev.Src;
                this.mVal = cev.mVal;
            }
        }

        public float Val { get { return mVal; } set { mVal = value; } }
        public string Src { get { return mSrc; } set { mSrc = value; } }

        public void SetVal(float val)
        {
            mVal = val;
        }
    }

}
