/*
 * Holds the client-side records for the social lists (friends, enemies, blacklisted players and
 * incoming requests), plus plain table rows for enemy, friend and parameter settings. Each list
 * record is built from a server message. The friend, enemy and blacklist records also have a merge
 * constructor that lays a newer message over a previous record, keeping the old value wherever the
 * message field is zero. Their CompareTo methods set the list order for sorting: entries
 * FriendDataManager reports as over one week go last, and the rest are ranked by keys specific to
 * each type. CFriend reads its gift counts from FriendDataManager when built and again on each
 * comparison.
 */
using UnityEngine;
using System;
using HeroEraProto;

	//与好友通信的数据结构
	public class CFriend : IComparable
	{
		public int iLeagueId_ = 0;
		public string strLeagueName_;
        public int iLeagueLV_;
        /// <summary>
        /// Logout time copied from logout_time. CompareTo treats -1 as its own group, ranked ahead
        /// of other times, and IsOnlineToday reads the value as seconds since 1970 UTC.
        /// </summary>
        public int iLeagueLoginTime_;
		public int iTemplateId_ = 0;			//角色模板ID
		public int iQuality_;			//角色品级
		public int iCommand_ = 0;			//角色指挥力
		public int iLevel_;			//角色等级
		public int iHeroMaxLevel_;		//角色突破等级
		public string strHeroName_;			//角色名字
        public int nobilityID = 0;          //爵位ID
        public int iFavour_ = 0;				//对好友的好感度
		public int iPresentNum_ = 0;			//赠送好感度体力个数
		public int iFetchNum_ = 0;			//领取好感度体力个数
		public int iAcceptNum_ = 0;			//可领取好感度体力个数
        public bool isInvited = false;      // isInvited为true是可以邀请作为好友
        public int leagueIcon = 0;
        public CFriend()
        {
        }

        /// <summary>
        /// Builds a fresh record from a server message. The message carries no gift counts, so the
        /// three counts are looked up in FriendDataManager by league id and reflect that manager's
        /// state when the record is built.
        /// </summary>
        public CFriend(FriendInfoProp proLeague)
		{
			this.iLeagueId_ = proLeague.league_id;
            this.strLeagueName_ = proLeague.league_name;
            this.iFavour_ = proLeague.like_lvl;
            this.iLeagueLV_ = proLeague.league_lvl;
            this.iLeagueLoginTime_ = (int)proLeague.logout_time;
            this.leagueIcon = proLeague.league_icon;
			
			this.iPresentNum_ = MonoSingleton<FriendDataManager>.Instance().GetPresentNum(this.iLeagueId_);
			this.iFetchNum_ = MonoSingleton<FriendDataManager>.Instance().GetHadFetchNum(this.iLeagueId_);
			this.iAcceptNum_ = MonoSingleton<FriendDataManager>.Instance().GetCanFetchNum(this.iLeagueId_);
		}

		/// <summary>
		/// Merges a newer message into the previous record for the same player. For favour, level
		/// and logout time, a message value of 0 keeps the old value and any other value replaces
		/// it. The equality test gives the same result either way. For example, like_lvl 0 over old
		/// favour 4 keeps 4, and like_lvl 6 gives 6. The name always comes from the old record, and
		/// the icon changes only when the message sends a non-zero icon.
		/// </summary>
		public CFriend(FriendInfoProp proLeague,CFriend friendInfo)
		{
			this.iLeagueId_ = proLeague.league_id;
            this.iFavour_ = proLeague.like_lvl == friendInfo.iFavour_ || proLeague.like_lvl == 0 ? friendInfo.iFavour_ : proLeague.like_lvl;
			this.strLeagueName_ = friendInfo.strLeagueName_;
            this.iLeagueLV_ = proLeague.league_lvl == friendInfo.iLeagueLV_ || proLeague.league_lvl == 0 ? friendInfo.iLeagueLV_ : proLeague.league_lvl;
            this.iLeagueLoginTime_ = proLeague.logout_time == friendInfo.iLeagueLoginTime_ || proLeague.logout_time == 0 ? friendInfo.iLeagueLoginTime_ : (int)proLeague.logout_time;
            this.leagueIcon = proLeague.league_icon != 0 ? proLeague.league_icon : friendInfo.leagueIcon;

            // Gift counts are read again from the manager instead of copied from friendInfo, so a
            // merge also refreshes them.
            this.iPresentNum_ = MonoSingleton<FriendDataManager>.Instance().GetPresentNum(this.iLeagueId_);
			this.iFetchNum_ = MonoSingleton<FriendDataManager>.Instance().GetHadFetchNum(this.iLeagueId_);
			this.iAcceptNum_ = MonoSingleton<FriendDataManager>.Instance().GetCanFetchNum(this.iLeagueId_);
		}

		/// <summary>
		/// Sort order, where a negative result puts this record first: recent entries before
		/// week-old ones, then those with gettable vitality, then higher favour, then a login time
		/// of -1, then a later login time, then a higher level, then a lower league id.
		/// </summary>
		public int CompareTo(object obj)
		{
			try
			{
				// A null or non-CFriend argument returns -1, so this record sorts ahead of it.
				CFriend friendInfo = obj as CFriend;
				if (friendInfo == null)
				{
					return -1;
				}
                // Two week-old entries compare equal whatever their other fields are, so their
                // relative order is left to the sort algorithm.
                if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(this.iLeagueLoginTime_))
                {
                    if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(friendInfo.iLeagueLoginTime_))
                    {
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(friendInfo.iLeagueLoginTime_))
                    {
                        return -1;
                    }

                    // IsVitalityGetable rewrites both records' fetch and accept counts, so every
                    // comparison refreshes those fields from FriendDataManager during a sort.
                    if (this.IsVitalityGetable())
                    {
                        if (friendInfo.IsVitalityGetable())
                        {
                            return 0;
                        }
                        return -1;
                    }
                    if (friendInfo.IsVitalityGetable())
                    {
                        return 1;
                    }

                    // Favour is compared descending. If this has favour 3 and the other has 5,
                    // then 5.CompareTo(3) is 1 and this record sorts after.
                    if (friendInfo.iFavour_ == this.iFavour_)
                    {
                        // A login time of -1 ranks ahead of any real time. Two -1 values compare
                        // equal and skip the level and id tie-breaks.
                        if (iLeagueLoginTime_ == -1)
                        {
                            if (friendInfo.iLeagueLoginTime_ == -1)
                            {
                                return 0;
                            }
                            return -1;
                        }
                        if (friendInfo.iLeagueLoginTime_ == -1)
                        {
                            return 1;
                        }
                        if (friendInfo.iLeagueLoginTime_ == this.iLeagueLoginTime_)
                        {
                            if (friendInfo.iLeagueLV_ == this.iLeagueLV_)
                            {
                                // The final tie-break on league id gives distinct players a fixed
                                // order when all other keys match.
                                return this.iLeagueId_.CompareTo(friendInfo.iLeagueId_);
                            }
                            return friendInfo.iLeagueLV_.CompareTo(this.iLeagueLV_);
                            
                        }
                        // Login time is compared descending, so a larger stored time sorts first.
                        return friendInfo.iLeagueLoginTime_.CompareTo(this.iLeagueLoginTime_);
                    }
                    return friendInfo.iFavour_.CompareTo(this.iFavour_);
                }


			}catch(Exception ex) 
			{
				// Rethrows a new plain Exception carrying only the message, so callers see neither
				// the original exception type nor its stack trace.
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Reloads the fetched and fetchable counts into this record's fields, then returns true
		/// only when something is left to take. For example, accept 2 and fetched 1 gives true,
		/// accept 2 and fetched 2 gives false, and accept 0 gives false whatever was fetched.
		/// </summary>
		public bool IsVitalityGetable()
		{
			iFetchNum_ = MonoSingleton<FriendDataManager>.Instance().GetHadFetchNum(this.iLeagueId_);
			iAcceptNum_ = MonoSingleton<FriendDataManager>.Instance().GetCanFetchNum(this.iLeagueId_);
			return iFetchNum_ < iAcceptNum_ && iAcceptNum_ > 0;
		}

		/// <summary>
		/// Maps a favour tier to a display quality. It ignores this record's own fields. NONE
		/// shares Red with the fifth tier, and any value not listed falls back to Green.
		/// </summary>
		public QualityType GetQualityType(EFriendFavourType type)
		{
			switch(type)
			{
			case EFriendFavourType.EN_FRIEND_FAVOUR_FIRST:
					return QualityType.Green;
			case EFriendFavourType.EN_FRIEND_FAVOUR_SECOND:
					return QualityType.Blue;
			case EFriendFavourType.EN_FRIEND_FAVOUR_THIRD:
					return QualityType.Purple;
			case EFriendFavourType.EN_FRIEND_FAVOUR_FOURTH:
					return QualityType.Orange;
			case EFriendFavourType.EN_FRIEND_FAVOUR_FIFTH:
                case EFriendFavourType.NONE:
					return QualityType.Red;
				default:
					return QualityType.Green;
			}
		}

		/// <summary>
		/// Subtracts the stored time, seconds since 1970 in UTC, from the seconds since 1970 in UTC
		/// now, and converts the difference to hours before comparing with 24.
		/// </summary>
		public bool IsOnlineToday()
		{
            long time = this.iLeagueLoginTime_;
			// Current UTC time as whole seconds since 1970, computed from the tick difference and
			// divided by TimeSpan.TicksPerSecond.
			long ticks = (DateTime.UtcNow.Ticks - DateTime.Parse("1970-01-01 00:00:00").Ticks) / TimeSpan.TicksPerSecond;
			// Integer division floors both steps. A stored time 86399 seconds old gives 1439
			// minutes and 23 hours, which is true; one 86400 seconds old gives 24 hours, which is
			// false. A future stored time gives a negative count and also true.
			int oneMinutes   = (int)((ticks - time) / (60));
			int oneHours = oneMinutes/60;
			return oneHours < 24;
		}

	}
	//企划表中仇敌
	public class CEnemy : IComparable
	{
		public int iLeagueId_ = 0;				//仇敌的角色id
		public int iTemplateId_ = 0;				//仇敌角色模板
		public string strLeagueName_;				//仇敌名字
        public int iLeagueLV_;               //仇敌等级
        public int iLeagueLoginTime_;        //仇敌最后登陆时间
		public int iQuality_ = 0;					//仇敌品质
		public int iEnemyValue_ = 0;				//仇恨值
		public int iRevengeNum_ = 0;				//复仇次数
        public int leagueIcon = 0;
        public CEnemy()
		{
		}
		/// <summary>
		/// Copies every field straight from the server message, zeros included.
		/// </summary>
		public CEnemy(EnemyInfoProp proLeague)
		{
            this.iLeagueId_ = proLeague.league_id;
            this.iTemplateId_ = proLeague.template_id;
            this.strLeagueName_ = proLeague.league_name;
            this.iLeagueLV_ = proLeague.league_lvl;
            this.iQuality_ = proLeague.quality;
            this.iEnemyValue_ = proLeague.enemy_val;
            this.iRevengeNum_ = proLeague.revenge_num;
            this.iLeagueLoginTime_ = (int)proLeague.logout_time;
            this.leagueIcon = proLeague.league_icon;
		}
		/// <summary>
		/// Same merge rule as CFriend: each numeric field keeps the old value when the message
		/// sends 0, the name always comes from the old record, and the icon changes only when the
		/// new one is non-zero.
		/// </summary>
		public CEnemy(EnemyInfoProp proLeague, CEnemy enemyInfo)
		{
			this.iLeagueId_ = proLeague.league_id;
            this.iTemplateId_ = proLeague.template_id == enemyInfo.iTemplateId_ || proLeague.template_id == 0 ? enemyInfo.iTemplateId_ : proLeague.template_id;
			this.strLeagueName_ = enemyInfo.strLeagueName_;
            this.iQuality_ = proLeague.quality == enemyInfo.iQuality_ || proLeague.quality == 0 ? enemyInfo.iQuality_ : proLeague.quality;
            this.iLeagueLV_ = proLeague.league_lvl == enemyInfo.iLeagueLV_ || proLeague.league_lvl == 0 ? enemyInfo.iLeagueLV_ : proLeague.league_lvl;
            this.iEnemyValue_ = proLeague.enemy_val == enemyInfo.iEnemyValue_ || proLeague.enemy_val == 0 ? enemyInfo.iEnemyValue_ : proLeague.enemy_val;
            this.iRevengeNum_ = proLeague.revenge_num == enemyInfo.iRevengeNum_ || proLeague.revenge_num == 0 ? enemyInfo.iRevengeNum_ : proLeague.revenge_num;
            this.iLeagueLoginTime_ = proLeague.logout_time == enemyInfo.iLeagueLoginTime_ || proLeague.logout_time == 0 ? enemyInfo.iLeagueLoginTime_ : (int)proLeague.logout_time;
            this.leagueIcon = proLeague.league_icon != 0 ? proLeague.league_icon : enemyInfo.leagueIcon;
		}

		/// <summary>
		/// Recent entries come before week-old ones, then higher hatred, then a login time of -1,
		/// then an earlier login time, then a higher level, then a lower league id.
		/// </summary>
		public int CompareTo(object obj)
		{
			try
			{
				CEnemy enemyInfo = obj as CEnemy;
				if (enemyInfo == null)
				{
					return -1;
				}
                if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(this.iLeagueLoginTime_))
                {
                    if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(enemyInfo.iLeagueLoginTime_))
                    {
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(enemyInfo.iLeagueLoginTime_))
                    {
                        return -1;
                    }
                    // Hatred is compared descending. Values 10 and 7 put the 10 entry first.
                    if (enemyInfo.iEnemyValue_ == iEnemyValue_)
                    {
                        if (iLeagueLoginTime_ == -1)
                        {
                            if (enemyInfo.iLeagueLoginTime_ == -1)
                            {
                                return 0;
                            }
                            return -1;
                        }
                        if (enemyInfo.iLeagueLoginTime_ == -1)
                        {
                            return 1;
                        }
                        if (enemyInfo.iLeagueLoginTime_ == iLeagueLoginTime_)
                        {
                            if (enemyInfo.iLeagueLV_ == iLeagueLV_)
                            {
                                return this.iLeagueId_.CompareTo(enemyInfo.iLeagueId_);
                            }
                            return enemyInfo.iLeagueLV_.CompareTo(this.iLeagueLV_);
                        }
                        // Unlike CFriend, login time here is compared ascending, so the smaller
                        // stored time sorts first.
                        return iLeagueLoginTime_.CompareTo(enemyInfo.iLeagueLoginTime_);
                    }
                    return enemyInfo.iEnemyValue_.CompareTo(iEnemyValue_);
                }

			}catch(Exception ex) 
			{
				// The exception is rethrown with only its message, as in CFriend.
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Returns the first hatred state for every enemy, whatever iEnemyValue_ holds.
		/// </summary>
		public EEnemyHatredType GetEnemyHatredState()
		{			
			return EEnemyHatredType.EN_ENEMY_HATRED_FIRST;
		}

		public QualityType GetQualityType()
		{
			return QualityType.Red;		//企划表没有品质
		}
	}

	public class CBlackList : IComparable
	{

        public int iLeagueId_ = 0;
        public int iTemplateId_ = 0;				//角色模板ID
		public string strLeagueName_;				//玩家名字
        public int iLeagueLV_;               //玩家名等级
        public int iLeagueLoginTime_;
        public int iQuality_ = 0;                //玩家品质品质
        public int leagueIcon = 0;
        public CBlackList()
		{
		}
		public CBlackList(BlackInfoProp proLeague)
		{
			this.iLeagueId_ = proLeague.league_id;
            this.iTemplateId_ = proLeague.template_id;
			this.strLeagueName_ = proLeague.league_name;
            this.iLeagueLV_ = proLeague.league_lvl;
            this.iQuality_ = proLeague.quality;
            this.iLeagueLoginTime_ = (int)proLeague.logout_time;
            this.leagueIcon = proLeague.league_icon;
        }

		/// <summary>
		/// Merges a newer message into the previous blacklist record. A zero in the message keeps
		/// the old value, the name always comes from the old record, and the icon changes only when
		/// the message sends a non-zero icon.
		/// </summary>
		public CBlackList(BlackInfoProp proLeague,CBlackList blackInfo)
		{
			this.iLeagueId_ = proLeague.league_id;
            this.iTemplateId_ = proLeague.template_id == blackInfo.iTemplateId_ || proLeague.template_id == 0 ? blackInfo.iTemplateId_ : proLeague.template_id;
            this.strLeagueName_ = blackInfo.strLeagueName_;
            this.iQuality_ = proLeague.quality == blackInfo.iQuality_ || proLeague.quality == 0 ? blackInfo.iQuality_ : proLeague.quality;
            this.iLeagueLV_ = proLeague.league_lvl == blackInfo.iLeagueLV_ || proLeague.league_lvl == 0 ? blackInfo.iLeagueLV_ : proLeague.league_lvl;
            this.iLeagueLoginTime_ = proLeague.logout_time == blackInfo.iLeagueLoginTime_ || proLeague.logout_time == 0 ? blackInfo.iLeagueLoginTime_ : (int)proLeague.logout_time;
            this.leagueIcon = proLeague.league_icon != 0 ? proLeague.league_icon : blackInfo.leagueIcon;
		}

		/// <summary>
		/// Recent entries come before week-old ones. Among recent entries there is no value key: a
		/// login time of -1 comes first, then an earlier login time, then a higher level, then a
		/// lower league id.
		/// </summary>
		public int CompareTo(object obj)
		{
			try
			{
				CBlackList enemyInfo = obj as CBlackList;
				if (enemyInfo == null)
				{
					return -1;
				}

                if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(this.iLeagueLoginTime_))
                {
                    if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(enemyInfo.iLeagueLoginTime_))
                    {
                        return 0;
                    }
                    return 1;
                }
                else
                {
                    if (MonoSingleton<FriendDataManager>.instance.IsOverOneWeek(enemyInfo.iLeagueLoginTime_))
                    {
                        return -1;
                    }
                    // A -1 login time ranks first here too. Two such entries compare equal without
                    // checking level or id.
                    if (iLeagueLoginTime_ == -1)
                    {
                        if (enemyInfo.iLeagueLoginTime_ == -1)
                        {
                            return 0;
                        }
                        return -1;
                    }
                    if (enemyInfo.iLeagueLoginTime_ == -1)
                    {
                        return 1;
                    }
                    if (enemyInfo.iLeagueLoginTime_ == iLeagueLoginTime_)
                    {
                        if (enemyInfo.iLeagueLV_ == iLeagueLV_)
                        {
                            return this.iLeagueId_.CompareTo(enemyInfo.iLeagueId_);
                        }
                        return enemyInfo.iLeagueLV_.CompareTo(this.iLeagueLV_);
                    }
                    return iLeagueLoginTime_.CompareTo(enemyInfo.iLeagueLoginTime_);
                }

			}catch(Exception ex) 
			{
				throw new Exception(ex.Message);
			}
		}

		public QualityType GetQualityType()
		{
			return QualityType.Red;		//企划表没有品质
		}
	}

	public class CPlayer : IComparable
	{
		public int iLeagueId_ = 0;
        public int iTemplateId_ = 0;	//角色模板ID	
		public string strLeagueName_;		//角色名字
        public int iLeagueLV_;   //角色等级
        public int iLeagueLoginTime_;
        public int iQuality_ = 0;     //角色品质
        public int reqTime = 0;
        public int passTime = 0;
        public int leagueIcon = 0;

		public CPlayer()
		{
		}

		/// <summary>
		/// Only id, request and pass times, name, level and icon come from the message. Template,
		/// quality and login time stay 0.
		/// </summary>
		public CPlayer(ReqInfoProp proLeague)
		{
			this.iLeagueId_ = proLeague.league_id;
            this.reqTime = proLeague.req_time;
            this.passTime = proLeague.pass_time;
            this.strLeagueName_ = proLeague.league_name;
            this.iLeagueLV_ = proLeague.league_lvl;
            this.leagueIcon = proLeague.league_icon;
        }

		/// <summary>
		/// Always returns 0, so all request entries compare equal and sorting imposes no order
		/// among them.
		/// </summary>
		public int CompareTo(object obj)
		{
			return 0;
		}

		public QualityType GetQualityType()
		{
			return QualityType.Red;		//企划表没有品质
		}
	}
	
	/// <summary>
	/// Table row for enemy settings. Values are only stored here and are not used by any code in
	/// this file.
	/// </summary>
	public class CEnemyAttribute
	{
		public int ID = 0;
		public int iHatred_ = 0;			//仇恨少于（不包含）这个值的时不会赠送或者GM回复仇敌体力
		public int name = 0;
		public int iQuality_ = 0;			//仇敌品质（颜色）
		public int iHatredGoldRate_ = 0;		//仇恨度万分比（toFloat/10000）乘以玩家等级算出仇敌增送的金币；;
	}
	

	/// <summary>
	/// Table row for friend settings, stored without logic.
	/// </summary>
	public class CFriendAttribute
	{
		//好友
		public int name = 0;
		public int iFavourMinLimit_ = 0;			//好感度大于（包含）这个值时会给赠送好友体力
		public int iQuality_ = 0;					//好友品质（颜色）
		public int battleFriendShipPonit_ = 0;		//我方身边出的好友武将的赠送好友体力加成；
		public int ID = 0;
	}
	
	/// <summary>
	/// Table row holding one named parameter with its unit and description text.
	/// </summary>
	public class CFriendValueAttribute
	{
		public int ID = 0;
		public int iParamValue_ = 0;		//参数的值
		public string strParamUnit_;		//参数的单位
		public string strDetail_;			//说明
	}
