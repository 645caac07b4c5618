/*
 * Builds an in-memory maze from JSON: a grid of cells and the horizontal and vertical walls
 * between them, all kept in one dictionary keyed by AmazeLoc, plus the current cell. A move is
 * checked by ReqWalkToNextCell against the current cell, the wall on that side and the target
 * cell. WalkToNextCell then calls OnExit and OnEnter, which queue events on the op looper through
 * CacheOp. Messages are routed to parts by location, and Save passes the map to the AmazeSvc
 * singleton.
 */
using System;
using System.Collections.Generic;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Svc;

namespace Acme.Blocks.Amaze
{
    public class AmazeMap : IJsonValueSerializable
    {
        public string mMapId = string.Empty;
        AmazeCell mCurCell;
        AmazeBag mBag = new AmazeBag();
        AmazeOpsExeLooper mExeLooper = new AmazeOpsExeLooper();
        /// <summary>
        /// Overwritten by Deserialize from Head's MaxRow and MaxCol.
        /// </summary>
        int mMaxRow = 16;
        int mMaxCol = 16;
        /// <summary>
        /// Holds every cell and wall keyed by location; the category keeps cell C_2_3 apart from
        /// walls H_2_3 and V_2_3.
        /// </summary>
        Dictionary<AmazeLoc, AmazePart> mPartDict = new Dictionary<AmazeLoc, AmazePart>();
        Dictionary<AmazeLoc, int> ttt = new Dictionary<AmazeLoc, int>();

        #region 构造
        public AmazeMap(JObject rawData)
        {
            Deserialize(rawData);
        }
        #endregion

        #region 属性

        public AmazeBag Bag
        {
            get { return mBag; }
        }
        public AmazeOpsExeLooper ExeLooper
        {
            get { return mExeLooper; }
        }

        public string MapId
        {
            get { return mMapId; }
        }
        public int MaxRow
        {
            get { return mMaxRow; }
        }
        public int MaxCol
        {
            get { return mMaxCol; }
        }
        public Dictionary<AmazeLoc, AmazePart> PartDict
        {
            get { return mPartDict; }
        }
        public AmazeCell CurCell
        {
            get { return mCurCell; }
        }
        #endregion


        #region 方法
        /// <summary>
        /// Jumps without any checks and without calling OnExit on the old cell; the new cell gets
        /// OnEnter(None). A location with no cell leaves the current cell unchanged.
        /// </summary>
        public void TransToLoc(AmazeLoc loc)
        {
            AmazeCell tCell = GetCell(loc);
            if (tCell != null)
            {
                mCurCell = tCell;
                mCurCell.OnEnter(AmazeDirection.None);
            }
        }

        public AmazePart GetPart(AmazeLoc loc)
        {
            if (!mPartDict.ContainsKey(loc))
                return null;

            return mPartDict[loc];
        }

        public AmazeCell GetCell(AmazeLoc loc)
        {
            return GetPart(loc) as AmazeCell;
        }

        public AmazeWall GetWall(AmazeLoc loc)
        {
            return GetPart(loc) as AmazeWall;
        }

        /// <summary>
        /// X is the row and Y the column: T and B change X, while L and R change Y. Directions are
        /// applied in order to a copy of baseLoc, so {L, T} from C_2_2 yields C_1_1. None and Stop
        /// change nothing and so return the base cell itself. Walls are not checked, and a missing
        /// base cell or target gives null.
        /// </summary>
        public AmazeCell GetNextCell(AmazeLoc baseLoc, params AmazeDirection[] directs)
        {
            AmazeCell nextCell = null;
            AmazeCell baseCell = GetCell(baseLoc);
            if (baseCell == null) return nextCell;

            AmazeLoc nextLoc = new AmazeLoc(baseLoc);
            foreach (AmazeDirection direct in directs)
            {
                switch (direct)
                {
                    case AmazeDirection.L:
                        nextLoc.Y--;
                        break;
                    case AmazeDirection.T:
                        nextLoc.X--;
                        break;
                    case AmazeDirection.R:
                        nextLoc.Y++;
                        break;
                    case AmazeDirection.B:
                        nextLoc.X++;
                        break;
                    default:
                        break;
                }
            }
            nextCell = GetCell(nextLoc);

            return nextCell;
        }

        public void CacheOp(Action<object> cb, float duration, object state = null)
        {
            mExeLooper.AddToCacheOp(new AmazeOp(new AmazeOpState(cb, state), duration));
        }

        /// <summary>
        /// Checks run in this order: a direction is given, the current cell lets go, the wall on
        /// that side (if any) lets through, and a target cell exists and accepts entry. The
        /// do/while(false) gives the checks a block to break out of. nextCell can be set even when
        /// false is returned, if ReqEnter refused. A current cell is required.
        /// </summary>
        public bool ReqWalkToNextCell(AmazeDirection direction, out AmazeCell nextCell)
        {
            nextCell = null;
            bool ret = false;

            do
            {
                if (AmazeDirection.None == direction) break;


                if (!mCurCell.ReqExit()) break;
                AmazeWall wall = mCurCell.GetWall(direction);
                if (wall != null && !wall.ReqPass()) break;

                nextCell = GetNextCell(mCurCell.Loc, direction);

                if (nextCell == null || !nextCell.ReqEnter()) break;


                ret = true;
            } while (false);


            return ret;
        }

        /// <summary>
        /// The old cell gets OnExit before the switch, and the new cell's OnEnter gets the reverse
        /// side: walking R from C_3_4 enters C_3_5 with L. With Stop the target is the current
        /// cell, so it exits and re-enters itself with None.
        /// </summary>
        public bool WalkToNextCell(AmazeDirection direction)
        {
            bool ret = false;
            AmazeCell nextCell = null;
            if (!ReqWalkToNextCell(direction, out nextCell)) return ret;

            mCurCell.OnExit(direction);
            mCurCell = nextCell;
            AmazeDirection revDirection = AmazeDirectionHelper.GetRevDirection(direction);
            mCurCell.OnEnter(revDirection);
            ret = true;

            return ret;
        }

        /// <summary>
        /// 返回周围一圈可能的location
        /// </summary>
        /// <param name="baseLocStr">基Location</param>
        /// <returns>所有可能的Location列表</returns>
        public List<AmazeLoc> GetRoundLocList(AmazeLoc baseLocStr)
        {
            // The four orthogonal steps, then the four diagonal two-step moves.
            List<AmazeDirection[]> directsList = new List<AmazeDirection[]>()
            {
                new AmazeDirection[]{AmazeDirection.L},
                new AmazeDirection[]{AmazeDirection.T},
                new AmazeDirection[]{AmazeDirection.R},
                new AmazeDirection[]{AmazeDirection.B},
                new AmazeDirection[]{AmazeDirection.L,AmazeDirection.T},
                new AmazeDirection[]{AmazeDirection.T,AmazeDirection.R},
                new AmazeDirection[]{AmazeDirection.R,AmazeDirection.B},
                new AmazeDirection[]{AmazeDirection.B,AmazeDirection.L}
            };

            List<AmazeLoc> locs = new List<AmazeLoc>();
            // A null base means the current cell. Walls are ignored and only existing cells are
            // listed, so at C_1_1, with no cells at row or column 0, only R, B and R+B give
            // results.
            if (null == baseLocStr) baseLocStr = mCurCell.Loc;
            foreach (var dirs in directsList)
            {
                AmazeCell c = GetNextCell(baseLocStr, dirs);
                if (c != null)
                    locs.Add(c.Loc);
            }

            return locs;
        }

        /// <summary>
        /// Each cell has four wall slots: left is V at its own X,Y and right is V at Y+1; top is H
        /// at its own X,Y and bottom is H at X+1. So C_3_4's right wall, V_3_5, is also C_3_5's
        /// left wall. A part in that slot that is not an AmazeWall gives null.
        /// </summary>
        public AmazeWall GetWall(AmazeLoc loc, AmazeDirection direction)
        {
            AmazePart part = null;
            switch (direction)
            {
                case AmazeDirection.L:
                    var locL = new AmazeLoc("V", loc.X, loc.Y);
                    if (mPartDict.ContainsKey(locL))
                        part = mPartDict[locL];
                    break;
                case AmazeDirection.T:
                    var locT = new AmazeLoc("H", loc.X, loc.Y);
                    if (mPartDict.ContainsKey(locT))
                        part = mPartDict[locT];
                    break;
                case AmazeDirection.R:
                    var locR = new AmazeLoc("V", loc.X, loc.Y + 1);
                    if (mPartDict.ContainsKey(locR))
                        part = mPartDict[locR];
                    break;
                case AmazeDirection.B:
                    var locB = new AmazeLoc("H", loc.X + 1, loc.Y);
                    if (mPartDict.ContainsKey(locB))
                        part = mPartDict[locB];
                    break;
                default:
                    break;
            }

            return part as AmazeWall;
        }

        /// <summary>
        /// Persistence is done by the AmazeSvc singleton; the map only hands itself over.
        /// </summary>
        public void Save()
        {
            Singleton<AmazeSvc>.Instance.SaveAmazeMap(this);
        }

        /// <summary>
        /// Routes by msg.Loc to any part, cell or wall; a location with no part drops the message.
        /// </summary>
        public void SendMsg(AmazeMsg msg)
        {
            AmazePart dstPart = GetPart(msg.Loc);
            if (dstPart != null)
                dstPart.RcvMsg(msg);
        }
        #endregion

        #region 实现IJsonValueSerializable接口
        /// <summary>
        /// Load order decides which source wins for a location. PartList entries overwrite; then
        /// missing cells are filled in for rows 1..MaxRow and columns 1..MaxCol. WallList_H and
        /// WallList_V then add walls only where nothing exists yet, and the Cust_WallList entries
        /// overwrite anything. The current cell is resolved last, after all cells exist, and is
        /// null if CurLoc names no cell.
        /// </summary>
        public void Deserialize(JObject rawData)
        {
            var head = rawData.GetValue<JObject>("Head");
            mMapId = head.GetValue<string>("MapId");
            mMaxRow = head.GetValue<int>("MaxRow");
            mMaxCol = head.GetValue<int>("MaxCol");
            AmazeLoc loc = new AmazeLoc(head.GetValue<string>("CurLoc"));

            var partList = rawData.GetValue<JArray>("PartList");
            foreach (JObject part in partList)
            {
                var locStr = part.GetValue<string>("Loc");
                var loc2 = new AmazeLoc(locStr);
                // Any category other than C becomes a wall.
                if (loc2.Cat == "C")
                {
                    var cell = new AmazeCell(this, part);
                    mPartDict[cell.Loc] = cell;
                }
                else
                {
                    var wall = new AmazeWall(this, part);
                    mPartDict[wall.Loc] = wall;
                }
            }

            // Generated cells carry only a Loc, so they start with no background, no logic units
            // and not entered.
            for (int i = 1; i <= mMaxRow; i++)
            {
                for (int j = 1; j <= mMaxCol; j++)
                {
                    var cellLoc = new AmazeLoc("C", i, j);
                    if (mPartDict.ContainsKey(cellLoc)) continue;

                    var tempPart = new JObject();
                    tempPart.Add("Loc", cellLoc.ToString());
                    var cell = new AmazeCell(this, tempPart);
                    mPartDict.Add(cell.Loc, cell);
                }
            }

            var wallDictH = rawData.GetValue<JArray>("WallList_H", null);
            if (wallDictH != null)
            {
                // Row i, entry j of WallList_H becomes wall H_i_j with its int as IsVisi; indices
                // start at 1, so the first entry of the first row is H_1_1.
                for (int i = 1; i <= wallDictH.Count; i++)
                {
                    var loc2 = wallDictH[(i - 1)].Value<JArray>();
                    for (int j = 1; j <= loc2.Count; j++)
                    {
                        var wallLoc = new AmazeLoc("H", i, j);
                        if (mPartDict.ContainsKey(wallLoc)) continue;

                        var tempPart = new JObject();
                        tempPart.Add("Loc", wallLoc.ToString());
                        tempPart.Add("IsVisi", loc2[(j - 1)].Value<int>());
                        var wall = new AmazeWall(this, tempPart);
                        mPartDict.Add(wall.Loc, wall);
                    }
                }
            }

            var wallDictV = rawData.GetValue<JArray>("WallList_V", null);
            if (wallDictV != null)
            {
                for (int i = 1; i <= wallDictV.Count; i++)
                {
                    var loc2 = wallDictV[(i - 1)].Value<JArray>();
                    for (int j = 1; j <= loc2.Count; j++)
                    {
                        var wallLoc = new AmazeLoc("V", i, j);
                        if (mPartDict.ContainsKey(wallLoc)) continue;

                        var tempPart = new JObject();
                        tempPart.Add("Loc", wallLoc.ToString());
                        tempPart.Add("IsVisi", loc2[(j - 1)].Value<int>());
                        var wall = new AmazeWall(this, tempPart);
                        mPartDict.Add(wall.Loc, wall);
                    }
                }
            }

            var custWallListH = rawData.GetValue<JArray>("Cust_WallList_H", null);
            if (custWallListH != null)
            {
                foreach (var part in custWallListH)
                {
                    var wall = new AmazeWall(this, (JObject)part);
                    mPartDict[wall.Loc] = wall;
                }
            }

            var custWallListV = rawData.GetValue<JArray>("Cust_WallList_V", null);
            if (custWallListV != null)
            {
                foreach (var part in custWallListV)
                {
                    var wall = new AmazeWall(this, (JObject)part);
                    mPartDict[wall.Loc] = wall;
                }
            }

            // A missing Bag gives null, which AmazeBag.Deserialize checks for.
            var jBag = rawData.GetValue<JObject>("Bag", null);
            mBag.Deserialize(jBag);

            mCurCell = GetCell(loc);
        }

        /// <summary>
        /// Writes only Head and PartList. Every part, including generated cells and grid walls,
        /// goes into PartList, so a reload rebuilds them from there. The bag and the wall grids are
        /// not written.
        /// </summary>
        public JObject Serialize()
        {
            return new JObject
            {
                ["Head"] = Serialize_Head(),
                ["PartList"] = Serialize_PartList()
            };
        }

        private JObject Serialize_Head()
        {
            JObject head = new JObject();
            head.Add("MapId", MapId);
            head.Add("MaxRow", MaxRow);
            head.Add("MaxCol", MaxCol);
            // Requires mCurCell to be set.
            head.Add("CurLoc", mCurCell.Loc.ToString());
            return head;
        }

        private JArray Serialize_PartList()
        {
            JArray ja = new JArray();
            foreach (var part in mPartDict)
            {
                // Every value is an AmazePart, which implements IJsonValueSerializable, so the
                // cast always succeeds.
                var iPart = part.Value as IJsonValueSerializable;
                ja.Add(iPart.Serialize());
            }
            return ja;
        }
        #endregion
    }
}
