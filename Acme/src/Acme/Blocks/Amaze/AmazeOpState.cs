/*
 * Binds a callback to one state object so the call can be made later. Run passes the stored state
 * and does nothing when the callback is null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace Acme.Blocks.Amaze
{
    public class AmazeOpState
    {
        protected Action<object> mCb;
        protected object mState;

        public AmazeOpState(Action<object> cb, object state)
        {
            mCb = cb;
            mState = state;
        }

        public void Run()
        {
            if (mCb != null)
            {
                mCb(mState);
            }
        }
    }
}
