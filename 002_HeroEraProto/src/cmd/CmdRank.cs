namespace cmd
{
    /// <summary>
    /// Rank list command ids (module CmdSubSys.Sys_Rank): a request and its reply share the number.
    /// </summary>
    public enum CmdRank
    {
        Emayor_Elem_lev = 1,
        Emayor_Elem_meiren = 2,
        Emayor_Elem_erena = 3,
        Ealliance_lev = 1,
        Ealliance_meiren = 2,
        Ealliance_erena = 3,
    }
}
