/*
 * Removes a set of cabalas from a character and raises a single change event afterwards.
 */
using System.Collections.Generic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaLoseCabalaListOp : ChaOpBase
    {
        private List<ChaCabalaBase> mCabaList = new List<ChaCabalaBase>();

        public ChaLoseCabalaListOp(ChaEntity cha, List<ChaCabalaBase> cabaList)
            : base(cha)
        {
            // The elements are copied into the op's own list, so later changes to the caller's
            // list do not affect what is removed.
            mCabaList.AddRange(cabaList);
        }

        public override void Run()
        {
            mCha.RmChaCabalaList(mCabaList);
            mCha.RaiseCabalaChangedEvent();
        }
    }
}
