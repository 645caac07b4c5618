/*
 * Adds a cabala from the given reference data to the character, passing along the source tag.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaGainCabalaOp : ChaOpBase
    {
        string mSrcTag = string.Empty;
        CabalaRefData mCabaRef;

        public ChaGainCabalaOp(ChaEntity cha,CabalaRefData cabaRef, string srcTag = "")
            : base(cha)
        {
            mCabaRef = cabaRef;
            mSrcTag = srcTag;
        }

        public override void Run()
        {
            // The empty default tag is passed through unchanged.
            mCha.AddChaCabala(mCabaRef, mSrcTag);
        }
    }
}
