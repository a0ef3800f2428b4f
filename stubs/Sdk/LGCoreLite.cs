// Stand-in for the LINE game SDK (LGCoreLite): initialises, never signs in (every login answers
// "not signed in"), has no friends and sends no messages.
using System;
using System.Collections.Generic;

namespace LGCoreLite
{
    /// <summary>
    /// Answers every call at once on the caller's thread. init records in the factory whether appId
    /// was non-empty, and login raises OnLoginResult with FAIL and NOT_LOGGED_IN. Every profile,
    /// friend or message query calls back with failure, empty lists and GET_PROFILE_UNAUTHORIZED.
    /// getInstance returns null until createInstance has run, then a new handle on each call, and
    /// all handles share the factory's flags.
    /// </summary>
    public enum LGCInitState
    {
        LGC_OK,
        LGC_NOT_INITIALIZED,
    }

    public enum LGCLogLevel
    {
        DEBUG,
        INFO,
        ERROR,
    }

    public enum LGCPhase
    {
        DEV,
        REAL,
    }

    public enum LGCLoginState
    {
        OK,
        FAIL,
    }

    public class Error
    {
        public enum ErrorCode
        {
            NOT_LOGGED_IN,
            NOT_INITIALIZED,
            LOGINERR_INVALID_PASSWORD_OR_ID,
            GET_PROFILE_UNAUTHORIZED,
            TOKEN_EXPIRES,
        }

        private ErrorCode code;
        private string message;

        public Error(ErrorCode code, string message)
        {
            this.code = code;
            this.message = message;
        }

        public ErrorCode getCode()
        {
            return this.code;
        }

        public string getMessage()
        {
            return this.message;
        }
    }

    public class UserProfile
    {
        public string getUserId() { return string.Empty; }
        public string getDisplayName() { return string.Empty; }
        public string getPictureUrl() { return string.Empty; }
        public string getStatusMessage() { return string.Empty; }
    }

    public class AuthInfo
    {
        public UserProfile getUserProfile() { return null; }
        public string getAccessToken() { return string.Empty; }
    }

    public class LoginInfo
    {
        public readonly bool guest;
        public readonly string guestId;

        private LoginInfo(bool guest, string guestId)
        {
            this.guest = guest;
            this.guestId = guestId;
        }

        public static LoginInfo buildLineLoginInfo()
        {
            return new LoginInfo(false, null);
        }

        public static LoginInfo buildGuestLoginInfo(string id)
        {
            return new LoginInfo(true, id);
        }
    }

    public class StringList : List<string>
    {
    }

    public class StringStringMap : Dictionary<string, string>
    {
    }

    public class Message
    {
        public string templateId;
        public StringStringMap mainText;

        public void setTemplateId(string id)
        {
            this.templateId = id;
        }

        public void setMainText(StringStringMap text)
        {
            this.mainText = text;
        }
    }

    public delegate void FriendsCallback(bool isSuccess, int offset, int limit, int total, List<UserProfile> userProfileList, Error error);

    /// <summary>A handle on the SDK; the SDK's state lives in the factory.</summary>
    public class LGCoreLiteAPI : IDisposable
    {
        public static Action OnRetryLogin;
        public static Action<LGCLoginState, AuthInfo, Error> OnLoginResult;

        internal LGCoreLiteAPI()
        {
        }

        private static Error NotSignedIn()
        {
            return new Error(Error.ErrorCode.GET_PROFILE_UNAUTHORIZED, "not signed in");
        }

        public LGCInitState init(string appId, LGCLogLevel logLevel, LGCPhase phase, int timeoutInterval)
        {
            LGCoreLiteAPIFactory.initialized = !string.IsNullOrEmpty(appId);
            return LGCoreLiteAPIFactory.initialized ? LGCInitState.LGC_OK : LGCInitState.LGC_NOT_INITIALIZED;
        }

        public void enableCrashReport()
        {
        }

        public void login(LoginInfo info)
        {
            if (OnLoginResult != null)
            {
                OnLoginResult(LGCLoginState.FAIL, null, new Error(Error.ErrorCode.NOT_LOGGED_IN, "not signed in"));
            }
        }

        public void deleteAuthInfo()
        {
        }

        public void isAuthValid(Action<bool, Error> callback)
        {
            callback(false, null);
        }

        public void getUserProfile(Action<bool, UserProfile, Error> callback)
        {
            callback(false, null, NotSignedIn());
        }

        public void getUserFriends(int offset, int limit, FriendsCallback callback)
        {
            callback(false, offset, limit, 0, new List<UserProfile>(), NotSignedIn());
        }

        public void getGameFriends(int offset, int limit, FriendsCallback callback)
        {
            callback(false, offset, limit, 0, new List<UserProfile>(), NotSignedIn());
        }

        public void getNonGameFriends(FriendsCallback callback)
        {
            callback(false, 0, 0, 0, new List<UserProfile>(), NotSignedIn());
        }

        public void getProfiles(StringList userIds, FriendsCallback callback)
        {
            callback(false, 0, 0, 0, new List<UserProfile>(), NotSignedIn());
        }

        public void sendMessage(StringList users, Message message, Action<bool, Error> callback)
        {
            callback(false, NotSignedIn());
        }

        public void pause()
        {
        }

        public void resume()
        {
        }

        public void Dispose()
        {
        }
    }

    public static class LGCoreLiteAPIFactory
    {
        internal static bool created;
        internal static bool initialized;

        public static LGCoreLiteAPI createInstance()
        {
            created = true;
            return new LGCoreLiteAPI();
        }

        /// <summary>The SDK once created, else null.</summary>
        public static LGCoreLiteAPI getInstance()
        {
            return created ? new LGCoreLiteAPI() : null;
        }
    }
}
