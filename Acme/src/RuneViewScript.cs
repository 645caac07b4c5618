/*
 * Item view for a single rune. SetData accepts only rune items. RefreshUI draws the rune image and
 * localized name and shows the cooldown image according to IsShowCD. SetGray greys the images and
 * shows the lock with its unlock text. The name and in-case flag start hidden. IsShowFlag_InCase
 * is stored but not read in this class.
 */
using UnityEngine;
using Acme.Svc;
using UnityEngine.UI;
using Acme.Configs.CardMagic;
using Acme.Blocks;

public class RuneViewScript : ItemBaseViewScript
{
    [SerializeField]
    Image mImg_Cd;
    [SerializeField]
    Text mLbl_Cd;
    [SerializeField]
    Image mImg_InCase;
    [SerializeField]
    Image mImg_Lock;
    [SerializeField]
    Text mLbl_UnlockDesc;

    bool mIsShowCD = false; 
    bool mIsShowFlag_InCase = true;
    #region Base
    protected override void Awake()
    {
        base.Awake();
        // Everything is hidden before data exists. SetLockVisible(false) works before SetData
        // because it reads the item only when showing the lock.
        this.mLbl_Name.gameObject.SetActive(false);
        this.mImg_InCase.gameObject.SetActive(false);
        this.SetLockVisible(false);
        this.SetNameVisible(false);
    }

    public bool IsShowFlag_InCase
    {
        get { return this.mIsShowFlag_InCase; }
        set { this.mIsShowFlag_InCase = value;}
    }

    public bool IsShowCD
    {
        get { return this.mIsShowCD; }
        set { this.mIsShowCD = value; }
    }

    public override void SetData(ItemEntity item)
    {
        if (!(item is RuneItemEntity))
        {
            throw new System.ArgumentException();
        }

        base.SetData(item);
    }
    public override void RefreshUI()
    {
        ItemEntity item = this.GetElem<ItemEntity>();
         RuneItemInfo runeItemInfo = item.GetItemInfo<RuneItemInfo>();

        this.mImg_Head.sprite = ResourcesSvc.Instance.GetImg_Rune(runeItemInfo);

        //FlagNew 
        this.mImg_NewFlag.gameObject.SetActive(false);
        //名字
        this.mLbl_Name.text = runeItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);

        // mIsShowCD is read here, so changing IsShowCD takes effect on the next RefreshUI.
        this.mImg_Cd.gameObject.SetActive(this.mIsShowCD);
    }
    #endregion

    public void SetGray(bool isGray)
    {
        this.mImg_Head.SetGray(isGray);
        this.mImg_InCase.SetGray(isGray);
        this.mImg_Cd.SetGray(isGray);
        // Shows the lock only when gray; showing it needs item data to be set already.
        this.SetLockVisible(isGray);
    }

    public void SetLockVisible(bool isVisi)
    {
        this.mImg_Lock.gameObject.SetActive(isVisi);
        if (isVisi)
        {
            ItemEntity item = this.GetElem<ItemEntity>();
            RuneItemInfo runeItemInfo = item.GetItemInfo<RuneItemInfo>();

            string desc = string.Empty;
            // A positive unlock level, such as 10, fills a format string with that level; zero or
            // less uses a fixed text instead.
            if(runeItemInfo.UnlockPlayerLv >0 )
            {
                desc = string.Format( "{0}级解锁",  runeItemInfo.UnlockPlayerLv);
            }
            else
            {
                desc = "钻石解锁";
            }

            this.mLbl_UnlockDesc.text = desc;

        }
    }
}
