/// <summary>
/// Defines message-type codes as short constants, one for each request or reply kind, grouped into
/// feature blocks that each use their own range of numbers. Every C2S code here has an S2C partner
/// with the same suffix whose value is exactly 10000 higher; for example, C2S_CREATE_ROLE 601 pairs
/// with S2C_CREATE_ROLE 10601. S2C_FASHION_DRESS_SYN 11037 is the one constant with no C2S partner.
/// No two constants in the class share a value. The class holds no state and no methods, and
/// because the values are const, other assemblies compile the numbers in and keep the old ones
/// until they are rebuilt.
/// </summary>
public class MessageInfo1
{
	/// <summary>
	/// The role block fills 600 to 605 with no gaps, so its replies fill 10600 to 10605. A new code
	/// added between two existing ones must keep the +10000 pairing, or the S2C name will no longer
	/// equal its request plus 10000.
	/// </summary>
	public const short C2S_INIT_ROLE_LIST = 600;

	public const short C2S_CREATE_ROLE = 601;

	public const short C2S_DELETE_ROLE = 602;

	public const short C2S_RANDOM_NICKNAME = 603;

	public const short C2S_INIT_SYN = 604;

	public const short C2S_INIT_UPDATE_LOG = 605;

	/// <summary>
	/// The player block starts at 1000 but skips values. 1002 to 1004 and 1006 to 1010 are not
	/// defined in this class, so 1005 and 1011 are not neighbours of 1001. Its replies follow the
	/// same gaps at 11002 and up.
	/// </summary>
	public const short C2S_PLAYER_ATTR = 1000;

	public const short C2S_LEVEL_UP = 1001;

	public const short C2S_OTHER_PLAYER_DATA = 1005;

	public const short C2S_PICKUP_PROPS = 1011;

	public const short C2S_GET_PICKUP_MSG = 1012;

	public const short C2S_GENERAL_LEVEL_UP = 1013;

	public const short C2S_GENERAL_GET_EXP = 1014;

	public const short C2S_LOADING_TIPS = 1017;

	public const short C2S_SYN_EXP_LEVEL = 1023;

	/// <summary>
	/// Although it is listed with the 1000 block, the exit code is 2512, so its reply is 12512. It
	/// should be grouped by value, not by where it sits in the listing.
	/// </summary>
	public const short C2S_ROLE_EXIT_GAME = 2512;

	public const short S2C_INIT_ROLE_LIST = 10600;

	public const short S2C_CREATE_ROLE = 10601;

	public const short S2C_DELETE_ROLE = 10602;

	public const short S2C_RANDOM_NICKNAME = 10603;

	public const short S2C_INIT_SYN = 10604;

	public const short S2C_INIT_UPDATE_LOG = 10605;

	public const short S2C_PLAYER_ATTR = 11000;

	public const short S2C_LEVEL_UP = 11001;

	public const short S2C_OTHER_PLAYER_DATA = 11005;

	public const short S2C_PICKUP_PROPS = 11011;

	public const short S2C_GET_PICKUP_MSG = 11012;

	public const short S2C_GENERAL_LEVEL_UP = 11013;

	public const short S2C_GENERAL_GET_EXP = 11014;

	public const short S2C_LOADING_TIPS = 11017;

	public const short S2C_SYN_EXP_LEVEL = 11023;

	/// <summary>
	/// This reply has no request constant. 11037 minus 10000 gives 1037, which no C2S constant in
	/// this class uses. Code that derives a reply from a request by adding 10000 will never reach
	/// this value.
	/// </summary>
	public const short S2C_FASHION_DRESS_SYN = 11037;

	public const short S2C_ROLE_EXIT_GAME = 12512;

	/// <summary>
	/// The equipment block uses 1100, 1102 and 1104 to 1116. 1101 and 1103 are unused here, so the
	/// 1100-range replies skip 11101 and 11103 in the same way.
	/// </summary>
	public const short C2S_CHANGE_EQUIPMENT = 1100;

	public const short C2S_STRONG_EQUIPMENT = 1102;

	public const short C2S_STRONG_DISTRACT = 1104;

	public const short C2S_INSERT_STONES = 1105;

	public const short C2S_STONES_REMOVED = 1106;

	public const short C2S_LEVELUP_EQUIPMENT = 1107;

	public const short C2S_LEVELUP_EQUIP_DATA = 1108;

	public const short C2S_CHANGE_FASHION_DRESS = 1109;

	public const short C2S_INIT_RESET_DATA = 1110;

	public const short C2S_RESET_EQUIP_ATTR = 1111;

	public const short C2S_INIT_BREAK_DATA = 1112;

	public const short C2S_BREAK_EQUIP = 1113;

	public const short C2S_LEVELUP_FASHION = 1114;

	public const short C2S_INIT_GOLDPLATED = 1115;

	public const short C2S_EQUIP_GOLDPLATED = 1116;

	public const short S2C_CHANGE_EQUIPMENT = 11100;

	public const short S2C_STRONG_EQUIPMENT = 11102;

	public const short S2C_STRONG_DISTRACT = 11104;

	public const short S2C_INSERT_STONES = 11105;

	public const short S2C_STONES_REMOVED = 11106;

	public const short S2C_LEVELUP_EQUIPMENT = 11107;

	public const short S2C_LEVELUP_EQUIP_DATA = 11108;

	public const short S2C_CHANGE_FASHION_DRESS = 11109;

	public const short S2C_INIT_RESET_DATA = 11110;

	public const short S2C_RESET_EQUIP_ATTR = 11111;

	public const short S2C_INIT_BREAK_DATA = 11112;

	public const short S2C_BREAK_EQUIP = 11113;

	public const short S2C_LEVELUP_FASHION = 11114;

	public const short S2C_INIT_GOLDPLATED = 11115;

	public const short S2C_EQUIP_GOLDPLATED = 11116;

	/// <summary>
	/// The props block runs 1200 to 1209 in an unbroken run of ten codes. Their replies run 11200
	/// to 11209.
	/// </summary>
	public const short C2S_GET_PROPS = 1200;

	public const short C2S_GET_PROPS_DES = 1201;

	public const short C2S_THROW_PROPS = 1202;

	public const short C2S_USE_PROPS = 1203;

	public const short C2S_OPEN_TREASURE_BOX = 1204;

	public const short C2S_DOUBLE_EXP = 1205;

	public const short C2S_COMPOSE_PROPS = 1206;

	public const short C2S_DAZUO_EXP = 1207;

	public const short C2S_PROPS_TIME_OUT = 1208;

	public const short C2S_INIT_DAZUO = 1209;

	public const short S2C_GET_PROPS = 11200;

	public const short S2C_GET_PROPS_DES = 11201;

	public const short S2C_THROW_PROPS = 11202;

	public const short S2C_USE_PROPS = 11203;

	public const short S2C_OPEN_TREASURE_BOX = 11204;

	public const short S2C_DOUBLE_EXP = 11205;

	public const short S2C_COMPOSE_PROPS = 11206;

	public const short S2C_DAZUO_EXP = 11207;

	public const short S2C_PROPS_TIME_OUT = 11208;

	public const short S2C_INIT_DAZUO = 11209;

	/// <summary>
	/// The package block runs 1300 to 1309 but leaves out 1305. Requests and replies are therefore
	/// nine pairs, not ten.
	/// </summary>
	public const short C2S_UPDATE_PACKAGE = 1300;

	public const short C2S_EXPAND_PACKAGE = 1301;

	public const short C2S_SPLIT_PROPS = 1302;

	public const short C2S_STACK_PROPS = 1303;

	public const short C2S_AUTO_PACKAGE = 1304;

	public const short C2S_MOVE_TO_PACKAGE = 1306;

	public const short C2S_PACKAGE_CHANGE = 1307;

	public const short C2S_MOVE_TO_PACKAGE_ONEKEY = 1308;

	public const short C2S_OPEN_WAREHOUSE = 1309;

	public const short S2C_UPDATE_PACKAGE = 11300;

	public const short S2C_EXPAND_PACKAGE = 11301;

	public const short S2C_SPLIT_PROPS = 11302;

	public const short S2C_STACK_PROPS = 11303;

	public const short S2C_AUTO_PACKAGE = 11304;

	public const short S2C_MOVE_TO_PACKAGE = 11306;

	public const short S2C_PACKAGE_CHANGE = 11307;

	public const short S2C_MOVE_TO_PACKAGE_ONEKEY = 11308;

	public const short S2C_OPEN_WAREHOUSE = 11309;

	/// <summary>
	/// The general block fills 1500 to 1515, sixteen consecutive codes, the longest gap-free run in
	/// this class. Its replies end at 11515.
	/// </summary>
	public const short C2S_INIT_GENERAL_DATA = 1500;

	public const short C2S_CHANGE_GENERALCARD = 1501;

	public const short C2S_GENERAL_SWALLOW = 1502;

	public const short C2S_GET_ALL_GENERAL_LIST = 1503;

	public const short C2S_RECRUIT_GENERAL = 1504;

	public const short C2S_INIT_GENERAL_COLLECT = 1505;

	public const short C2S_CHANGE_COLLECT_GENERAL = 1506;

	public const short C2S_OPEN_COLLECT_SET = 1507;

	public const short C2S_GENERAL_LEARN_SKILL = 1508;

	public const short C2S_REMOVE_SKILL_COST = 1509;

	public const short C2S_GENERAL_REMOVE_SKILL = 1510;

	public const short C2S_GENERAL_SWALLOW_ONEKEY = 1511;

	public const short C2S_FEED_THE_GENERAL = 1512;

	public const short C2S_GENERAL_STAR_UP_DATA = 1513;

	public const short C2S_GENERAL_QUALITY_UP = 1514;

	public const short C2S_GENERAL_START_UP = 1515;

	public const short S2C_INIT_GENERAL_DATA = 11500;

	public const short S2C_CHANGE_GENERALCARD = 11501;

	public const short S2C_GENERAL_SWALLOW = 11502;

	public const short S2C_GET_ALL_GENERAL_LIST = 11503;

	public const short S2C_RECRUIT_GENERAL = 11504;

	public const short S2C_INIT_GENERAL_COLLECT = 11505;

	public const short S2C_CHANGE_COLLECT_GENERAL = 11506;

	public const short S2C_OPEN_COLLECT_SET = 11507;

	public const short S2C_GENERAL_LEARN_SKILL = 11508;

	public const short S2C_REMOVE_SKILL_COST = 11509;

	public const short S2C_GENERAL_REMOVE_SKILL = 11510;

	public const short S2C_GENERAL_SWALLOW_ONEKEY = 11511;

	public const short S2C_FEED_THE_GENERAL = 11512;

	public const short S2C_GENERAL_STAR_UP_DATA = 11513;

	public const short S2C_GENERAL_QUALITY_UP = 11514;

	public const short S2C_GENERAL_START_UP = 11515;

	/// <summary>
	/// The trade block runs 3400 to 3411, then jumps to 3418 to 3420. 3412 to 3417 are not defined
	/// in this class.
	/// </summary>
	public const short C2S_NPC_SELL_LIST = 3400;

	public const short C2S_BUY_FROM_NPC = 3401;

	public const short C2S_SELL_TO_NPC = 3402;

	public const short C2S_REQUEST_BUSINESS = 3403;

	public const short C2S_RECEIVE_BUSINESS_REQUEST = 3404;

	public const short C2S_ACCEPT_OR_REFUSE = 3405;

	public const short C2S_BUILD_BUSINESS = 3406;

	public const short C2S_SEND_BUSINESS_LOCK = 3407;

	public const short C2S_RECEIVE_BUSINESS_LOCK = 3408;

	public const short C2S_BUSINESS_CONFIRM = 3409;

	public const short C2S_RECEIVE_BUSINESS_RESULT = 3410;

	public const short C2S_GIVEUP_BUSINESS = 3411;

	public const short C2S_STORE_SELL_LIST = 3418;

	public const short C2S_BUY_FROM_STORE = 3419;

	public const short C2S_SELL_BUY_ONEKEY = 3420;

	public const short S2C_NPC_SELL_LIST = 13400;

	public const short S2C_BUY_FROM_NPC = 13401;

	public const short S2C_SELL_TO_NPC = 13402;

	public const short S2C_REQUEST_BUSINESS = 13403;

	public const short S2C_RECEIVE_BUSINESS_REQUEST = 13404;

	public const short S2C_ACCEPT_OR_REFUSE = 13405;

	public const short S2C_BUILD_BUSINESS = 13406;

	public const short S2C_SEND_BUSINESS_LOCK = 13407;

	public const short S2C_RECEIVE_BUSINESS_LOCK = 13408;

	public const short S2C_BUSINESS_CONFIRM = 13409;

	public const short S2C_RECEIVE_BUSINESS_RESULT = 13410;

	public const short S2C_GIVEUP_BUSINESS = 13411;

	public const short S2C_STORE_SELL_LIST = 13418;

	public const short S2C_BUY_FROM_STORE = 13419;

	public const short S2C_SELL_BUY_ONEKEY = 13420;

	/// <summary>
	/// The auction block covers 5100 to 5104. Its replies, 15100 to 15104, stay well inside the
	/// short range, whose largest value is 32767.
	/// </summary>
	public const short C2S_REQUEST_AUCTION_LIST = 5100;

	public const short C2S_PUT_ON_SHELF = 5101;

	public const short C2S_REMOVED_FROM_SHELF = 5102;

	public const short C2S_BUY_FROM_AUCTION = 5103;

	public const short C2S_MY_AUCTION_LIST = 5104;

	public const short S2C_REQUEST_AUCTION_LIST = 15100;

	public const short S2C_PUT_ON_SHELF = 15101;

	public const short S2C_REMOVED_FROM_SHELF = 15102;

	public const short S2C_BUY_FROM_AUCTION = 15103;

	public const short S2C_MY_AUCTION_LIST = 15104;

	/// <summary>
	/// The recommend block covers 3500 to 3507 without 3504. Because the block numbers sit next to
	/// the 3400 trade block, only the hundreds digit tells the two blocks apart.
	/// </summary>
	public const short C2S_INIT_RECOMMEND_DATA = 3500;

	public const short C2S_REQUEST_RECOMMEND = 3501;

	public const short C2S_CALL_RECOMMEND_NPC = 3502;

	public const short C2S_GET_RECOMMEND_PROPS = 3503;

	public const short C2S_EXTEND_RECOMMEND_FENCE = 3505;

	public const short C2S_SELL_RECOMMEND_ONEKEY = 3506;

	public const short C2S_GET_RECOMMEND_ONEKEY = 3507;

	public const short S2C_INIT_RECOMMEND_DATA = 13500;

	public const short S2C_REQUEST_RECOMMEND = 13501;

	public const short S2C_CALL_RECOMMEND_NPC = 13502;

	public const short S2C_GET_RECOMMEND_PROPS = 13503;

	public const short S2C_EXTEND_RECOMMEND_FENCE = 13505;

	public const short S2C_SELL_RECOMMEND_ONEKEY = 13506;

	public const short S2C_GET_RECOMMEND_ONEKEY = 13507;

	/// <summary>
	/// The collection block starts mid-hundred at 2228 and ends at 2234. It is listed after the
	/// 3500 block even though its values are lower, so the order of declarations says nothing about
	/// numeric order.
	/// </summary>
	public const short C2S_INIT_SCENE_COLLECTION = 2228;

	public const short C2S_UPDATE_SCENE_COLLECTION = 2229;

	public const short C2S_GET_COLLECTION_DYNAMIC = 2230;

	public const short C2S_START_COLLECTION = 2231;

	public const short C2S_STOP_COLLECTION = 2232;

	public const short C2S_COMPLETE_COLLECTION = 2233;

	public const short C2S_COLLECTION_SKILL_UPLEVEL = 2234;

	public const short S2C_INIT_SCENE_COLLECTION = 12228;

	public const short S2C_UPDATE_SCENE_COLLECTION = 12229;

	public const short S2C_GET_COLLECTION_DYNAMIC = 12230;

	public const short S2C_START_COLLECTION = 12231;

	public const short S2C_STOP_COLLECTION = 12232;

	public const short S2C_COMPLETE_COLLECTION = 12233;

	public const short S2C_COLLECTION_SKILL_UPLEVEL = 12234;

	/// <summary>
	/// The trials block has three pairs, 3700 to 3702 and 13700 to 13702.
	/// </summary>
	public const short C2S_INIT_TRIALS = 3700;

	public const short C2S_START_TRIALS = 3701;

	public const short C2S_WORSHIP = 3702;

	public const short S2C_INIT_TRIALS = 13700;

	public const short S2C_START_TRIALS = 13701;

	public const short S2C_WORSHIP = 13702;

	/// <summary>
	/// The manufacture block covers 3800 to 3804, five consecutive codes. The skill-level code 3804
	/// is a separate code from the collection skill code 2234, though the names are alike.
	/// </summary>
	public const short C2S_INIT_MANUFACTURE_SKILL = 3800;

	public const short C2S_GET_FORMULA_LIST = 3801;

	public const short C2S_GET_MATERIAL_LIST = 3802;

	public const short C2S_START_MANUFACTURE = 3803;

	public const short C2S_MANUFACTURE_SKILL_UPLEVEL = 3804;

	public const short S2C_INIT_MANUFACTURE_SKILL = 13800;

	public const short S2C_GET_FORMULA_LIST = 13801;

	public const short S2C_GET_MATERIAL_LIST = 13802;

	public const short S2C_START_MANUFACTURE = 13803;

	public const short S2C_MANUFACTURE_SKILL_UPLEVEL = 13804;

	/// <summary>
	/// The award block uses only 3900 and 3901 of its hundred.
	/// </summary>
	public const short C2S_INIT_AWARD = 3900;

	public const short C2S_GET_ONLINE_AWARD = 3901;

	public const short S2C_INIT_AWARD = 13900;

	public const short S2C_GET_ONLINE_AWARD = 13901;

	/// <summary>
	/// This single pair, 2241 and 12241, is numerically close to the 2228 collection block but is
	/// declared on its own. A new collection code would need to avoid 2241.
	/// </summary>
	public const short C2S_HPMP_MEDICINE_USED = 2241;

	public const short S2C_HPMP_MEDICINE_USED = 12241;

	/// <summary>
	/// The daily-answer block covers 1600 to 1602. It lies between the 1500 general block and the
	/// 1700 officer block in value, though not in position.
	/// </summary>
	public const short C2S_INIT_DAILY_ANSWER = 1600;

	public const short C2S_GET_QUESTION = 1601;

	public const short C2S_ANSWER_QUESTION = 1602;

	public const short S2C_INIT_DAILY_ANSWER = 11600;

	public const short S2C_GET_QUESTION = 11601;

	public const short S2C_ANSWER_QUESTION = 11602;

	/// <summary>
	/// The officer block covers 1700 to 1702 and its replies 11700 to 11702.
	/// </summary>
	public const short C2S_INIT_OFFICER_DATA = 1700;

	public const short C2S_GET_OFFICER_AWARD = 1701;

	public const short C2S_UPGRADE_OFFICER = 1702;

	public const short S2C_INIT_OFFICER_DATA = 11700;

	public const short S2C_GET_OFFICER_AWARD = 11701;

	public const short S2C_UPGRADE_OFFICER = 11702;

	/// <summary>
	/// The VIP block covers 1800 to 1802, three pairs, like the officer block.
	/// </summary>
	public const short C2S_INIT_VIP_DATA = 1800;

	public const short C2S_INIT_VIP_AWARD = 1801;

	public const short C2S_GET_VIP_AWARD = 1802;

	public const short S2C_INIT_VIP_DATA = 11800;

	public const short S2C_INIT_VIP_AWARD = 11801;

	public const short S2C_GET_VIP_AWARD = 11802;

	/// <summary>
	/// This single pair sits at 4107 and 14107, with no other constant in the 4100 range here.
	/// </summary>
	public const short C2S_LINGQU_LIBAO = 4107;

	public const short S2C_LINGQU_LIBAO = 14107;

	/// <summary>
	/// The daily-login block starts at 4550, not at a round hundred. It covers five codes up to
	/// 4554, with replies 14550 to 14554.
	/// </summary>
	public const short C2S_INIT_DAILY_LOGIN = 4550;

	public const short C2S_DAILY_LOGIN = 4551;

	public const short C2S_GET_MONTH_REWARD = 4552;

	public const short C2S_GET_DAILY_REWARD = 4553;

	public const short C2S_GET_SEVENDAY_REWARD = 4554;

	public const short S2C_INIT_DAILY_LOGIN = 14550;

	public const short S2C_DAILY_LOGIN = 14551;

	public const short S2C_GET_MONTH_REWARD = 14552;

	public const short S2C_GET_DAILY_REWARD = 14553;

	public const short S2C_GET_SEVENDAY_REWARD = 14554;

	/// <summary>
	/// The lottery block uses 5400 and 5401 only.
	/// </summary>
	public const short C2S_INIT_LUCKY_LOTTERY = 5400;

	public const short C2S_START_LUCKY_LOTTERY = 5401;

	public const short S2C_INIT_LUCKY_LOTTERY = 15400;

	public const short S2C_START_LUCKY_LOTTERY = 15401;

	/// <summary>
	/// The 5600 block holds seventeen consecutive codes, 5600 to 5616. It is the largest block in
	/// the class, and its replies end at 15616.
	/// </summary>
	public const short C2S_INIT_ALPHARD_DATA = 5600;

	public const short C2S_MODIFY_SHENG_SHOU = 5601;

	public const short C2S_MODIFY_ALL_SPIRIT = 5602;

	public const short C2S_MODIFY_UNPICK_SPIRIT = 5603;

	public const short C2S_CALL_SPIRIT = 5604;

	public const short C2S_CLEAR_COOLING = 5605;

	public const short C2S_SPIRIT_SWALLOW_ONE_BY_ONE = 5606;

	public const short C2S_SPIRIT_SWALLOW_ONEKEY = 5607;

	public const short C2S_CHANGE_EQUIP_SPIRIT = 5608;

	public const short C2S_MOVE_EQUIP_SPIRIT = 5609;

	public const short C2S_FEED_SPIRIT = 5610;

	public const short C2S_PICK_SPIRIT = 5611;

	public const short C2S_FEED_SHENG_SHOU = 5612;

	public const short C2S_WU_XING_GROW = 5613;

	public const short C2S_SAVE_GROW = 5614;

	public const short C2S_SPIRIT_LEVELUP = 5615;

	public const short C2S_OTHER_PLAYER_HOLYBEAST = 5616;

	public const short S2C_INIT_ALPHARD_DATA = 15600;

	public const short S2C_MODIFY_SHENG_SHOU = 15601;

	public const short S2C_MODIFY_ALL_SPIRIT = 15602;

	public const short S2C_MODIFY_UNPICK_SPIRIT = 15603;

	public const short S2C_CALL_SPIRIT = 15604;

	public const short S2C_CLEAR_COOLING = 15605;

	public const short S2C_SPIRIT_SWALLOW_ONE_BY_ONE = 15606;

	public const short S2C_SPIRIT_SWALLOW_ONEKEY = 15607;

	public const short S2C_CHANGE_EQUIP_SPIRIT = 15608;

	public const short S2C_MOVE_EQUIP_SPIRIT = 15609;

	public const short S2C_FEED_SPIRIT = 15610;

	public const short S2C_PICK_SPIRIT = 15611;

	public const short S2C_FEED_SHENG_SHOU = 15612;

	public const short S2C_WU_XING_GROW = 15613;

	public const short S2C_SAVE_GROW = 15614;

	public const short S2C_SPIRIT_LEVELUP = 15615;

	public const short S2C_OTHER_PLAYER_HOLYBEAST = 15616;

	/// <summary>
	/// The invite block covers 6100 to 6102, with replies 16100 to 16102.
	/// </summary>
	public const short C2S_INIT_INVITE_REWARD = 6100;

	public const short C2S_GET_INVITE_REWARD = 6101;

	public const short C2S_INPUT_INVITE_CODE = 6102;

	public const short S2C_INIT_INVITE_REWARD = 16100;

	public const short S2C_GET_INVITE_REWARD = 16101;

	public const short S2C_INPUT_INVITE_CODE = 16102;

	/// <summary>
	/// 6200 is the highest C2S value and 16200 the highest value overall. Keeping the +10000
	/// pairing inside a short requires every C2S code to stay at or below 22767, since 22767 +
	/// 10000 = 32767.
	/// </summary>
	public const short C2S_INIT_FEST_EVENTS = 6200;

	public const short S2C_INIT_FEST_EVENTS = 16200;
}
