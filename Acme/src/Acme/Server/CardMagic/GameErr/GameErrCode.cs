/*
 * Integer codes grouped by an area prefix. Each area uses its own value range, with gaps inside
 * some groups, and declaration order does not follow numeric order. The constructor holds no
 * state; only the static fields matter.
 */
namespace Acme.Server.CardMagic.GameErr
{
    public class GameErrCode
    {
        public GameErrCode()
        {
        }

        /// <summary>
        /// These fields are static but neither const nor readonly, so they can be reassigned at
        /// runtime and cannot serve as switch case labels; compare against the field itself.
        /// </summary>
        public static int Player_MultiNickName = 1114113;
        public static int Player_PlayerCntIsFull = 1114114;
        public static int Player_NotFindPlayer = 1114115;
        public static int Player_StealAccount = 1114116;
        public static int Player_LevelIsNotEnough = 1114117;
        public static int Player_NickNameIsNotValide = 1114118; 
        /// <summary>
        /// The values jump here after Player_NickNameIsNotValide. A new Player code must be checked
        /// against every value in the group, not only its neighbour.
        /// </summary>
        public static int Player_AlreadyMaxLevel = 1114193; 
        public static int Player_StatusIsNotRight = 1114194;
        public static int Player_CantModiNickName = 1114195;

        /// <summary>
        /// Account and User codes share one range, and User_ names sit between Account_ ones, so
        /// the prefix alone does not mark a separate range.
        /// </summary>
        public static int Account_AccountNotExist = 2162689; 
        public static int Account_PasswordIsWrong = 2162690; 
        public static int Account_AccountNameIsEmpty = 2162691; 
        public static int Account_AccountIsExist = 2162692; 
        public static int User_TokenIsTimeout = 2162693; 
        public static int User_TokenIsWrong = 2162694;
        public static int User_HaveLogined = 2162695;
        public static int User_ServerIsBusy = 2162696;
        public static int Account_AppIdIsEmpty = 2162697;

        /// <summary>
        /// Another jump within the same range. Later values in this group are not consecutive with
        /// the ones above.
        /// </summary>
        public static int Account_LoginParamErr = 2162704;         
        public static int Account_ChangePasswordParamErr = 2162705;         

        public static int Account_UserNameIsNotValid = 2162769;         
        public static int Account_PasswordIsNotValid = 2162770;         
        public static int Account_RefreshCodeErr = 2162771;
        
        public static int TimeRef_NotFoundTimeRefElem = 4259841; 
        
        /// <summary>
        /// Item_Succ_Sell lies outside the range of the other Item codes, so a range check on Item
        /// codes would miss it.
        /// </summary>
        public static int Item_Succ_Sell = 16777217;                // 卖物品时的成功提示
        /// <summary>
        /// Item_ItemIsNotEnough and Item_NeedIsNotEnough carry the same note but different values,
        /// so a caller must test the specific field it expects.
        /// </summary>
        public static int Item_ItemIsNotEnough = 16842753;         // 道具不足
        public static int Item_ItemNotExist = 16842754;            // 道具不存在
        public static int Item_ItemTypeIsNotFound = 16842755;      // 道具类型不存在
        public static int Item_NeedIsNotEnough = 16842756;         // 道具不足

        /// <summary>
        /// Item_ItemNotExist and Item_ItemIsNotFound are likewise distinct values despite their
        /// similar names.
        /// </summary>
        public static int Item_ItemIsNotFound = 16842757;          // 道具没有找到
        public static int Item_CantSell = 16842758;                // 该物品不可出售
        public static int Item_ItemCantBeUsed = 16842759;          // 道具不可用
        public static int Item_ItemPoolIsNotFound = 16842760;      // ItemPool Not Found
        public static int Item_PhyIsNotEnough = 16842761;   

        /// <summary>
        /// A gap precedes these, as in the Account group.
        /// </summary>
        public static int Item_CoinIsNotEnough = 16842768;         // 金币不足  
        public static int Item_CurrencyIsNotEnough = 16842769;     // 货币不足                        

        public static int Item_FeedWdIsNotFound = 16842770;        
        public static int Item_ExpIsNotEnough = 16842771;    
        public static int Item_ItemTypeIsNotMatched = 16842772;    

        public static int Item_MaxOwnCnt = 16842773;                  

        /// <summary>
        /// Card case codes are consecutive from the first value.
        /// </summary>
        public static int CardCase_PosIsNotValid = 17891329;
        public static int CardCase_MonsterCardsIsNotEnough = 17891330;
        public static int CardCase_EquipCardsIsNotEnough = 17891331;
        public static int CardCase_IsAlreadyInCase = 17891332;
        public static int CardCase_NoCardInCase = 17891333;

        /// <summary>
        /// Box values are larger than those of the Lobby and Card groups declared after them, so no
        /// logic should rely on the order of these blocks.
        /// </summary>
        public static int Box_NotFoundBox = 34668545;
        public static int Box_CntIsNotRight = 34668546; 

        public static int Lobby_NotEmptySeat = 21037057;
        public static int Lobby_NotEnterLobby = 21037058;
        public static int Lobby_AlreadyEnterDesk = 21037059;
        public static int Lobby_LobbyIsNotExist = 21037060;
        public static int Lobby_DeskIsNotExist = 21037061;
        public static int Lobby_AreadyHandup = 21037062;
        public static int Lobby_NotEnterDesk = 21037063;
        public static int Lobby_NotDeskOwner = 21037064;
        public static int Lobby_NotFindSeater = 21037065;
        
        
        /// <summary>
        /// The Lobby numbering continues after a gap from Lobby_NotFindSeater.
        /// </summary>
        public static int Lobby_AreadyInFight = 21037072;               
        public static int Lobby_SeaterIsNotEnough = 21037073;               
        public static int Lobby_NotAllSeatersIsHandup = 21037074;               
        public static int Lobby_NotHandup = 21037075; 
        
        
        public static int Lobby_SeatIdIsNotEmpty = 21037076;                    
        public static int Lobby_PwdIsNotRight = 21037077; 
        public static int Lobby_NotAllowSameCha = 21037078;
        public static int Lobby_CantClearSelf = 21037079; 
        public static int Lobby_NoLobby = 21037080; 
                            



        /// <summary>
        /// Card codes use their own range, separate from CardCase.
        /// </summary>
        public static int Card_AlreadyMaxLevel = 22085633; 
        public static int Card_IsAlreadySealSoul = 22085634; 
        public static int Card_SoulLevelIsTooHigh = 22085635; 
                    
        public static int Store_GoodsIsNotFound = 35717121; 
        public static int Store_NotSupportMoenyType = 35717122;              

        public static int Mail_NoFoundMail = 38862849; 


        /// <summary>
        /// Friend codes run consecutively; Friend_FromPlayerCancledInvotion sits after a gap.
        /// </summary>
        public static int Friend_FriendsIsMaxCnt = 40960001; 
        public static int Friend_NotFind = 40960002; 
        public static int Friend_IsExist = 40960003; 
        public static int Friend_IsApplied = 40960004; 
        public static int Friend_IsNotApplied = 40960005;
        public static int Friend_CantAddSelf = 40960006;
        public static int Friend_IsOffline = 40960007; 
        public static int Friend_IsFighting = 40960008;
        public static int Friend_StatusIsNotRight = 40960009; 
                                        
        public static int Friend_FromPlayerCancledInvotion = 40960016;

        public static int Activity_CDKeyIsWrong = 42008577; 
        public static int Activity_PlayerIsUsedThisTypeCDKey = 42008578; 
        public static int Activity_HaveCheckined = 42008579;
        public static int Activity_DailyQuestIsNotFinished = 42008580;
        public static int Activity_DailyQuestIsEmpty = 42008581;
        public static int Activity_ManualRefreshTimesIsNotEnough = 42008582;
        
        /// <summary>
        /// Fight codes include the fee shortage and card draw limits checked during a fight.
        /// </summary>
        public static int Fight_CantFindCha = 52494337; 
        public static int Fight_SoulIsRevived = 52494338;
        public static int Fight_FeeIsNotEnough = 52494339;
        public static int Fight_NoSoul = 52494340;
        public static int Fight_CantOverdraw = 52494341;

        public static int Tower_AlreadyMaxLv = 53542913; 
        public static int Tower_AlreadyCollectSalary = 53542914; 

        /// <summary>
        /// Conference values are lower than the Fight and Tower values declared before them;
        /// lookups must go by value, not position.
        /// </summary>
        public static int Conference_NotFind = 43057153; 
        public static int Conference_AlreadyInConference = 43057154; 
        public static int Conference_NotPrivilege = 43057155; 
        public static int Conference_NotMemeber = 43057156; 
        public static int Conference_MaxManager = 43057157; 
        public static int Conference_IsInApplyList = 43057158; 
        public static int Conference_NotInApplyList = 43057159; 
        public static int Conference_EnterOtherConference = 43057160; 
        public static int Conference_MaxMemberCnt = 43057161; 
        
        

        /// <summary>
        /// Numbering resumes after a gap from Conference_MaxMemberCnt.
        /// </summary>
        public static int Conference_CantExit = 43057168;
        public static int Conference_NeedName = 43057169;
        public static int Conference_NameIsMulti = 43057170;
        public static int Conference_CantVoidMember = 43057171;
        public static int Conference_CantDemote = 43057172;
        public static int Conference_CantPromote = 43057173;
        public static int Conference_LeagueIsNotRight = 43057174;
         

    }
}
