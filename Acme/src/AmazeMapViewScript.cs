/// <summary>
/// Builds the maze's cell and wall views from an AmazeMap, walks the hero toward the joystick's
/// direction every frame, and scrolls itself so the hero stays at screen center. SetData must run
/// before the first LateUpdate, because LateUpdate always uses mMap. The joystick direction arrives
/// through DirectionChangedEvent and is stored in mWalkDirection. Update steps the hero toward its
/// current cell's center, asks the map whether it may cross into the neighbouring cell, and hands
/// the crossing to the map once the hero is nearer the neighbour. LateUpdate recentres the view and
/// then ticks the map's ExeLooper, which runs queued operations such as those added by
/// WalkToNextCell.
/// </summary>
public class AmazeMapViewScript : TalreRia.CtlCompBaseScript
{
    #region Subview
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mTmpContainer;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mOrgWallContainer;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mAmazeMarkContainer;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mAmazeHeroLayer;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mAmazeTopLayer;
    [UnityEngine.SerializeField]
    private AmazeHeroViewScript mHero;
    [UnityEngine.SerializeField]
    private AmazeTouchLayerViewScript mTouchLayer;
    #endregion

    #region Prop
    public AmazeHeroViewScript Hero { get { return this.mHero; } }
    public UnityEngine.RectTransform AmazeMarkContainer { get { return this.mAmazeMarkContainer; } }
    public UnityEngine.RectTransform TmpContainer { get { return this.mTmpContainer; } }
    public UnityEngine.RectTransform OrgWallContainer { get { return this.mOrgWallContainer;} }
    public UnityEngine.RectTransform AmazeTopLayer { get { return this.mAmazeTopLayer;} }

    public Acme.Blocks.Amaze.AmazeDirection WalkDirection { get { return this.mWalkDirection; } }
    #endregion

    #region Field
    private Acme.Blocks.Amaze.AmazeMap mMap;
    /// <summary>
    /// Both dictionaries are filled once in Init, keyed by the part's Loc. Dictionary.Add throws on
    /// a duplicate loc.
    /// </summary>
    private System.Collections.Generic.Dictionary<Acme.Blocks.Amaze.AmazeLoc, AmazeCellViewScript> mCellViewDict = new System.Collections.Generic.Dictionary<Acme.Blocks.Amaze.AmazeLoc, AmazeCellViewScript>();
    private System.Collections.Generic.Dictionary<Acme.Blocks.Amaze.AmazeLoc, AmazeWallViewScript> mWallViewDict = new System.Collections.Generic.Dictionary<Acme.Blocks.Amaze.AmazeLoc, AmazeWallViewScript>();

    /// <summary>
    /// Half the cached screen size, set in Awake. LateUpdate uses it as the screen point the hero
    /// is kept on.
    /// </summary>
    private UnityEngine.Vector2 mScreenCenterPos = UnityEngine.Vector2.zero;
    private UnityEngine.Vector2 mMax_AnchoPos = UnityEngine.Vector2.zero;

    /// <summary>
    /// Distance moved in each Update that walks. It is not scaled by frame time, so walking speed
    /// follows the frame rate.
    /// </summary>
    private float mDist_Step = 5f;
    private UnityEngine.Vector2 mMyScreenSize = UnityEngine.Vector2.zero;
    private Acme.Blocks.Amaze.AmazeDirection mWalkDirection;
    /// <summary>
    /// Direction seen on the previous walking frame. It lets Update detect the first frame after
    /// the joystick goes idle.
    /// </summary>
    private Acme.Blocks.Amaze.AmazeDirection tmpPreDirection;
    #endregion

    #region Method
    protected override void Awake()
    {
        base.Awake();

        var mapViewSize = this.GetMyScreenSize();
        this.mScreenCenterPos = new UnityEngine.Vector2(mapViewSize.x / 2f, mapViewSize.y / 2f);

        // Subscribed here and removed in OnDestroy.
        this.mTouchLayer.JoystickView.DirectionChangedEvent += this.OnJoystickView_DirectionChanged;
    }

    protected override void OnDestroy()
    {
        this.mTouchLayer.JoystickView.DirectionChangedEvent -= this.OnJoystickView_DirectionChanged;
        base.OnDestroy();
    }

    protected override void Update()
    {
        base.Update();

        // On the first idle frame after walking, the hero snaps to its cell center once.
        // tmpPreDirection is then set to None, so later idle frames do nothing.
        if (this.mWalkDirection == Acme.Blocks.Amaze.AmazeDirection.None)
        {
            if (this.tmpPreDirection != Acme.Blocks.Amaze.AmazeDirection.None)
            {
                this.tmpPreDirection = this.mWalkDirection;
                this.mHero.CorrectToCellCenter();
            }
            return;
        }

        this.tmpPreDirection = this.mWalkDirection;

        // Phase one: while the hero has not yet reached the current cell's center from the side
        // opposite the walk, it moves freely. Example: cell x=100, hero x=104 walking L moves to
        // 99. On the next frame 99 < 100, so it must ask the map. T raises y and B lowers it.
        var curCellAncho = this.mHero.CurCellView.RectTrans.anchoredPosition;
        var heroAncho = this.mHero.RectTrans.anchoredPosition;
        bool isWalk = false;
        var ancho_new = heroAncho;



        switch (this.WalkDirection)
        {
            case Acme.Blocks.Amaze.AmazeDirection.L:
                if (heroAncho.x >= curCellAncho.x)
                {
                    ancho_new.x -= this.mDist_Step;
                    isWalk = true;
                }
                break;
            case Acme.Blocks.Amaze.AmazeDirection.T:
                if (heroAncho.y <= curCellAncho.y)
                {
                    ancho_new.y += this.mDist_Step;
                    isWalk = true;
                }
                break;
            case Acme.Blocks.Amaze.AmazeDirection.R:
                if (heroAncho.x <= curCellAncho.x)
                {
                    ancho_new.x += this.mDist_Step;
                    isWalk = true;
                }
                break;
            case Acme.Blocks.Amaze.AmazeDirection.B:
                if (heroAncho.y >= curCellAncho.y)
                {
                    ancho_new.y -= this.mDist_Step;
                    isWalk = true;
                }
                break;
            default:
                break;
        }

        Acme.Blocks.Amaze.AmazeCell nextCell = null;
        // Phase two: past the center, the hero moves only if the map allows the step. The map also
        // returns the neighbouring cell through nextCell. If the map refuses, the hero stays where
        // it is.
        if (!isWalk && this.mMap.ReqWalkToNextCell(this.WalkDirection, out nextCell))
        {
            isWalk = true;
            switch (this.mWalkDirection)
            {
                case Acme.Blocks.Amaze.AmazeDirection.L:
                    ancho_new.x -= this.mDist_Step;
                    break;
                case Acme.Blocks.Amaze.AmazeDirection.T:
                    ancho_new.y += this.mDist_Step;
                    break;
                case Acme.Blocks.Amaze.AmazeDirection.R:
                    ancho_new.x += this.mDist_Step;
                    break;
                case Acme.Blocks.Amaze.AmazeDirection.B:
                    ancho_new.y -= this.mDist_Step;
                    break;
            }
        }

        if (isWalk)
        {
            this.mHero.RectTrans.anchoredPosition = ancho_new;

            // nextCell is set only when the map granted the step. Both distances use heroAncho,
            // the position before this frame's step. Example: current center x=100, neighbour x=0,
            // hero at 49: 49 < 51, so the map commits the move.
            if (nextCell != null)
            {
                var nextCellView = this.GetCellView(nextCell.Loc);
                var dist = UnityEngine.Vector2.Distance(heroAncho, nextCellView.RectTrans.anchoredPosition);
                var dist_Cur = UnityEngine.Vector2.Distance(heroAncho, this.mHero.CurCellView.RectTrans.anchoredPosition);

                if (dist < dist_Cur)
                {
                    this.mMap.WalkToNextCell(this.mWalkDirection);
                }
            }
        }
    }

    protected override void LateUpdate()
    {
        // Measures the hero's screen offset from screen center and shifts the map by the opposite
        // amount. Example: hero 60 to the right of center moves the map's anchor 60 to the left.
        var heroScreen = this.mHero.GetScreenPosByWorldPos(this.mHero.RectTrans.position);

        var deltaHero = heroScreen - this.mScreenCenterPos;       // 该偏移量是相对于画布中心的. 画布的ancho = (0,0)

        // 将ancho设置成期望值
        var ancho = this.RectTrans.anchoredPosition - deltaHero;

        this.RectTrans.anchoredPosition = ancho;

        base.LateUpdate();

        // The map's operation loop advances by the frame's delta time after the view has been
        // repositioned.
        this.mMap.ExeLooper.Update(UnityEngine.Time.deltaTime);
    }

    // 从mapData数据创建2个collectionView
    public void SetData(Acme.Blocks.Amaze.AmazeMap map)
    {
        // mMap must be assigned before Init, which reads it throughout.
        this.mMap = map;
        this.Init();
    }

    public void MoveToCell(Acme.Blocks.Amaze.AmazeLoc loc)
    {
        // An unknown loc gives null, and the hero is left unmoved.
        var cellView = this.GetCellView(loc);
        if (cellView != null)
        {
            // Parenting to the cell with a zero anchor puts the hero on the cell's center.
            // Reparenting with worldPositionStays=true then keeps that spot under the hero layer,
            // whatever the two parents' frames are.
            this.mHero.RectTrans.SetParent(cellView.RectTrans, false);
            this.mHero.RectTrans.anchoredPosition = UnityEngine.Vector2.zero;
            this.mHero.RectTrans.SetParent(this.mAmazeHeroLayer, true);
        }
    }

    public void WalkToNextCell(Acme.Blocks.Amaze.AmazeDirection direction)
    {
        // The walk is not applied here. It is queued on the map's ExeLooper, which LateUpdate
        // advances every frame.
        this.mMap.ExeLooper.AddToWaitingOp(new Acme.Blocks.Amaze.AmazeOp_Walk(this.mMap, direction));
    }

    public AmazeCellViewScript GetCellView(Acme.Blocks.Amaze.AmazeLoc loc)
    {
        // Returns null instead of throwing for a loc with no cell view.
        if (this.mCellViewDict.ContainsKey(loc))
            return this.mCellViewDict[loc];
        return null;
    }

    public System.Collections.Generic.List<AmazeCellViewScript> GetRoundCellViewList(Acme.Blocks.Amaze.AmazeLoc baseLoc)
    {
        var result = new System.Collections.Generic.List<AmazeCellViewScript>();
        // Neighbouring locs come from the map, and any loc without a cell view is dropped from the
        // result.
        var list = this.mMap.GetRoundLocList(baseLoc);
        foreach (var item in list)
        {
            var cellView = this.GetCellView(item);
            if (cellView != null)
                result.Add(cellView);
        }

        return result;
    }

    public AmazeWallViewScript GetWallView(Acme.Blocks.Amaze.AmazeLoc loc)
    {
        if (this.mWallViewDict.ContainsKey(loc))
            return this.mWallViewDict[loc];
        else
            return null;
    }
    #endregion

    #region Inner
    private void Init()
    {
        // 销毁所有子对象
        Acme.Svc.HelpSvc.Instance.DestroyChildren(this.mTmpContainer);

        // The map is MaxCol × SIZE wide and MaxRow × SIZE tall. The Vector3 is converted to the
        // Vector2 sizeDelta, dropping z.
        this.RectTrans.sizeDelta = new UnityEngine.Vector3(
            this.mMap.MaxCol * AmazeCellViewScript.SIZE,
            this.mMap.MaxRow * AmazeCellViewScript.SIZE
        );

        // The child layers get the same size so their contents share the map's coordinate frame.
        this.mAmazeMarkContainer.sizeDelta = this.RectTrans.sizeDelta;
        this.mAmazeHeroLayer.sizeDelta = this.RectTrans.sizeDelta;
        this.mTmpContainer.sizeDelta = this.RectTrans.sizeDelta;
        this.mOrgWallContainer.sizeDelta = this.RectTrans.sizeDelta;

        foreach (var kv in this.mMap.PartDict)
        {
            var part = kv.Value;
            // Parts with category "C" become cells. Every other category is handled as a wall.
            if (part.Loc.Cat == "C")
            {
                var cell = part as Acme.Blocks.Amaze.AmazeCell;
                var cellView = this.CreateAmazeCellView(cell);
                // Cells go into mTmpContainer, which was emptied at the start of Init.
                cellView.RectTrans.SetParent(this.mTmpContainer, false);
                this.mCellViewDict.Add(cellView.Cell.Loc, cellView);
            }
            else
            {
                var wall = part as Acme.Blocks.Amaze.AmazeWall;
                var wallView = this.CreateAmazeWallView(wall);
                wallView.RectTrans.SetParent(this.mOrgWallContainer, false);
                this.mWallViewDict.Add(wallView.Wall.Loc, wallView);
            }
        }

        // 将hero迁移到默认位置
        this.mMap.TransToLoc(this.mMap.CurCell.Loc);

        // The maximum anchor offset is half of how much the map exceeds the screen on each axis,
        // and never below 0. Example: map 1000 wide on a 720-wide screen gives 140; a map narrower
        // than the screen gives 0.
        var myScreenSize = this.GetMyScreenSize();
        var mapSize = this.RectTrans.sizeDelta;
        var centerMaxX = (mapSize.x - myScreenSize.x) / 2f;
        var centerMaxY = (mapSize.y - myScreenSize.y) / 2f;
        this.mMax_AnchoPos = new UnityEngine.Vector2(System.Math.Max(0f, centerMaxX), System.Math.Max(0f, centerMaxY));
    }

    private AmazeCellViewScript CreateAmazeCellView(Acme.Blocks.Amaze.AmazeCell cell)
    {
        // SetData runs before the view is returned so its content and data are set before the
        // caller parents it.
        var scrpt = AppEnv.Instance.CreateRefComp<AmazeCellViewScript>();
        scrpt.SetData(this, cell);

        return scrpt;
    }

    private AmazeWallViewScript CreateAmazeWallView(Acme.Blocks.Amaze.AmazeWall wall)
    {
        var scrpt = AppEnv.Instance.CreateRefComp<AmazeWallViewScript>();
        scrpt.SetData(this, wall);

        return scrpt;
    }

    private void OnJoystickView_DirectionChanged(Acme.Blocks.Amaze.AmazeDirection direction)
    {
        // Only stores the direction; Update acts on it on the next frame.
        this.mWalkDirection = direction;
    }

    public UnityEngine.Vector2 GetMyScreenSize()
    {
        // The screen size is read once and cached, with zero meaning not yet read. Later screen
        // resizes are not picked up.
        if (this.mMyScreenSize == UnityEngine.Vector2.zero)
            this.mMyScreenSize = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
        return this.mMyScreenSize;
    }
    #endregion
}
