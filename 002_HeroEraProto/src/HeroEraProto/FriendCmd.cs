/*
 * Numbers the friend operations as integer command ids; only these values matter on the wire, so
 * both ends must agree on every number.
 */
namespace HeroEraProto
{
    /// <summary>
    /// Friend command ids (module CMDType.Friend_Main_Type); a request and its reply share the number.
    /// </summary>
    public enum FriendCmd
    {
        /// <summary>
        /// Values run without gaps from 1 to 24; renumbering or reusing one would route a message
        /// to a different operation on the receiving side.
        /// </summary>
        FRIEND_CMD_FRIEND_LIST = 1,
        FRIEND_CMD_ENEMY_LIST = 2,
        FRIEND_CMD_BLACK_LIST = 3,
        FRIEND_CMD_APPLY_LIST = 4,
        FRIEND_CMD_APPLY_NUM = 5,
        FRIEND_CMD_FIND_FRIEND = 6,
        FRIEND_CMD_BECOME_FRIEND = 7,
        FRIEND_CMD_REPLY_BECOME_FRIEND = 8,
        FRIEND_CMD_ADD_ENEMY = 9,
        FRIEND_CMD_ADD_BLACK = 10,
        FRIEND_CMD_DELETE = 11,
        FRIEND_CMD_PRESENT = 12,
        FRIEND_CMD_FETCH = 13,
        FRIEND_CMD_BUY_MAX_LIMIT = 14,
        FRIEND_CMD_UPDATE_FRIEND_INFO = 15,
        FRIEND_CMD_REFUCE_ALL = 16,
        FRIEND_CMD_LOOK_DETAIL_INFO = 17,
        FRIEND_CMD_UPDATE_APPLY_INFO = 18,
        FRIEND_CMD_LV_UP_INFORM = 19,
        FRIEND_CMD_LIKE_LEVEL = 20,
        FRIEND_CMD_AGREE_ALL_APPLY = 21,
        FRIEND_CMD_CAN_APPLY_LIST = 22,
        FRIEND_CMD_BATTLE_FRIEND = 23,
        FRIEND_CMD_EASY_SHUTTLE = 24,
    }
}
