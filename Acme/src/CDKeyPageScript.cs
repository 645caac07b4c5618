/*
 * Redeems a typed code. The button sends the trimmed, non-empty input to ActivitySvc. While the
 * page is open it listens for the reply, and it clears the field and closes only when the reply's
 * error code reports success.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Protoes;
using Acme.Server.Common.Err;

public class CDKeyPageScript : TalreRia.PageBaseScript {
	[SerializeField]
	private InputField mInputField;

	public override void EnterPage(Transform parent, object arg) {
		base.EnterPage(parent, arg);
		mInputField.text = string.Empty;

		// The handler is added on entry and removed in ExitPage, so a closed page stops reacting
		// to replies.
		ActivitySvc.Instance.UseCDKeyEvent += OnUseCDKey;
	}

	public override void ExitPage() {
		ActivitySvc.Instance.UseCDKeyEvent -= OnUseCDKey;
		base.ExitPage();
	}

	public void OnBtnClicked() {
		string key = mInputField.text.Trim();
		if (string.IsNullOrEmpty(key)) {
			return;
		}

		ActivitySvc.Instance.ReqUseCDKey(key);
	}

	private void OnUseCDKey(SC_Activity_UseCDKey protoData) {
		if (ErrInfo.CheckIsSucc(protoData.ErrCode)) {
			mInputField.text = string.Empty;
			OnBackPage();
		}
	}
}
