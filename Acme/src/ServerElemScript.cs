/*
 * One entry in a server list. SetData takes the owning page and server and shows the name in white
 * for status 0 and gray otherwise. It colors and labels a flag for codes 0 to 2. Clicks report the
 * server id to the page, and the page toggles the selected marker through SetSelected.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;

public class ServerElemScript : TalreRia.CtlCompBaseScript {
	[SerializeField]
	Text mLbl_ServerName;
	[SerializeField]
	Image mImg_Selected;
	[SerializeField]
	Text mLbl_Flag;

	SelectServerPageScript mPage;
	ServerEntity mServer;
	public ServerEntity Server{
		get{ return this.mServer;}
	}
	#region Base
	protected override void Awake ()
	{
		base.Awake ();
		this.mImg_Selected.gameObject.SetActive (false);
	}
	#endregion

	public class Para
	{
		public SelectServerPageScript Page;
		public ServerEntity Server;
	}

	public void SetData (Para para)
	{
		this.mPage = para.Page;
		this.mServer = para.Server;

		this.mLbl_ServerName.text = this.mServer.ServerName;
		this.mLbl_ServerName.color = this.mServer.Status == 0 ? Acme.Svc.ResourcesSvc.Instance.GetColor (255, 255, 255, 255) : Color.gray;

		// Flag values other than 0, 1 or 2 leave the flag label's text and color as they were
		// before.
		switch (this.mServer.Flag) {
		case 0:
			this.mLbl_Flag.color = Acme.Svc.ResourcesSvc.Instance.GetColor (255, 0, 0, 255);
			this.mLbl_Flag.text = AppEnv.Instance.GetLangContent ("Pub_Server_New");
			break;
		case 1:
			this.mLbl_Flag.color = Acme.Svc.ResourcesSvc.Instance.GetColor (255, 0, 0, 255);
            this.mLbl_Flag.text = AppEnv.Instance.GetLangContent("Pub_Server_Hot");
			break;
		case 2:
			this.mLbl_Flag.color = Acme.Svc.ResourcesSvc.Instance.GetColor (27, 170, 241, 255);
            this.mLbl_Flag.text = AppEnv.Instance.GetLangContent("Pub_Server_Fluency");
			break;
		}
	}

	public void OnClicked ()
	{
		// SetData must run first, or mPage and mServer are null.
		this.mPage.OnSelectServer (this.mServer.Id);
	}

	public void SetSelected (bool isSelected)
	{
		this.mImg_Selected.gameObject.SetActive (isSelected);
	}
}
