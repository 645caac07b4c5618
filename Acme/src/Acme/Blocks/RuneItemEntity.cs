/*
 * Holds a rune item. It adds a level, which starts at 1, and its own "new" flag, both read from
 * the extend data JSON. It can look up its level settings in RuneLvCfgCollection and build a
 * G_RuneData message.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Blocks
{
    /// <summary>
    /// 符文数据实体
    /// </summary>
    public class RuneItemEntity : ItemEntity
    {
        #region 变量
        protected bool mIsNew;
        protected int mLevel = 1;//默认为1级

        #endregion

        public RuneItemEntity(RuneItemInfo info)
            : base(info)
        {

        }

        /// <summary>
        /// The base call and this code parse the same string. "IsNew" fills both the base flag and
        /// this class's own flag. A missing "Level" is read through GetValue&lt;int&gt;.
        /// </summary>
        public override void SetExtendData(string extendData)
        {
            base.SetExtendData(extendData);
            JObject o = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(extendData);

            this.mLevel = o.GetValue<int>("Level");

            this.mIsNew = o.GetValue<bool>("IsNew");
        }

        public int Level
        {
            get
            {
                return mLevel;
            }
            set
            {
                mLevel = value;
            }
        }

        /// <summary>
        /// Declares its own IsNew, which hides the base IsNew. Through an ItemEntity reference, the
        /// base flag is read instead of this one.
        /// </summary>
        public bool IsNew
        {
            get { return mIsNew; }
            set { mIsNew = value; }
        }

        #region 公共方法

        public RuneLvInfo GetLvInfo()
        {
            return Singleton<RuneLvCfgCollection>.Instance.GetLvInfo(mItemInfo.Tid, this.Level);
        }
        #endregion

        #region 协议数据
        /// <summary>
        /// Only the template id is filled in. Level and entity id are not sent.
        /// </summary>
        public G_RuneData GetPb_G_RuneData()
        {
            G_RuneData ckdRune = new G_RuneData()
            {
                RuneTid = this.Tid,
            };
            return ckdRune;
        }


        #endregion
    }
}
