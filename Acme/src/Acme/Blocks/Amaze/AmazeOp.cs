/*
 * A queued operation that pairs a duration with an AmazeOpState. Run calls that state, and
 * OpDuration only exposes the stored duration.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace Acme.Blocks.Amaze
{
    public class AmazeOp
    {
        protected float mOpDuration;
        protected AmazeOpState mAmazeOpState;

        /// <summary>
        /// Lets subclasses such as AmazeOp_Walk fill both fields themselves.
        /// </summary>
        protected AmazeOp()
        {
        }

        public AmazeOp(AmazeOpState opState, float duration)
        {
            mAmazeOpState = opState;
            mOpDuration = duration;
        }

        public float OpDuration
        {
            get
            {
                return mOpDuration;
            }
        }

        public virtual void Run()
        {
            // An op built with no state does nothing when run.
            if (mAmazeOpState != null)
            {
                mAmazeOpState.Run();
            }
        }
    }
}
