/// <summary>
/// Sign-in state of the sign-in window.
/// </summary>
public enum DignInChange
{
    NoServerData = 0,
    CanSignIn = 1,
    NoCanSignIn = 2,
    SignIn = 3,
    NoSignIn = 4,
    ContinueSignIn = 5,
    ContinueGetSignGoods = 6,
    Recover_SignIn = 7,
}
