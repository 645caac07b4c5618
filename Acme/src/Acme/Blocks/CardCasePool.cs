/*
 * Keeps card cases keyed by case name and gives named shortcuts to the well-known cases. Each
 * shortcut is a GetCase lookup and returns null when that case has not been added. Sweep empties
 * the pool.
 */
using System.Collections.Generic;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;


namespace Acme.Blocks
{
    public class CardCasePool : ISweep
    {
        Dictionary<string, CardCaseEntity> mCaseDict = new Dictionary<string , CardCaseEntity>();

        public CardCasePool()
        {
        }

        public void Sweep()
        {
            mCaseDict.Clear();
        }

        public Dictionary<string, CardCaseEntity> CaseDict
        {
            get
            {
                return mCaseDict;
            }
        }

        public CardCaseEntity CardCase_Main
        {
            get
            {
                return GetCase(CaseNameConstant.Main);
            }
        }

        public CardCaseEntity CardCase_KK
        {
            get
            {
                return GetCase(CaseNameConstant.KK);
            }
        }

        public CardCaseEntity CardCase_JJ
        {
            get
            {
                return GetCase(CaseNameConstant.JJ);
            }
        }

        /// <summary>
        /// Resolves to the same entry as CardCase_Main.
        /// </summary>
        public CardCaseEntity CardCase_EVERank
        {
            get
            {
                return GetCase(CaseNameConstant.Main);
            }
        }

        public CardCaseEntity CardCase_EVERank_Att
        {
            get
            {
                return GetCase(CaseNameConstant.EVERank_Att);
            }
        }

        public CardCaseEntity CardCase_EVERank_Def
        {
            get
            {
                return GetCase(CaseNameConstant.EVERank_Def);
            }
        }

        public CardCaseEntity CardCase_Hook
        {
            get
            {
                return GetCase(CaseNameConstant.Hook);
            }
        }

        public CardCaseEntity GetCase(string caseName)
        {
            // A null name returns null instead of reaching ContainsKey, which would throw on a
            // null key.
            if (caseName != null && mCaseDict.ContainsKey(caseName))
            {
                return mCaseDict[caseName];
            }
            return null;
        }

        public void AddCase(CardCaseEntity cardCase)
        {
            // The first case added under a name wins, and a later case with the same name is
            // dropped without notice. The key is the name at the time of adding, so a later Init
            // that changes CaseName does not move the entry.
            if (GetCase(cardCase.CaseName) == null)
            {
                mCaseDict.Add(cardCase.CaseName , cardCase);
            }
        }
    }

}
