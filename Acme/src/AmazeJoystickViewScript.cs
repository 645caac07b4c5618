/// <summary>
/// Shows a floating joystick and turns a pointer's drag offset into one of four maze directions.
/// StartJoystick records the pointer id and places the joystick under the press point. OnMoving is
/// then fed the drag offset: it moves the center knob and picks a direction. StopJoystick resets
/// the direction and hides the joystick. The stored pointer id is the only running state, with -1
/// meaning idle. DirectionChangedEvent fires only when the chosen direction differs from the last
/// one, and AmazeMapViewScript listens to it to steer the hero.
/// </summary>
public class AmazeJoystickViewScript : TalreRia.CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mArrowPivot;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mCenterPoint;

    /// <summary>
    /// True from StartJoystick until StopJoystick puts the id back to -1.
    /// </summary>
    public bool IsRunning { get { return this.mPointerId != -1; } }
    public int PointerId { get { return this.mPointerId; } }

    #region Event
    public event System.Action<Acme.Blocks.Amaze.AmazeDirection> DirectionChangedEvent;
    #endregion

    #region Field
    private AmazeMapViewScript mMapView;
    /// <summary>
    /// Last direction reported through DirectionChangedEvent; SetDirection compares against it so
    /// repeated calls with the same direction raise nothing.
    /// </summary>
    private Acme.Blocks.Amaze.AmazeDirection mCurDirection;
    private int mPointerId = -1;
    #endregion

    #region Method
    public void StartJoystick(int pointerId, UnityEngine.Vector2 pressPosition)
    {
        this.mPointerId = pointerId;
        this.gameObject.SetActive(true);

        // Converts the screen press point into the parent's UI coordinates so the joystick base
        // appears under the finger.
        var anchoredPosition = this.GetUIPosByScreenPos(pressPosition, this.Parent);
        this.RectTrans.anchoredPosition = anchoredPosition;

        // The knob starts centred and the arrow stays hidden until a drag leaves the dead zone.
        this.mCenterPoint.anchoredPosition = UnityEngine.Vector2.zero;
        this.mArrowPivot.gameObject.SetActive(false);
    }

    public void OnMoving(UnityEngine.Vector2 offsetVector)
    {
        var dir = Acme.Blocks.Amaze.AmazeDirection.None;
        var dist = UnityEngine.Vector2.Distance(offsetVector, UnityEngine.Vector2.zero);

        // Dead zone: offsets of 40 or less give None, e.g. (30,-20) has length about 36. The axis
        // with the larger magnitude wins, and a tie such as (50,50) goes to the vertical branch,
        // giving T.
        if (dist > 40f)
        {
            if (System.Math.Abs(offsetVector.x) > System.Math.Abs(offsetVector.y))
                dir = offsetVector.x > 0 ? Acme.Blocks.Amaze.AmazeDirection.R : Acme.Blocks.Amaze.AmazeDirection.L;
            else
                dir = offsetVector.y > 0 ? Acme.Blocks.Amaze.AmazeDirection.T : Acme.Blocks.Amaze.AmazeDirection.B;

            // The direction is chosen before clamping, so clamping never changes it. Example:
            // (60,80) has length 100, normalises to (0.6,0.8) and becomes (30,40), which is still
            // T.
            if (dist > 50f)
            {
                // 超出最大距离, 限制到最大距离
                offsetVector.Normalize();
                offsetVector = offsetVector * 50f;
            }
        }

        // Inside the dead zone the knob still follows the raw offset.
        this.mCenterPoint.anchoredPosition = offsetVector;
        this.SetDirection(dir);
    }

    public void StopJoystick()
    {
        // Setting None first notifies listeners that walking stopped, provided a direction was
        // active.
        this.SetDirection(Acme.Blocks.Amaze.AmazeDirection.None);
        this.mPointerId = -1;
        this.gameObject.SetActive(false);
    }

    private void SetDirection(Acme.Blocks.Amaze.AmazeDirection direction)
    {
        // The arrow is visible only for a real direction, and the pivot keeps its last rotation
        // while hidden.
        this.mArrowPivot.gameObject.SetActive(direction != Acme.Blocks.Amaze.AmazeDirection.None);
        switch (direction)
        {
            // L uses the pivot's unrotated orientation. T, R and B turn it by 90, 180 and 270
            // degrees in the negative sense about the z axis.
            case Acme.Blocks.Amaze.AmazeDirection.L: this.mArrowPivot.rotation = UnityEngine.Quaternion.AngleAxis(0 * 90f, new UnityEngine.Vector3(0, 0, 1)); break;
            case Acme.Blocks.Amaze.AmazeDirection.T: this.mArrowPivot.rotation = UnityEngine.Quaternion.AngleAxis(-1f * 90f, new UnityEngine.Vector3(0, 0, 1)); break;
            case Acme.Blocks.Amaze.AmazeDirection.R: this.mArrowPivot.rotation = UnityEngine.Quaternion.AngleAxis(-2f * 90f, new UnityEngine.Vector3(0, 0, 1)); break;
            case Acme.Blocks.Amaze.AmazeDirection.B: this.mArrowPivot.rotation = UnityEngine.Quaternion.AngleAxis(-3f * 90f, new UnityEngine.Vector3(0, 0, 1)); break;
            default: break;
        }

        // The event is raised only on a change, so a steady drag produces one notification rather
        // than one per OnMoving call.
        if (this.mCurDirection != direction)
        {
            this.mCurDirection = direction;
            this.RaiseDirectionChangedEvent();
        }
    }

    private void RaiseDirectionChangedEvent()
    {
        // With no subscribers the event is null and nothing is raised.
        if (this.DirectionChangedEvent != null)
            this.DirectionChangedEvent(this.mCurDirection);
    }
    #endregion
}
