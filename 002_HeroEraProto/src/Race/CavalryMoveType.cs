namespace Race {
	public enum CavalryMoveType
	{
		CMT_ALONG,
		CMT_STTAIC_ALONG,
		CMT_MIDDLEBCK,
		CMT_SPEED_TO_ZERO,
		CMT_ALONGTIME,
		CMT_BACK,
		CMT_STOP_WAIT,
		CMT_DEFAULT
	}
}
