namespace Tests.Union
{
    /// <summary>
    /// The role of the union tests: logged in as the home tests log in, back on the main panel
    /// alone (the game's own CloseAll, as a scene change does it), its second button page shown.
    /// </summary>
    static class Player
    {
        public static void LogIn()
        {
            global::Tests.Home.Home.LogIn();
            UIManager.Instance().CloseAll();
            Game.Frames(2);
            global::Tests.Home.Home.SecondPage();
        }
    }
}
