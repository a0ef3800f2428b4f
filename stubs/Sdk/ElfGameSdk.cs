// Stand-in for the Elf game sign-in SDK (its login panel and account store): plain, never signed in.
// Its panel has no art here, so no one signs in through it and its callbacks are never called.
using System;
using UnityEngine;

namespace ElfGameSDK.Script
{
    public enum PanalType
    {
        loginPanel,
    }

    public class ElfGameLoginManage
    {
        static ElfGameLoginManage s_Instance;

        public static ElfGameLoginManage instance
        {
            get { return s_Instance ?? (s_Instance = new ElfGameLoginManage()); }
        }

        /// <summary>Whether this is the first login on the device.</summary>
        public static bool IsFrist;

        public string Account = string.Empty;
        public string Password = string.Empty;

        public Action<object[]> LoginCallBack;
        public Action<object[]> BindPhonCallBack;
        public Action<object[]> FindPasswordCallBack;

        /// <summary>Keeps the account and password on the device.</summary>
        public void SaveLoginData()
        {
            PlayerPrefs.SetString("ElfGameAccount", Account);
            PlayerPrefs.SetString("ElfGamePassword", Password);
        }

        /// <summary>Reads the kept account and password back.</summary>
        public void GetLoginData()
        {
            Account = PlayerPrefs.GetString("ElfGameAccount", string.Empty);
            Password = PlayerPrefs.GetString("ElfGamePassword", string.Empty);
        }

        /// <summary>The SDK's start-up log; nothing to show without its art.</summary>
        public static void PlayerElfGameLOG()
        {
            Debug.Log("ElfGameSDK: start (not signed in)");
        }
    }

    /// <summary>The SDK's own panels: without their art, opening one shows nothing.</summary>
    public class ElfGameUIManage
    {
        static ElfGameUIManage s_Instance;

        public static ElfGameUIManage instance
        {
            get { return s_Instance ?? (s_Instance = new ElfGameUIManage()); }
        }

        public void OpenWindow(PanalType panel)
        {
            Debug.Log("ElfGameSDK: open " + panel + " (no panel here: not signed in)");
        }

        public void CloseWindow(PanalType panel)
        {
            Debug.Log("ElfGameSDK: close " + panel);
        }

        public void DelUIRootObj()
        {
        }
    }
}
