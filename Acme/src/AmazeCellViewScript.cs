/*
 * Displays one cell of a maze grid and reacts when that cell is entered. SetData must be called
 * once after creation: it stores the map view and cell, subscribes to the cell's enter and exit
 * events, creates a mark view in the map's mark container, then sets sprites and places both views
 * at the cell's grid slot. On entering, the cell hides its own mark, shows its road points and
 * becomes the hero's current cell. It also hides the marks of neighbouring cells not yet entered.
 * Wall and neighbour lookups go through the map view by location.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

using TalreRia;
using Acme.Svc;
using Acme.Client.Core;
using Acme.Server.Common;
using Acme.Blocks.Amaze;


public class AmazeCellViewScript : CtlCompBaseScript
{
    [SerializeField]
    Image mImg_Bg;
    [SerializeField]
    Image mImg_RoadPoints;

    /// <summary>
    /// SerializeField shows these copies in the Unity inspector; layout and lookups read mCell.Loc,
    /// not these fields.
    /// </summary>
    [SerializeField]
    int mRow;
    [SerializeField]
    int mCol;

    //格子大小
    public static int SIZE = 80;

    //迷宫
    AmazeMapViewScript mMapView;

    //格子
    AmazeCell mCell;
    public AmazeCell Cell { get { return mCell; } }

    //标志
    AmazeMarkViewScript mMarkView = null;

    protected override void Awake()
    {
        //必须放在前面
        base.Awake();
    }

    //-- public
    public void SetData(AmazeMapViewScript mapView, AmazeCell cell)
    {
        mMapView = mapView;

        mCell = cell;
        // Loc.X is treated as the row and Loc.Y as the column, which SetPos turns into vertical
        // and horizontal offsets.
        mRow = mCell.Loc.X;
        mCol = mCell.Loc.Y;
        //注册事件
        mCell.ExitCellEvent += OnExitCell;
        mCell.EnterCellEvent += OnEnterCell;

        //创建视野组件
        mMarkView = CreateMarkView();

        //刷新UI
        RefreshUI();
        //设置位置
        SetPos();
    }

    protected override void OnDestroy()
    {
        // mCell is still null if SetData never ran, and then there is nothing to unsubscribe.
        if (mCell != null)
        {
            mCell.ExitCellEvent -= OnExitCell;
            mCell.EnterCellEvent -= OnEnterCell;
        }

        base.OnDestroy();
    }

    public void SetRoadPointsVisible(bool visi)
    {
        mImg_RoadPoints.gameObject.SetActive(visi);
    }

    /// <summary>
    /// Passing true hides the mark view and passing false shows it; mMarkView exists only after
    /// SetData.
    /// </summary>
    public void SetLightVisible(bool isVisi)
    {
        if (isVisi)
        {
            mMarkView.Hide();
        }
        else
        {
            mMarkView.Show();
        }
    }

    /// <summary>
    /// Horizontal walls use X for the top edge and X+1 for the bottom, and vertical walls use Y for
    /// the left and Y+1 for the right. For cell (2,3) this queries H(2,3), H(3,3), V(2,3) and
    /// V(2,4). Walls the map view does not return are skipped, so the list holds zero to four
    /// entries.
    /// </summary>
    public List<AmazeWallViewScript> GetWallList()
    {
        var list = new List<AmazeWallViewScript>();
        //周围墙壁
        var wallLocTop = new AmazeLoc("H", mCell.Loc.X, mCell.Loc.Y);
        var wall_up = mMapView.GetWallView(wallLocTop);
        if (null != wall_up)
        {
            list.Add(wall_up);
        }
        var wallLocBottom = new AmazeLoc("H", mCell.Loc.X + 1, mCell.Loc.Y);
        var wall_bottom = mMapView.GetWallView(wallLocBottom);
        if (null != wall_bottom)
        {
            list.Add(wall_bottom);
        }
        var wallLocLeft = new AmazeLoc("V", mCell.Loc.X, mCell.Loc.Y);
        var wall_left = mMapView.GetWallView(wallLocLeft);
        if (null != wall_left)
        {
            list.Add(wall_left);
        }
        var wallLocRight = new AmazeLoc("V", mCell.Loc.X, mCell.Loc.Y + 1);
        var wall_right = mMapView.GetWallView(wallLocRight);
        if (null != wall_right)
        {
            list.Add(wall_right);
        }
        return list;
    }

    //-- private

    void RefreshUI()
    {
        var bg = mCell.Bg;
        // An empty or null background name falls back to the default cell sprite name.
        if (string.IsNullOrEmpty(mCell.Bg))
        {
            bg = "amaze_cell";
        }
        mImg_Bg.sprite = Singleton<ResourcesSvc>.Instance.GetImg_Amaze(bg);

        mImg_RoadPoints.gameObject.SetActive(mCell.IsEntered);
        // The mark shows only while the cell is unentered, the opposite of the road points.
        mMarkView.gameObject.SetActive(mCell.IsEntered ? false : true);
    }

    void SetPos()
    {
        // Locations start at 1, so cell (1,1) sits at (0,0). Cell (3,2) gives x = 1*80 = 80 and y
        // = -2*80 = -160, placing rows downward and columns rightward.
        var posX = mCell.Loc.X - 1;
        var posY = mCell.Loc.Y - 1;

        var x = posY * SIZE;
        //先将坐标转换成迷宫坐标系坐标, 再 -y 得到 UI 坐标
        var y = -posX * SIZE;
        RectTrans.anchoredPosition = new Vector2(x, y);
        // The mark sits in another container but receives the same anchored position.
        mMarkView.RectTrans.anchoredPosition = new Vector2(x, y);

    }

    void OnEnterCell(AmazeCell cell, AmazeDirection direction)
    {
        SetLightVisible(true);
        SetRoadPointsVisible(true);

        var hero = mMapView.Hero;

        //更新浩克位置
        hero.SetCurCellView(this);

        // Only None (the enter on load) snaps the hero onto this cell. For other directions the hero
        // is not moved here.
        if (direction == AmazeDirection.None)
        {
            // Copies the world position, not the anchored one, so the snap holds even when the
            // hero has a different parent.
            hero.RectTrans.position = RectTrans.position;
        }
        //点亮周围格子
        var list = mMapView.GetRoundCellViewList(mCell.Loc);
        foreach (var item in list)
        {
            // Neighbours already entered keep their mark hidden; only unentered ones are changed.
            if (false == item.Cell.IsEntered)
            {
                item.SetLightVisible(true);
            }
        }
    }

    void OnExitCell(AmazeCell cell, AmazeDirection direction)
    {
    }

    AmazeMarkViewScript CreateMarkView()
    {
        var markView = AppEnv.Instance.CreateRefComp<AmazeMarkViewScript>();
        markView.RectTrans.SetParent(mMapView.AmazeMarkContainer, false);
        return markView;
    }
}
