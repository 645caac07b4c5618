/*
 * Read-only message for one maze location: Loc picks the part, UnitId picks the logic unit on it
 * (AmazeCell treats empty as the cell itself), and Para carries arguments such as ActionName.
 */
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    public class AmazeMsg
    {
        protected AmazeLoc mLoc;
        protected JObject mPara;
        protected string mUnitId = string.Empty;
        public AmazeMsg(AmazeLoc loc, string unitId, JObject para)
        {
            mLoc = loc;
            mUnitId = unitId;
            mPara = para;
        }

        public AmazeLoc Loc
        {
            get { return mLoc; }
        }
        public string UnitId
        {
            get { return mUnitId; }
        }
        public JObject Para
        {
            get { return mPara; }
        }
    }

}
