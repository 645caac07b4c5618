/*
 * Builds the AI object for a summoner. CreateAI maps an AILevel to a class name in this namespace,
 * resolves that name by reflection and constructs the class with the summoner as its one argument.
 * Subclasses put their timed behaviour in Run, which does nothing in the base class.
 */
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using System;

namespace Acme.Server.CardMagic.Fight.GameLogic.AIs
{
    /// <summary>
    /// AI逻辑基础类, 也就是定时器回调处理。
    /// </summary>
    public abstract class AIBase
    {
        protected SummonerEntity mSummoner;
        protected int mAILv;

        public AIBase(SummonerEntity summoner)
        {
            mSummoner = summoner;
        }

        public static AIBase CreateAI(AILevel aiLv, SummonerEntity summoner)
        {
            string aiClzName = string.Empty;
            switch (aiLv)
            {
                case AILevel.AILevel_Simple: aiClzName = "AI_S"; break;
                case AILevel.AILevel_Medium: aiClzName = "AI_M"; break;
                case AILevel.AILevel_Difficulty: aiClzName = "AI_L"; break;
                // Difficulty and Crazy share AI_L, and any unlisted level falls back to AI_S.
                case AILevel.AILevel_Crazy: aiClzName = "AI_L"; break;
                case AILevel.AILevel_Guide: aiClzName = "AI_Guide"; break;
                case AILevel.AILevel_Host: aiClzName = "AI_Hosting"; break;
                default: aiClzName = "AI_S"; break;
            }

            // With no assembly name given, Type.GetType searches only the calling assembly and the
            // core library.
            Type t = Type.GetType("Acme.Server.CardMagic.Fight.GameLogic.AIs."+aiClzName);
            // Looks up a constructor taking a single SummonerEntity, so every AI class named above
            // needs one.
            AIBase ai = ClassHelper.Instantiat<AIBase>(t, new Type[] { typeof(SummonerEntity) }, new object[] { summoner });
            return ai;
            
        }

        public virtual void Run()
        {
        }


        

    }
}
