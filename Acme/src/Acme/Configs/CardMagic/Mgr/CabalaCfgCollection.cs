/*
 * Loads the SkillCfg and SkillLvCfg tables. CabalaCfgCollection also indexes the loaded rows by
 * ClassName, and CabalaLvCfgCollection finds level rows through the key built by
 * CabalaLvInfo.GenId.
 */
using System.Collections.Generic;
using Acme.Server;

namespace Acme.Configs.CardMagic.Mgr
{
    public class CabalaCfgCollection : CfgCollectionBase<CabalaCfgCollection, CabalaInfo>
    {
        protected Dictionary<string, CabalaInfo> mCNameCabalaInfoMap = new Dictionary<string, CabalaInfo>();
        public override void LoadCollection(CfgRepo repo)
        {
            LoadCollection(repo, "SkillCfg");
            foreach (var v in mDataMap)
            {
                // Add throws on a duplicate or null ClassName, so each row needs its own class
                // name.
                mCNameCabalaInfoMap.Add(v.Value.ClassName, v.Value);
            }
        }

        public CabalaInfo GetCabalaInfoByCName(string cname)
        {
            CabalaInfo value = null;
            // Returns null for an unknown class name.
            mCNameCabalaInfoMap.TryGetValue(cname, out value);
            return value;
        }
    }

    public class CabalaLvCfgCollection : CfgCollectionBase<CabalaLvCfgCollection, CabalaLvInfo>
    {
        public override void LoadCollection(CfgRepo repo)
        {
            LoadCollection(repo, "SkillLvCfg");
        }

        public CabalaLvInfo GetCabaLvInfo(int cabaId, int lv)
        {
            return this.GetCfgRow(CabalaLvInfo.GenId(cabaId, lv));
        }
    }
}
