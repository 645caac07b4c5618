/*
 * Adds RectTransform helpers to BaseScript: cached lookups of the component's RectTransform and of
 * the scene canvas, conversion of world and screen positions into a rect's local space through
 * that canvas's camera, centre-relative bounds tests and clamping, and a z-axis rotation that
 * points a rect's up direction from one point to another.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalreRia {
    public class RectTransformBaseScript : BaseScript {
        //----------------------------------------------------------------------
        private Canvas mCurCanvas;
        public Canvas CurCanvas {
            get {
                if (mCurCanvas == null) {
                    // Found once by GameObject name and cached; every conversion below uses this
                    // canvas's worldCamera.
                    mCurCanvas = GameObject.Find("GUICanvas").GetComponent<Canvas>();
                }
                return mCurCanvas;
            }
        }

        //----------------------------------------------------------------------
        private RectTransform mRectTrans;
        public RectTransform RectTrans {
            get {
                if (mRectTrans == null) {
                    // Null when the object has a plain Transform rather than a RectTransform.
                    mRectTrans = transform as RectTransform;
                }
                return mRectTrans;
            }
        }

        //----------------------------------------------------------------------
        protected override void Awake() {
            base.Awake();
        }

        //----------------------------------------------------------------------
        protected override void Start() {
            base.Start();
        }

        #region SetAsFirstOrLastSibling

        public void SetAsFirstSibling() {
            RectTrans.SetAsFirstSibling();
        }

        //----------------------------------------------------------------------
        public void SetAsLastSibling() {
            RectTrans.SetAsLastSibling();
        }
        #endregion SetAsFirstOrLastSibling

        #region GetUIPosition

        /// <summary>
        /// 获得相关父节点的本地位置
        /// </summary>
        /// <param name="screenPos">屏幕位置</param>
        /// <param name="relatedTrans">父节点</param>
        /// <returns>相关父节点的本地位置</returns>
        public Vector2 GetUIPosByScreenPos(Vector2 screenPos, RectTransform relatedTrans = null) {
            if (relatedTrans == null) {
                relatedTrans = RectTrans;
            }

            Vector2 _localPos;

            // Without relatedTrans the result is local to this component's own rect.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(relatedTrans, screenPos, CurCanvas.worldCamera, out _localPos);
            return _localPos;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 获得相关父节点的本地位置
        /// </summary>
        /// <param name="worldPos">世界位置</param>
        /// <param name="relatedTrans">父节点</param>
        /// <returns>相关父节点的本地位置</returns>
        public Vector2 GetUIPosByWorldPos(Vector3 worldPos, RectTransform relatedTrans = null) {
            // Converts world to screen and then screen to local, both with the canvas camera.
            Vector2 _screenPos = GetScreenPosByWorldPos(worldPos);
            return GetUIPosByScreenPos(_screenPos, relatedTrans);
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 世界坐标转屏幕坐标
        /// </summary>
        public Vector2 GetScreenPosByWorldPos(Vector3 worldPos) {
            Vector2 _screenPos = RectTransformUtility.WorldToScreenPoint(CurCanvas.worldCamera, worldPos);
            return _screenPos;
        }
        #endregion GetUIPosition

        //----------------------------------------------------------------------
        public bool PosInRectScope(Vector2 pos, bool checkByCircel = false, RectTransform rectTrans = null) {
            // pos must be relative to the rect's centre, since both tests compare it against half
            // of sizeDelta around zero.
            if (rectTrans == null) {
                rectTrans = RectTrans;
            }

            if (checkByCircel) {
                // Circle mode uses half the width as the radius and ignores the height.
                if (Vector2.Distance(pos, Vector2.zero) < rectTrans.sizeDelta.x / 2f) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                // Only points strictly inside pass: with a 100 × 50 size, (49, 24) passes and (50,
                // 0) fails.
                if (Mathf.Abs(pos.x) < rectTrans.sizeDelta.x / 2f) {
                    if (Mathf.Abs(pos.y) < rectTrans.sizeDelta.y / 2f) {
                        return true;
                    }
                }
            }
            return false;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 获取限制后的本地坐标，不会超出rectTrans的大小
        /// </summary>
        public static Vector2 LimitInRectScope(RectTransform rectTrans, Vector2 pos, Vector2 bloodSize) {
            // A coordinate past an edge of sizeDelta around the centre moves to that edge, pulled
            // inward by bloodSize; one already inside is returned unchanged, even within the
            // margin.
            Vector2 size = rectTrans.sizeDelta;

            if (pos.x < -size.x / 2) {
                // Example: width 200 and bloodSize.x 10 turn x = −150 into −90, while x = −100
                // stays.
                pos.x = -size.x / 2 + bloodSize.x;
            }
            else {
                if (pos.x > size.x / 2) {
                    pos.x = size.x / 2 - bloodSize.x;
                }
            }
            if (pos.y < -size.y / 2) {
                pos.y = -size.y / 2 + bloodSize.y;
            }
            else {
                if (pos.y > size.y / 2) {
                    pos.y = size.y / 2 - bloodSize.y;
                }
            }
            return pos;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// 获取限制后的本地坐标，不会超出rectTrans的大小
        /// </summary>
        public static Vector2 LimitInRectScope(RectTransform rectTrans, Vector2 pos) {
            return LimitInRectScope(rectTrans, pos, Vector2.zero);
        }

        //----------------------------------------------------------------------
        public static Quaternion GetQuaternionFromVToV(Vector3 fromPos, Vector3 toPos) {
            float _tarAngle = 0;

            // Angle about z that turns the up axis toward toPos; the axis-aligned cases avoid
            // dividing by zero, and equal points give 0.
            if (toPos.x == fromPos.x) {
                if (toPos.y >= fromPos.y) {
                    _tarAngle = 0;
                }
                else {
                    _tarAngle = 180;
                }
            }
            else if (toPos.y == fromPos.y) {
                if (toPos.x > fromPos.x) {
                    // Positive angles turn counterclockwise, so a target to the right needs −90.
                    _tarAngle = -90;
                }
                else {
                    _tarAngle = 90;
                }
            }
            else {
                // atan(dx/dy) negated in degrees, plus 180 when the target is below: dx 1, dy −1
                // give 45 + 180 = 225, pointing down and right.
                _tarAngle = Mathf.Atan((toPos.x - fromPos.x) / (toPos.y - fromPos.y)) / Mathf.PI * -180;
                if (toPos.y < fromPos.y) {
                    _tarAngle += 180;
                }
            }

            return Quaternion.AngleAxis(_tarAngle, new Vector3(0, 0, 1));
        }
    }
}
