/*
 * Adds RectTransform helpers to UI scripts. It caches access to the RectTransform and to the
 * Canvas on the object named GUICanvas. It converts between world, screen and local UI coordinates
 * through that canvas's camera. It also tests whether a point lies in a rect, clamps a point into
 * a rect, and builds a z rotation that aims the local up axis from one point to another.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalreRia
{
    /// <summary>
    /// UI元素都需要父节点是RectTransform才能正常显示
    /// </summary>
    public class RectTransformBaseScript : BaseScript
    {
        private Canvas mCurCanvas;
        public Canvas CurCanvas
        {
            get
            {
                // Looked up once by name and cached; a Canvas on a GameObject named GUICanvas must
                // exist when this is first read.
                if (mCurCanvas == null)
                {
                    mCurCanvas = GameObject.Find("GUICanvas").GetComponent <Canvas>();
                }
                return mCurCanvas;
            }
        }

        private RectTransform mRectTrans;
        public RectTransform RectTrans
        {
            get
            {
                if (mRectTrans == null)
                {
                    // Null when the transform is not a RectTransform, since an as cast that fails
                    // gives null.
                    mRectTrans = this.transform as RectTransform;
                }
                return mRectTrans;
            }
        }
        
        public RectTransform Parent
        {
            // Null when the parent is missing or is not a RectTransform.
            get { return this.RectTrans.parent as RectTransform; }
        }

        protected override void Awake()
        {
            base.Awake();
        }
        protected override void Start()
        {
            base.Start();

        }
        public void SetAsFirstSibling ()
        {
            this.RectTrans.SetAsFirstSibling();
        }

        public void SetAsLastSibling()
        {
            this.RectTrans.SetAsLastSibling();
        }

        /// <summary>
        /// 根据Screen坐标返回UI相对坐标
        /// </summary>
        public Vector2 GetUIPosByScreenPos(Vector2 screenPos, RectTransform relatedTrans = null)
        {
            // The result is in relatedTrans's local space, or this object's own space when none is
            // given.
            if (relatedTrans == null)
            {
                relatedTrans = this.RectTrans;
            }
            Vector2 pos;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(relatedTrans, screenPos, CurCanvas.worldCamera, out pos);
            return pos;
        }

        public Vector2 GetUIPosByWorldPos(Vector3 worldPos, RectTransform relatedTrans = null)
        {
            // Converts world to screen, then screen to local, both through the GUICanvas camera.
            Vector2 screenPos = GetScreenPosByWorldPos(worldPos);
            return this.GetUIPosByScreenPos(screenPos, relatedTrans);
        }

        public Vector2 GetScreenPosByWorldPos(Vector3 worldPos)
        {
            Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(CurCanvas.worldCamera, worldPos);
            return screenPos;
        }

        public Vector2 GetScreenPos()
        {
            return this.GetScreenPosByWorldPos(this.RectTrans.position);
        }

        public bool PosInRectScope(Vector2 pos, bool checkByCircel = false, RectTransform rectTrans=null)
        {
            if (rectTrans == null)
            {
                rectTrans = this.RectTrans;
            }
            
            bool bRet = false;
            // pos is taken relative to the rect's origin and compared with half its sizeDelta, so
            // the test fits rects with a centred pivot; circle mode uses half the width as the
            // radius.
            if (checkByCircel)
            {
                //圆模式检查
                if (Vector2.Distance(pos, Vector2.zero) < rectTrans.sizeDelta.x / 2)
                {
                    return true;
                }
            }
            else
            {
                //方形
                if (Mathf.Abs(pos.x) < rectTrans.sizeDelta.x / 2)
                {
                    // Strict comparisons exclude the border: for size 100x60, (40,25) is inside
                    // and (40,30) is not.
                    if (Mathf.Abs(pos.y) < rectTrans.sizeDelta.y / 2)
                    {
                        return true;
                    }
                }
            }
            return bRet;
        }
    

        /// <summary>
        /// 把点增加到差0.5时碰到边界
        /// </summary>
        public static Vector2 LimitInRectScope(RectTransform rectTrans, Vector2 pos, Vector2 bloodSize)
        {
            // Each axis is clamped separately and only when the point lies outside; an
            // overshooting point is placed bloodSize inside the edge. Example: size 200x100, pos
            // (150,10) and bloodSize (5,5) give (95,10).
            Vector2 size = rectTrans.sizeDelta;
            if (pos.x < -size.x / 2)
            {
                pos.x = -size.x / 2 + bloodSize.x;
            }
            else if (pos.x > size.x / 2)
            {
                pos.x = size.x / 2 - bloodSize.x;
            }
            if (pos.y < -size.y / 2)
            {
                pos.y = -size.y / 2 + bloodSize.y;
            }
            else if (pos.y > size.y / 2)
            {
                pos.y = size.y / 2 - bloodSize.y;
            }
            return pos;
        }
        /// <summary>
        /// 把点增加到差0.5时碰到边界
        /// </summary>
        public static Vector2 LimitInRectScope(RectTransform rectTrans, Vector2 pos)
        {
            // With a zero margin, an outside point lands exactly on the edge.
            return LimitInRectScope(rectTrans, pos, Vector2.zero);
        }
        public static Quaternion GetQuaternionFromVToV(Vector3 fromPos, Vector3 toPos)
        {
            float angle = 0;
            // Vertical and horizontal cases are handled before the general formula, which divides
            // by the y difference; equal points give 0.
            if (toPos.x == fromPos.x)
            {
                if (toPos.y >= fromPos.y)
                {
                    angle = 0;
                }
                else
                {
                    angle = 180;
                }
            }
            else if (toPos.y == fromPos.y)
            {
                if (toPos.x > fromPos.x)
                {
                    angle = -90;
                }
                else
                {
                    angle = 90;
                }
            }
            else
            {
                // Example: from (0,0) to (1,1), atan(1) is 45 degrees, negated to -45, turning up
                // toward +x. To (1,-1) the angle is 45 plus 180, which is 225 and points down and
                // right.
                angle = Mathf.Atan((toPos.x - fromPos.x) / (toPos.y - fromPos.y)) / Mathf.PI * -180;
                if (toPos.y < fromPos.y)
                {
                    angle += 180;
                }
            }

            // Only x and y matter; the rotation is about the z axis, with positive angles turning
            // counter-clockwise.
            return Quaternion.AngleAxis(angle, new Vector3(0, 0, 1));
        }
    }
}
