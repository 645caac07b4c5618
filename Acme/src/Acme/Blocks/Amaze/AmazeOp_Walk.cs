/*
 * A walk operation that asks the map to walk to the next cell in a fixed direction when it runs.
 * It takes its duration from CertainAmazeOpDuration.Walk.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace Acme.Blocks.Amaze
{
    public class AmazeOp_Walk : AmazeOp
    {
        AmazeMap mMap;
        AmazeDirection mDirection;

        public AmazeOp_Walk(AmazeMap map, AmazeDirection direction)
        {
            mMap = map;
            mDirection = direction;
            // Wrapping InnerRun lets the base Run reach it. The null state is ignored.
            mAmazeOpState = new AmazeOpState(InnerRun, null);
            mOpDuration = CertainAmazeOpDuration.Walk;
        }

        private void InnerRun(object state)
        {
            mMap.WalkToNextCell(mDirection);
        }
    }
}
