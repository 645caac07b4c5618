/// <summary>
/// Routes pointer events from a touch area to the joystick. A press starts the joystick only if it
/// is idle, so a second press is ignored while one is running. Each drag passes its offset from the
/// press point, and only lifting the pointer that started the joystick stops it.
/// </summary>
public class AmazeTouchLayerViewScript : TalreRia.CtlCompBaseScript, TalreRia.IMovable,
    UnityEngine.EventSystems.IDragHandler, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler
{
    [UnityEngine.SerializeField]
    private AmazeJoystickViewScript mJoystickView;

    public AmazeJoystickViewScript JoystickView { get { return this.mJoystickView; } }

    private UnityEngine.Vector2 mPointDownPosition = UnityEngine.Vector2.zero;

    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (this.mJoystickView.IsRunning)
            return;

        this.mJoystickView.StartJoystick(eventData.pointerId, eventData.pressPosition);
    }

    public void OnDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // The offset is measured in screen pixels from this drag's own press point, matching the
        // point StartJoystick was given.
        this.mJoystickView.OnMoving(eventData.position - eventData.pressPosition);
    }


    public void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // Pointer ids are compared so that lifting a different finger leaves the joystick running.
        if (this.mJoystickView.PointerId == eventData.pointerId)
            this.mJoystickView.StopJoystick();

    }
}
