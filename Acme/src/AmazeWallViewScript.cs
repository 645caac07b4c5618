/// <summary>
/// Draws an AmazeWall on the maze map. SetData stores the wall, subscribes to its visibility and
/// speech events, sets its sprite and places it on the grid. OnDestroy unsubscribes. A visibility
/// change re-runs RefreshUI, and a speech event spawns a bubble at the wall and moves it onto the
/// map's top layer.
/// </summary>
public class AmazeWallViewScript : TalreRia.CtlCompBaseScript
{
    #region Subview
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Image mImg_Bg;
    #endregion

    #region Prop
    public Acme.Blocks.Amaze.AmazeWall Wall { get { return this.mWall; } }
    #endregion

    #region Field
    [UnityEngine.SerializeField]
    private int mRow;
    [UnityEngine.SerializeField]
    private int mCol;

    private AmazeMapViewScript mMapView;
    private Acme.Blocks.Amaze.AmazeWall mWall;
    #endregion

    #region Method
    public void SetData(AmazeMapViewScript mapView, Acme.Blocks.Amaze.AmazeWall wall)
    {
        this.mMapView = mapView;
        this.mWall = wall;

        // Loc.X is used as the row and Loc.Y as the column, the same mapping SetPos uses.
        this.mRow = this.mWall.Loc.X;
        this.mCol = this.mWall.Loc.Y;

        // Both handlers are removed in OnDestroy, but only if SetData had set mWall.
        this.mWall.IsVisiChangedEvent += OnWall_IsVisiChanged;
        this.mWall.SayEvent += this.OnWall_Say;

        this.RefreshUI();
        this.SetPos();
    }

    protected override void OnDestroy()
    {
        if (this.mWall != null)
        {
            this.mWall.IsVisiChangedEvent -= OnWall_IsVisiChanged;
            this.mWall.SayEvent -= this.OnWall_Say;
        }

        base.OnDestroy();
    }
    #endregion

    #region Inner
    private void RefreshUI()
    {
        this.gameObject.SetActive(this.mWall.IsVisi);

        // Falls back to the "amaze_wall" sprite key when the wall's Bg is null or empty.
        var bg = "amaze_wall";
        if (!string.IsNullOrEmpty(this.mWall.Bg))
            bg = this.mWall.Bg;

        this.mImg_Bg.sprite = Acme.Svc.ResourcesSvc.Instance.GetImg_Amaze(bg);
    }

    private void OnWall_IsVisiChanged(Acme.Blocks.Amaze.AmazeWall wall)
    {
        this.RefreshUI();
    }

    private void OnWall_Say(Acme.Blocks.Amaze.AmazeWall wall)
    {
        var scrpt = this.CreateAmazeSayView();
        scrpt.Show(wall.Say);
    }

    private void SetPos()
    {
        var CELL_SIZE = AmazeCellViewScript.SIZE;

        // Horizontal walls are 88 wide and 8 tall; V walls swap these to 8 × 88.
        var size = new UnityEngine.Vector2(8 * 10 + 8, 8);
        var isV = this.mWall.Loc.Cat == "V";
        if (isV)
            size = new UnityEngine.Vector2(8, 8 * 10 + 8);

        // Loc is 1-based, so (1,1) sits at the origin and rows grow downward. Example: row 2, col
        // 3 gives x = 2·SIZE and y = -SIZE.
        var row = this.mWall.Loc.X - 1;
        var col = this.mWall.Loc.Y - 1;
        var ancho_X = CELL_SIZE * col;
        var ancho_Y = -row * CELL_SIZE;

        // V walls shift left by 40 (16*5/2) and other walls shift up by 40 (10*8/2).
        if (isV)
            ancho_X -= 16 * 5 / 2;
        else
            ancho_Y += 10 * 8 / 2;

        this.RectTrans.sizeDelta = size;
        this.RectTrans.anchoredPosition = new UnityEngine.Vector2(ancho_X, ancho_Y);
    }

    public AmazeSayViewScript CreateAmazeSayView()
    {
        var scrpt = AppEnv.Instance.CreateRefComp<AmazeSayViewScript>();
        // Parenting to the wall with local values kept starts the bubble at the wall. Reparenting
        // to the top layer with the world position kept leaves it there while moving it into that
        // layer.
        scrpt.RectTrans.SetParent(this.RectTrans, false);

        var topLayer = this.mMapView.AmazeTopLayer;
        scrpt.RectTrans.SetParent(topLayer, true);

        return scrpt;
    }
    #endregion
}
