namespace Race {
	public struct FightReward {
		public int id;

		public int iNum;
	}
}
