/*
 * Holds the game's global settings as static fields with built-in defaults, which LoadConfig can
 * overwrite from a text asset. Each non-empty line of that asset is split on tabs; the first
 * column is matched against fixed key names and the trimmed second column replaces the matching
 * field. Unknown keys are ignored, and when a key appears twice the later line wins. Other classes
 * read these fields directly, as CLogger does with bShowLogger.
 */
using UnityEngine;
using System;

public class CGlobleConfig : ISingleton<CGlobleConfig> {
    public static bool bShowLogger = false;
	
	static public string strGameConfigPath_ = "config_game_table";
	static public string strResourceHttpUrl_ = "http://192.168.1.14/ClientResource/res/Pkg/";
	
	static public string strVersion_ = "1.0.0.1";
	
	//第一次加载资源的路径
	static public string strFirstNeedFileUrl_ = "Config/InitRes/";
	
	
	//login and game server
	static public string strLoginServer_ = "192.168.1.14";
    static public int iLoginServerPort_ = 6001;
	
	static public string strGameServer_ = "192.168.1.14";
    static public int iGameServerPort_ = 6001;

    //副本CD时间（秒）
    static public int iGameDunCDTime = 180;
    
    static public string strAssetWebServerPath_ = "http://192.168.1.14/HttpServer/Game/asset_bundles/";
    
    static public string strAssetBaseSubPath_ = "/Game/asset_bundles/";
	
	
    static public int SERVER_RESULT_SUCCESS = 0;

    public void Init()
    {
    }
	
	//加载配置
    static void LoadConfig(UnityEngine.Object asset, EResult ret)
    {
        // A failed or empty load returns without touching any field, so the defaults above stay in
        // effect.
        if (asset == null || ret != EResult.EN_RET_SUCCESS)
        {
            return;
        }
		
		TextAsset textAsset = asset as TextAsset;
        
		System.IO.MemoryStream stream = new System.IO.MemoryStream (textAsset.bytes);
		System.IO.StreamReader reader = new System.IO.StreamReader (stream, System.Text.Encoding.UTF8);

        while (!reader.EndOfStream)
        {
            string str = reader.ReadLine();

            if (str == null ||
                str == string.Empty ||
                str.Length == 0)
            {
                continue;
            }

            // For example, "login_server_port\t6001" gives words[0] "login_server_port" and
            // words[1] "6001", which is then trimmed and parsed.
            string[] words = str.Split(new char[]{'\t'});

            if (words == null ||
                words.Length == 0)
            {
                continue;
            }
			
			if(words[0] == "version")
			{
				strVersion_ = words[1].Trim();
			}
			else if(words[0] == "first_need_file_url")
			{
				strFirstNeedFileUrl_ = words[1].Trim();
			}
			else if(words[0] == "login_server_ip")
			{
				strLoginServer_ = words[1].Trim();
			}
			else if(words[0] == "login_server_port")
			{
				// int.Parse throws on a value that is not a whole number, which stops reading the
				// remaining lines.
				iLoginServerPort_ = int.Parse(words[1].Trim());
			}
			else if(words[0] == "game_server_ip")
			{
				strGameServer_ = words[1].Trim();
			}
			else if(words[0] == "game_server_port")
			{
				iGameServerPort_ = int.Parse(words[1].Trim());
			}
            else if (words[0] == "asset_web_server_path")
            {
                strAssetWebServerPath_ = words[1].Trim() ;
            }
            else if(words[0] == "asset_base_sub_path")
            {
                strAssetBaseSubPath_ = words[1].Trim();
            }
            else if(words[0] == "show_logger")
            {
                // bool.Parse accepts "true" or "false" in any letter case and throws on anything
                // else.
                bShowLogger = bool.Parse(words[1].Trim());
            }
		}
	}
}
