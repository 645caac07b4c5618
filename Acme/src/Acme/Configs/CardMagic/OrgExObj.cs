/*
 * Holds an original value plus extra values keyed by a source string; subclasses define
 * GetTotalVal to combine them.
 */
using System.Collections.Generic;

namespace Acme.Configs.CardMagic
{
	public abstract class OrgExObj<TOrg, TEx>
	{
		protected TOrg mOrgVal = default(TOrg);
		protected Dictionary<string, TEx> mExValDict = new Dictionary<string, TEx> ();

		public TOrg OrgVal {
			get {
				return mOrgVal;
			}
			set {
				// Routed through the virtual SetOrgVal, so subclass overrides also apply to
				// property assignment.
				SetOrgVal (value);
			}
		}

		public Dictionary<string, TEx> ExValDict {
			get {
				return mExValDict;
			}
		}

		public virtual void SetOrgVal(TOrg orgVal)
		{
			mOrgVal = orgVal;
		}

		public TEx GetEx(string src)
		{
			// A missing source yields default(TEx), for example 0 for int.
			TEx ex = default(TEx);
			if(mExValDict.ContainsKey(src))
			{
				ex = mExValDict [src];
			}
			return ex;
		}

		public virtual void SetEx(string src, TEx val)
		{
			mExValDict [src] = val;
		}

		public virtual void RemoveEx(string src)
		{
			if(mExValDict.ContainsKey(src))
			{
				mExValDict.Remove (src);
			}
		}

		public abstract TOrg GetTotalVal ();
	}
}
