/*
 * Holds one VIP tier's limits, bonuses and unlocks as values filled once from a Property record.
 * The constructor reads each value by its PID key. Counts and bonuses are stored as ints, and
 * unlock keys become bools. Every setter is private, so after construction the object only reports
 * what the record held. Without a record the constructor shows a tip and leaves every field at its
 * default.
 */
using  ProtoBuf;

	public class VipEntity
	{
		private bool advancedMaterial;
		private int arenaTimes;
		private bool blueQualityFood;
		private int chapterGoldAdd;
		private int chapterTimes;
		private bool createFoodQuick;
		private int createMoreFood;
		private bool dimaondShopExp;
		private int energy;
		private int energyPurchaseTimes;
		private bool extractEquipByDiamond;
		private bool getMoreFood;
		private int goldTimes;
		private bool intermediateMaterial;
		private int level;
		private int materialShopTimes;
		private int mysteryShopTimes;
		private bool resetEquipAttr;
		private bool resetGeneralFood;
		private int stairsTimes;
		private bool canSweep;
		private bool violetQualityFood;
		private int wildExpAdd;
		private int wildSliderExpAdd;
		private int wildGoldAdd;
		private int friendsLimit;
		private int getTokenLimit;
		private int sendTokenLimit;
		private int m_AttackLimit;
		private int m_DefenseLimit;
        private int m_BattleAttackLimit;
		private int hotelLeaveNum;
		private int instanceLimit;
		private int shopId1003;
		private int shopId1004;
		private int shopId1005;
		private int shopId1006;
		private int shopId1007;
		private int shopId1008;
		private int training_Completed_Times;
        /// <summary>
        /// The only field with a non-zero default, so TrainCount reads 1 when no record was loaded.
        /// </summary>
        private int trainCount=1;
		/// <summary>
		/// Leaves every value at its field default: zero, false, and TrainCount 1.
		/// </summary>
		public VipEntity()
		{
		}

		/// <summary>
		/// All reads use the same Property instance. Each value is converted once here and never
		/// updated after construction.
		/// </summary>
		public VipEntity(Property property)
		{
			if (property != null)
			{
				// The tier level is read from the PID.Id key.
				this.Level = property.GetProperty<int>(PID.Id);
				this.Energy = property.GetProperty<int>(PID.TiliLiMax);
				this.EnergyPurchaseTimes = property.GetProperty<int>(PID.TiliLimit);
				this.GoldTimes = property.GetProperty<int>(PID.CoinLimit);
				this.ChapterTimes = property.GetProperty<int>(PID.GuanQiaLimit);
				this.ArenaTimes = property.GetProperty<int>(PID.YanWuLimit);
				this.StairsTimes = property.GetProperty<int>(PID.TianTiLimit);
				this.MaterialShopTimes = property.GetProperty<int>(PID.CLDLimit);
				this.MysteryShopTimes = property.GetProperty<int>(PID.SSDLimit);
				// Overwrites the default of 1 with whatever GroundNum holds, including 0.
				this.TrainCount = property.GetProperty<int>(PID.GroundNum);
                this.WildGoldAdd = property.GetProperty<int>(PID.YWCoinAdd);
				this.ChapterGoldAdd = property.GetProperty<int>(PID.GQCoinAdd);
                this.WildExpAdd = property.GetProperty<int>(PID.WJExpAdd);
				this.WildSliderExpAdd = property.GetProperty<int>(PID.SBExpAdd);
				this.HotelLeaveNum = property.GetProperty<int>(PID.LeaveNum);
				this.ShopId1003 = property.GetProperty<int>(PID.ShopId1003);
				this.ShopId1004 = property.GetProperty<int>(PID.ShopId1004);
				this.ShopId1005 = property.GetProperty<int>(PID.ShopId1005);
				this.ShopId1006 = property.GetProperty<int>(PID.ShopId1006);
				this.ShopId1007 = property.GetProperty<int>(PID.ShopId1007);
				this.ShopId1008 = property.GetProperty<int>(PID.ShopId1008);
				this.Training_Completed_Times = property.GetProperty<int>(PID.Training_Completed_Times);
				// Sweep uses a greater-than-zero test while the unlock flags below require exactly
				// 1. A stored value of 2 makes CanSweep true, but the same 2 under SDExpUnlock
				// makes DimaondShopExp false.
				this.CanSweep = (property.GetProperty<int>(PID.SDLimit) > 0 ? true : false);
				this.DimaondShopExp = (property.GetProperty<int>(PID.SDExpUnlock) == 1 ? true : false);
				this.IntermediateMaterial = (property.GetProperty<int>(PID.MMaterialUnlock) == 1 ? true : false);
				this.AdvancedMaterial = (property.GetProperty<int>(PID.SMaterialUnlock) == 1 ? true : false);
				this.BlueQualityFood = (property.GetProperty<int>(PID.BFoodUnlock) == 1 ? true : false);
				this.VioletQualityFood = (property.GetProperty<int>(PID.PFoodUnlock) == 1 ? true : false);
				this.ExtractEquipByDiamond = (property.GetProperty<int>(PID.TemperUnlock) == 1 ? true : false);
				this.ResetEquipAttr = (property.GetProperty<int>(PID.ResetAUnlock) == 1 ? true : false);
				this.GetMoreFood = (property.GetProperty<int>(PID.Get1FUnlock) == 1 ? true : false);
				this.ResetGeneralFood = (property.GetProperty<int>(PID.ResetFUnlock) == 1 ? true : false);
				// Kept as the raw int from Make10FUnlock instead of being turned into a bool like
				// the other unlock keys.
				this.CreateMoreFood = property.GetProperty<int>(PID.Make10FUnlock);
				this.CreateFoodQuick = (property.GetProperty<int>(PID.SucceedFUnlock) == 1 ? true : false);
				this.FriendsLimit = property.GetProperty<int>(PID.FriendsLimit);
				this.GetTokenLimit = property.GetProperty<int>(PID.GetTokenLimit);
				this.SendTokenLimit = property.GetProperty<int>(PID.SendTokenLimit);
				this.InstanceLimit = property.GetProperty<int>(PID.InstanceLimit);
				this.AttackLimit = property.GetProperty<int>(PID.AttackLimit);
				this.DefenseLimit = property.GetProperty<int>(PID.DefenseLimit);
                this.AttackLimit = property.GetProperty<int>(PID.AttackLimit);
                this.BattleAttackLimit = property.GetProperty<int>(PID.BattleAttackLimit);
			}
			else
			{
				// Shows a tip text from Config and builds nothing, so the object keeps its field
				// defaults.
				UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40118), 3f);
			}
		}

		/// <summary>
		/// True only when SMaterialUnlock was exactly 1.
		/// </summary>
		public bool AdvancedMaterial
		{
			get
			{
				return this.advancedMaterial;
			}
			private set
			{
				this.advancedMaterial = value;
			}
		}

		/// <summary>
		/// Count read from the YanWuLimit key.
		/// </summary>
		public int ArenaTimes
		{
			get
			{
				return this.arenaTimes;
			}
			private set
			{
				this.arenaTimes = value;
			}
		}

		public bool BlueQualityFood
		{
			get
			{
				return this.blueQualityFood;
			}
			private set
			{
				this.blueQualityFood = value;
			}
		}

		public int ChapterGoldAdd
		{
			get
			{
				return this.chapterGoldAdd;
			}
			private set
			{
				this.chapterGoldAdd = value;
			}
		}

		/// <summary>
		/// Count read from the GuanQiaLimit key.
		/// </summary>
		public int ChapterTimes
		{
			get
			{
				return this.chapterTimes;
			}
			private set
			{
				this.chapterTimes = value;
			}
		}

		public bool CreateFoodQuick
		{
			get
			{
				return this.createFoodQuick;
			}
			private set
			{
				this.createFoodQuick = value;
			}
		}

		public int FriendsLimit
		{
			get
			{
				return this.friendsLimit;
			}
			private set
			{
				this.friendsLimit = value;
			}
		}

		public int GetTokenLimit
		{
			get
			{
				return this.getTokenLimit;
			}
			private set
			{
				this.getTokenLimit = value;
			}
		}

		

		public int SendTokenLimit
		{
			get
			{
				return this.sendTokenLimit;
			}
			private set
			{
				this.sendTokenLimit = value;
			}
		}

		/// <summary>
		/// Raw Make10FUnlock value, so callers compare it as a number, not as a flag.
		/// </summary>
		public int CreateMoreFood
		{
			get
			{
				return this.createMoreFood;
			}
			private set
			{
				this.createMoreFood = value;
			}
		}

		public bool DimaondShopExp
		{
			get
			{
				return this.dimaondShopExp;
			}
			private set
			{
				this.dimaondShopExp = value;
			}
		}

		/// <summary>
		/// Read from TiliLiMax, while EnergyPurchaseTimes comes from the separate TiliLimit key.
		/// </summary>
		public int Energy
		{
			get
			{
				return this.energy;
			}
			private set
			{
				this.energy = value;
			}
		}

		public int EnergyPurchaseTimes
		{
			get
			{
				return this.energyPurchaseTimes;
			}
			private set
			{
				this.energyPurchaseTimes = value;
			}
		}

		public bool ExtractEquipByDiamond
		{
			get
			{
				return this.extractEquipByDiamond;
			}
			private set
			{
				this.extractEquipByDiamond = value;
			}
		}

		public bool GetMoreFood
		{
			get
			{
				return this.getMoreFood;
			}
			private set
			{
				this.getMoreFood = value;
			}
		}

		/// <summary>
		/// Count read from the CoinLimit key.
		/// </summary>
		public int GoldTimes
		{
			get
			{
				return this.goldTimes;
			}
			private set
			{
				this.goldTimes = value;
			}
		}

		public bool IntermediateMaterial
		{
			get
			{
				return this.intermediateMaterial;
			}
			private set
			{
				this.intermediateMaterial = value;
			}
		}

		/// <summary>
		/// Filled from the AttackLimit key. BattleAttackLimit is a separate key.
		/// </summary>
		public int AttackLimit
		{
			get
			{
				return this.m_AttackLimit;
			}
			private set
			{
				this.m_AttackLimit = value;
			}
		}

		public int DefenseLimit
		{
			get
			{
				return this.m_DefenseLimit;
			}
			private set
			{
				this.m_DefenseLimit = value;
			}
		}

        public int BattleAttackLimit
        {
            get
            {
                return this.m_BattleAttackLimit;
            }
            private set
            {
                this.m_BattleAttackLimit = value;
            }
        }

        public int Level
		{
			get
			{
				return this.level;
			}
			private set
			{
				this.level = value;
			}
		}

		public int MaterialShopTimes
		{
			get
			{
				return this.materialShopTimes;
			}
			private set
			{
				this.materialShopTimes = value;
			}
		}

		public int MysteryShopTimes
		{
			get
			{
				return this.mysteryShopTimes;
			}
			private set
			{
				this.mysteryShopTimes = value;
			}
		}

		public bool ResetEquipAttr
		{
			get
			{
				return this.resetEquipAttr;
			}
			private set
			{
				this.resetEquipAttr = value;
			}
		}

		public bool ResetGeneralFood
		{
			get
			{
				return this.resetGeneralFood;
			}
			private set
			{
				this.resetGeneralFood = value;
			}
		}

		/// <summary>
		/// Count read from the TianTiLimit key.
		/// </summary>
		public int StairsTimes
		{
			get
			{
				return this.stairsTimes;
			}
			private set
			{
				this.stairsTimes = value;
			}
		}

		/// <summary>
		/// True for any positive SDLimit value, not only 1.
		/// </summary>
		public bool CanSweep
		{
			get
			{
				return this.canSweep;
			}
			private set
			{
				this.canSweep = value;
			}
		}

        /// <summary>
        /// Defaults to 1 through its field, unlike the other counts, which default to 0.
        /// </summary>
        public int TrainCount
        {
            get
            {
                return trainCount;
            }
            private set
            {
				trainCount = value;
			}
        }

		public bool VioletQualityFood
		{
			get
			{
				return this.violetQualityFood;
			}
			private set
			{
				this.violetQualityFood = value;
			}
		}

		public int WildExpAdd
		{
			get
			{
				return this.wildExpAdd;
			}
			private set
			{
				this.wildExpAdd = value;
			}
		}

		public int WildSliderExpAdd
		{
			get
			{
				return this.wildSliderExpAdd;
			}
			private set
			{
				this.wildSliderExpAdd = value;
			}
		}

		public int WildGoldAdd
		{
			get
			{
				return this.wildGoldAdd;
			}
			private set
			{
				this.wildGoldAdd = value;
			}
		}

		/// <summary>
		/// Count read from the LeaveNum key.
		/// </summary>
		public int HotelLeaveNum
		{
			get
			{
				return this.hotelLeaveNum;
			}
			private set
			{
				this.hotelLeaveNum = value;
			}
		}

		public int InstanceLimit
		{
			get
			{
				return this.instanceLimit;
			}
			private set
			{
				this.instanceLimit = value;
			}
		}

		public int ShopId1003
		{
			get
			{
				return this.shopId1003;
			}
			private set
			{
				this.shopId1003 = value;
			}
		}

		public int ShopId1004
		{
			get
			{
				return this.shopId1004;
			}
			private set
			{
				this.shopId1004 = value;
			}
		}

		public int ShopId1005
		{
			get
			{
				return this.shopId1005;
			}
			private set
			{
				this.shopId1005 = value;
			}
		}

		public int ShopId1006
		{
			get
			{
				return this.shopId1006;
			}
			private set
			{
				this.shopId1006 = value;
			}
		}

		public int ShopId1007
		{
			get
			{
				return this.shopId1007;
			}
			private set
			{
				this.shopId1007 = value;
			}
		}

		public int ShopId1008
		{
			get
			{
				return this.shopId1008;
			}
			private set
			{
				this.shopId1008 = value;
			}
		}

		/// <summary>
		/// Read from the key of the same name and, like every value here, fixed after construction.
		/// </summary>
		public int Training_Completed_Times
		{
			get
			{
				return this.training_Completed_Times;
			}
			private set
			{
				this.training_Completed_Times = value;
			}
		}
	}
