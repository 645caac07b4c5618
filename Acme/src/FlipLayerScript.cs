/*
 * Detects a quick horizontal mouse or touch swipe anywhere on screen and raises FlipEvent with the
 * horizontal distance, whose sign gives the direction. Update records the press on the frame the
 * button goes down and judges the gesture on the first frame it is no longer held. Setting IsOn to
 * false stops all tracking.
 */
using UnityEngine;
using System;

public class FlipLayerScript : TalreRia.BaseScript
{
    public event Action<float> FlipEvent;

    private Vector2 mBeginPos = Vector2.zero;
    private float mBeginTime;
    private bool mIsPressedDown;

    private bool mIsOn = true;

    public bool IsOn
    {
        get
        {
            return mIsOn;
        }
        set
        {
            mIsOn = value;
        }
    }

	protected override void Update () 
    {
        if (!mIsOn)
        {
            return;
        }

	    if (Input.GetMouseButton(0))
	    {
            if (Input.GetMouseButtonDown(0))
            {
                mIsPressedDown = true;
                mBeginTime = Time.time;
                mBeginPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }
	    }
	    else
	    {
	        if (mIsPressedDown)
	        {
	            mIsPressedDown = false;
	            
	            // Example: press at x 100, release at x 40 after 0.3 s with a 10 px vertical
	            // change gives 60 > 20 and 60 > 10, so FlipEvent(-60) is raised.
	            if (Time.time - mBeginTime < 0.5f) //ClickTime
	            {
	                Vector3 _endPos = Input.mousePosition;

                    float _hor = _endPos.x - mBeginPos.x;

                    if (Math.Abs(_hor) > 20) //ClickDis
                    {
                        float _ver = _endPos.y - mBeginPos.y;
                        if (Math.Abs(_hor) > Math.Abs(_ver))
                        {
                            RaiseFlipEvent(_hor);
                        }
                    }
	            }
	        }
	    }
	}

    private void RaiseFlipEvent(float offset)
    {
        if (FlipEvent != null)
        {
            FlipEvent(offset);
        }
    }
}
