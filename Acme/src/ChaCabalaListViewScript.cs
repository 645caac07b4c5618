/*
 * Shows one character's buff-area cabalas as a row of display views. SetData stores the character
 * and rebuilds at once. RefreshUI throws away every old child of the container and clears the
 * list, then creates one view per matching cabala. It also shows the background image only when at
 * least one view was made. GetCabaDispView only searches the views built by the most recent
 * refresh.
 */
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Svc;
using TalreRia;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChaCabalaListViewScript : CtlCompBaseScript
{
    [SerializeField]
    private RectTransform mContainer;
    [SerializeField]
    private Image mImg_Bg;

    private ChaEntity mCha;
    private List<ChaCabalaDispViewScript> mCabaDispViewList = new List<ChaCabalaDispViewScript>();

    public void SetData(ChaEntity cha)
    {
        mCha = cha;
        RefreshUI();
    }

    public void RefreshUI()
    {
        Singleton<HelpSvc>.Instance.DestroyChildren(mContainer);
        // Clearing the list along with the destroyed children keeps GetCabaDispView from returning
        // views that are already gone.
        mCabaDispViewList.Clear();

        List<ChaCabalaBase> cabaList = mCha.ChaCabalaList
            .Where(x => x.Info.DispType == ECabalaDispType.BuffArea)
            .ToList();
        // Ascending by Id: for Ids 7 and 3 the comparer returns 4, so 3 comes first.
        cabaList.Sort((x, y) => { return (int)x.Info.Id - (int)y.Info.Id; });

        foreach (ChaCabalaBase caba in cabaList) 
        {
            ChaCabalaDispViewScript cabaDispView = AppEnv.Instance.CreateRefComp<ChaCabalaDispViewScript>();
            cabaDispView.SetData(caba);
            // Passing false keeps the prefab's local layout instead of its world position when it
            // is moved under the container.
            cabaDispView.RectTrans.SetParent(mContainer, false);
            mCabaDispViewList.Add(cabaDispView);
        }

        mImg_Bg.gameObject.SetActive(cabaList.Count() > 0);
    }

    public ChaCabalaDispViewScript GetCabaDispView(ChaCabalaBase caba)
    {
        foreach (ChaCabalaDispViewScript view in mCabaDispViewList) 
        {
            if (view.Caba == caba)
            {
                return view;
            }
        }

        // Null when the cabala got no view, for example because its DispType is not BuffArea.
        return null;
    }
}
