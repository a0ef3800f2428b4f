/*
 * Chat window whose close button and "RightButton" mask both close it, and whose send button adds
 * a new entry. Each send instantiates the ChatBg prefab from Resources under the scroll view, at
 * zero local position and scale, with no text set.
 */
using System;
using UnityEngine;

    public class JL_Chat : UIWin
    {
        private GameObject _mask;

        private GameObject closeBtn;

        private GameObject chatBtn;

        private Transform _scrollView;

        private UILabel chatInputLabel;

        private UILabel chatBgLabel;

        protected override void OnInit()
        {
            base.OnInit();
            this.InitItem();
        }

        private void InitItem()
        {
            this._scrollView = base.transform.Find("Bg/WorldBtn/ScrollView");
            this.chatBtn = base.transform.Find("Bg/BottomBg/ChatBtn").gameObject;
            this._mask = base.transform.Find("RightButton").gameObject;
            this.closeBtn = base.transform.Find("Bg/Chat_Button").gameObject;
            // The close button and the mask share one handler, so either click closes the window
            // the same way.
            UIEventListener.Get(this.closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseButtonClick);
            UIEventListener.Get(this._mask.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseButtonClick);
            UIEventListener.Get(this.chatBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSendChatMessage);
        }

        private void OnCloseButtonClick(GameObject go)
        {
            UIManager.Instance().CloseWindow(WinID.JL_Chat, null);
        }

        private void OnSendChatMessage(GameObject go1)
        {
            // Loads the prefab on every send. Resources.Load returns null for a missing path, and
            // Instantiate then throws.
            GameObject original = Resources.Load("UI/CommonPrefab/ChatBg") as GameObject;
            GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(original);
            // Parenting to the scroll view makes the position and scale set next relative to it.
            gameObject.transform.parent = this._scrollView;
            gameObject.transform.localPosition = Vector3.zero;
            // At zero scale the entry has no visible size as placed here.
            gameObject.transform.localScale = Vector3.zero;
            gameObject.name = "ChatBg";
        }
    }
