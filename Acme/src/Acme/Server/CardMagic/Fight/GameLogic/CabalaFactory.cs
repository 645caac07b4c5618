/*
 * Creates character cabala objects by reflection, using the ClassName from their config row. The
 * class must live in CabalaBase's namespace and have a constructor that takes (ChaEntity,
 * CabalaRefData). The protocol overload then loads the saved state into the new object.
 */
using System;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Acme.Protoes;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /// <summary>
    /// 机巧工厂类 可以基于当前类别自动使用基于命名规则的反射创建机巧对象
    /// </summary>
    public static class CabalaFactory
    {
        public static ChaCabalaBase CreateChaCabala(ChaEntity cha, CabalaRefData refInfo, string srcTag)
        {
            CabalaInfo cabalaInfo = CabalaCfgCollection.Instance.GetCfgRow(refInfo.CabalaId);

            // For ClassName "Foo" the name becomes Acme.Server.CardMagic.Fight.GameLogic.Foo.
            // Type.GetType with no assembly name searches only the calling assembly and the core
            // library, and it returns null if nothing matches.
            string classTypeName = (typeof(CabalaBase).FullName).Replace("CabalaBase", cabalaInfo.ClassName);

            Type classType = Type.GetType(classTypeName);
            ChaCabalaBase resultObj = ClassHelper.Instantiat<ChaCabalaBase>(classType, new Type[] { typeof(ChaEntity), typeof(CabalaRefData) }, new object[] { cha, refInfo });

            resultObj.SrcTag = srcTag;
            return resultObj;
        }


        public static ChaCabalaBase CreateChaCabala(ChaEntity cha, G_Fight_CabalaData cabaladata)
        {
            CabalaRefData refInfo = new CabalaRefData();
            refInfo.SetCabaIdAndLv(cabaladata.CabalaId, cabaladata.Lv);

            // InitWithPbData runs after construction and overwrites the generated AutoId and tag
            // with the message's values.
            ChaCabalaBase resultObj = CreateChaCabala(cha, refInfo, cabaladata.SrcTag);
            resultObj.InitWithPbData(cabaladata);
            return resultObj;
        }
    }
}
