/*
 * Receives the network layer's callbacks and turns them into game-side work. OnMessage is the
 * entry point for server messages. It first hands the type to the guide manager, then picks a
 * ProcessMessage method by the thousand-wide range the type falls in, where a switch matches the
 * type to one manager handler, usually called with false, fixed filler values and the message. The
 * remaining public methods handle connection, registration, login, account and server-selection
 * results: each reads a status code from the message or an argument and opens a dialog or a timed
 * tip per code. Payment runs in two phases that share fields: PayOrder sends an order request and
 * remembers the count in yuanbao, and the reply, routed back through ProcessMessage4, reads the
 * order data and starts the device payment call. Receipts go out through CheckReceipt and their
 * result arrives at OnPay, while the ip and port saved by OnSendFirstMsg are replayed by
 * SendFirstMsg after a successful reconnect.
 */
using UnityEngine;

using System;


/// <summary>
/// Implements IMessageEvent. It keeps a little instance state for payment and reconnection, while
/// nearly all other work goes through static members of Control, PlayerManager and several static
/// manager classes.
/// </summary>
public class MessageEvents : IMessageEvent
{
    /// <summary>
    /// The only instance-held link to Control. OnBorn and OnCreateActor use it to set loadType;
    /// every other call in this class goes through Control's static members.
    /// </summary>
    private Control control;
    /// <summary>
    /// Holds the last id passed to OnChannelServer, stored even when that id is null. It is public,
    /// so it can be read outside this class.
    /// </summary>
    public String serverID;
    /// <summary>
    /// Cleared at the start of each PayOrder call, in both its request and reply phases. OnPay sets
    /// it true only when a successful recharge reply carries an isReturn short of 1, so it tells
    /// whether such a reply arrived after the latest order call.
    /// </summary>
    public bool isReviceMsg;
    /// <summary>
    /// Holds the count passed to the request phase of PayOrder, kept until the reply arrives. The
    /// CHANNEL_91 and CHANNEL_IOS_91 reply branches append it to the purchase parameters, so the
    /// request must precede its reply for the value to belong to the same order.
    /// </summary>
    private int yuanbao;
    /// <summary>
    /// Host and port recorded by OnSendFirstMsg, so that SendFirstMsg can resend the opening
    /// message after a reconnect. They hold the type defaults, null and 0, until OnSendFirstMsg
    /// first runs.
    /// </summary>
    private string ip;
    private int port;

    /// <summary>
    /// These channel values are written into the order request only on the CHANNEL_QQ path of
    /// PayOrder. They start empty and, being public, can be set from outside before an order is
    /// placed.
    /// </summary>
    public string pf = string.Empty;
    public string pfKey = string.Empty;
    public string payToken = string.Empty;

    /// <summary>
    /// Keeps the Control instance that OnBorn and OnCreateActor need for setting loadType.
    /// </summary>
    public MessageEvents(Control control)
    {
        this.control = control;
    }

    /// <summary>
    /// Routes one server message by its type number. The guide manager sees every type first,
    /// including types no branch handles. Types below 12000, negatives included, go to
    /// ProcessMessage1. Types from 18000 to 27999 and from 29000 upward match no branch, so they
    /// are dropped after the guide call. Example: type 13500 fails the first two tests and lands in
    /// ProcessMessage3.
    /// </summary>
    public void OnMessage(int type, Message msg)
    {
        Control.guideManager.HandlerGuiderMessage(type);

        // The lower bounds in the later tests repeat what the preceding else-if already excluded,
        // so only the upper bounds decide the range. Moving a boundary means changing two numbers.
        if (type < 12000)
        {
            ProcessMessage1(type, msg);
        }
        else if (type >= 12000 && type < 13000)
        {
            ProcessMessage2(type, msg);
        }
        else if (type >= 13000 && type < 14000)
        {
            ProcessMessage3(type, msg);
        }
        else if (type >= 14000 && type < 15000)
        {
            ProcessMessage4(type, msg);
        }
        else if (type >= 15000 && type < 16000)
        {
            ProcessMessage5(type, msg);
        }
        else if (type >= 16000 && type < 17000)
        {
            ProcessMessage6(type, msg);
        }
        else if (type >= 17000 && type<18000)
        {
            ProcessMessage7(type, msg);
        }
        else if (type >= 28000 && type < 29000)
        {
            ProcessMessage28(type, msg);
        }

    }

    /// <summary>
    /// Handles types below 12000: role login and list, equipment, generals, skills, package, daily
    /// answer, officer, VIP, tasks, drops, payment notices and count refreshes. A case only runs
    /// when its constant is below 12000, because OnMessage sends nothing else here. The compiler
    /// rejects duplicate labels inside one switch, but not the same label placed in two
    /// ProcessMessage methods. Most calls pass false first and fixed filler values before msg, so
    /// the handler's data must come from the message and not from these arguments.
    /// </summary>
    private void ProcessMessage1(int type, Message msg)
    {
        switch (type)
        {
            // The leading false sits where PayOrder in this class takes isreq, and PayOrder's
            // false branch reads its reply from msg. Login, role list, role creation, deletion and
            // random name replies all go to playerManager in that form, using -1 or string.Empty
            // as fillers.
            case MessageType.PLAYERLOGIN_SYN:
                Control.playerManager.InitGame(false, msg);
                break;

            case MessageType.PLAYERROLELIST_SYN:
                Control.playerManager.InitRoleList(false, msg);
                break;

            case MessageType.PLAYERCREATE_SYN:
                Control.playerManager.CreateRole(false, string.Empty, -1, msg);
                break;

            case MessageType.PLAYERDELETE_SYN:
                Control.playerManager.DeleteRole(false, -1, msg);
                break;

            case MessageType.PLAYERRANDOMINFO_SYN:
                Control.playerManager.RandomNickname(false, -1, msg);
                break;

            // The daily login post data reply goes to dailyLoginManager, although it sits among
            // the player cases.
            case MessageType.PLAYERHANDLEDAILYLOGIN_SYN:
                Control.dailyLoginManager.InitPostData(false, msg);
                break;

            case MessageType.PLAYERATTRIBUTE_SYN:
                Control.playerManager.UpdatePlayerAttribute(false, msg);
                break;

            // PlayerLevelUp, like several handlers in this switch, takes only the message, with no
            // flag and no fillers.
            case MessageType.PLAYERLEVELUP_SYN:
                Control.playerManager.PlayerLevelUp(msg);
                break;

            case MessageType.PLAYERREQOTHERDATA_SYN:
                Control.playerManager.RequestOtherPlayerData(false, -1, msg);
                break;

            // Pick-up replies go to packageManager even though most package cases appear further
            // down. Case order inside a switch has no effect on which case runs.
            case MessageType.PACREQUESTPICKUPPROPS_SYN:
                Control.packageManager.RequestPickupProps(false, -1, -1, msg);
                break;

            // Both of these types go to generalManager's main-general handlers rather than to
            // playerManager. The loading tips and exp update that follow go back to playerManager.
            case MessageType.UPLEVEL_SYN:
                Control.generalManager.MainGeneralUpLevel(msg);
                break;

            case MessageType.GET_EXPERTISE_SYN:
                Control.generalManager.MainGeneralGetExp(msg);
                break;

            case MessageType.UPDATE_HINT_SYN:
                Control.playerManager.GetLoadingTips(msg);
                break;

            case MessageType.EXP_UPDATE_SYN:
                Control.playerManager.UpdatePlayerLevelExp(false, msg);
                break;

            // The fashion scene sync and the whole equipment block below go to equipmentManager.
            // The number of -1 and null fillers differs per handler; for example, InsertStones
            // takes two null slots between its -1 and the message.
            case MessageType.FASHION_EQUIP_SYN:
                Control.equipmentManager.SceneFashionDressSYN(msg);
                break;

            case MessageType.EQUIP_CHANGEEQUIP_SYN:
                Control.equipmentManager.ChangeEquipment(false, -1, -1, msg);
                break;

            case MessageType.EQUIP_STRENGTHEN_SYN:
                Control.equipmentManager.StrengthenEquipment(false, -1, -1, -1, msg);
                break;

            case MessageType.EQUIP_CONVERTATTR_SYN:
                Control.equipmentManager.ConvertEquipmentAttr(false, -1, -1, msg);
                break;

            case MessageType.EQUIP_INSERTSTONE_SYN:
                Control.equipmentManager.InsertStones(false, -1, null, null, msg);
                break;

            case MessageType.EQUIP_REMOVESTONE_SYN:
                Control.equipmentManager.StonesRemoved(false, -1, -1, msg);
                break;

            case MessageType.EQUIP_LEVELUP_SYN:
                Control.equipmentManager.LevelUpEquipment(false, -1, msg);
                break;

            case MessageType.EQUIP_ENHANCELEVELDATA_SYN:
                Control.equipmentManager.InitEquipmentLevelUpData(false, -1, msg);
                break;

            // ChangeFashionDress gets 0 rather than -1 in its first filler slot. Fillers are
            // passed exactly as written, so changing one changes what the handler receives.
            case MessageType.EQUIP_CHANGEFASHION_SYN:
                Control.equipmentManager.ChangeFashionDress(false, 0, -1, msg);
                break;

            case MessageType.EQUIP_RESETDATA_SYN:
                Control.equipmentManager.InitEquipResetData(false, msg);
                break;

            case MessageType.EQUIP_RESET_SYN:
                Control.equipmentManager.ResetEquipmentAttr(false, -1, msg);
                break;

            case MessageType.EQUIP_COMPOSEINIT_SYN:
                Control.equipmentManager.InitBreakEquipmentData(false, -1, msg);
                break;

            case MessageType.EQUIP_COMPOSE_SYN:
                Control.equipmentManager.BreakEquipment(false, -1, -1, msg);
                break;

            case MessageType.EQUIP_FASHIONLEVELUP_SYN:
                Control.equipmentManager.LevelUpFashionDress(false, -1, -1, -1, msg);
                break;

            case MessageType.EQUIP_GOLDPLATEINIT_SYN:
                Control.equipmentManager.InitEquipGoldPlatedData(false, -1, msg);
                break;

            case MessageType.EQUIP_GOLDPLATE_SYN:
                Control.equipmentManager.EquipmentGoldPlated(false, -1, msg);
                break;

            // General replies go to generalManager. InitSecondaryGeneral is the only call in this
            // block that takes the message before a trailing true instead of ending with msg.
            case MessageType.GENERALINIT_SYN:
                Control.generalManager.InitSecondaryGeneral(false, msg, true);
                break;

            case MessageType.GENERALCARDUP_SYN:
                Control.generalManager.ChangeGeneralCard(false, -1, -1, msg);
                break;

            case MessageType.GENERALSWALLOW_SYN:
                Control.generalManager.SecondGnenralSwallow(false, -1, -1, -1, msg);
                break;

            case MessageType.GENERALRECRUIT_SYN:
                Control.generalManager.RecruitGeneral(false, -1, msg);
                break;

            case MessageType.GENERALLEARNSKILL_SYN:
                Control.generalManager.GeneralLearnSkill(false, -1, -1, -1, msg);
                break;

            case MessageType.GENERALDELSKILLCOST_SYN:
                Control.generalManager.GeneralRemoveSkillCost(false, -1, msg);
                break;

            case MessageType.GENERALDELSKILL_SYN:
                Control.generalManager.GeneralRemoveSkill(false,-1,-1, msg);
                break;

            case MessageType.GENERALONEKEY_SYN:
                Control.generalManager.SecondGeneralSwallowOneKey(false, -1, -1, msg);
                break;
                
            case MessageType.GENERALASSIST_SYN:
                Control.generalManager.FeedGeneral(false, -1, -1, msg);
                break;

            case MessageType.GENERALSTARINIT_SYN:
                Control.generalManager.InitGeneralStarUpData(false, -1, msg);
                break;

            case MessageType.GENERALQUALITYUP_SYN:
                Control.generalManager.GeneralQualityUp(false,-1, msg);
                break;

            case MessageType.GENERALSTARUP_SYN:
                Control.generalManager.GeneralStarUp(false, -1, msg);
                break;

            // Skill replies use 1 instead of -1 as filler. HandleGetPassiveSkill takes only the
            // flag and the message.
            case MessageType.PLAYERLEVELUPSKILL:
                Control.playerManager.HandleLevelUpSkill(false, 1, 1, msg);
                break;

            case MessageType.PLAYEREQUIPSKILL:
                Control.playerManager.HandleEquipSkill(false, 1, 1, 1, 1, msg);
                break;

            case MessageType.PLAYERLEARNSKILL:
                Control.playerManager.HandleLearnSkill(false, 1, 1, msg);
                break;

            case MessageType.PLAYERPASSIVESKILL:
                Control.playerManager.HandleGetPassiveSkill(false, msg);
                break;

            // Package operations go to packageManager. UseTreasureBox, UseDoubleExp, InitDaZuoExp
            // and PackageChange take the message alone, while the rest use the flag-and-filler
            // form.
            case MessageType.PACTHROWPROPS_SYN:
                Control.packageManager.ThrowProps(false, -1, -1, msg);
                break;

            case MessageType.PACUSEPROPS_SYN:
                Control.packageManager.UseProps(false, -1, -1, msg);
                break;

            case MessageType.PACSPLITPROPSINIT_SYN:
                Control.packageManager.InitSelectProps(false, -1, -1, -1, msg);
                break;

            case MessageType.PACCOMPOSEPROPS_SYN:
                Control.packageManager.ComposeProps(false, -1, -1, -1, msg);
                break;

            case MessageType.PACREQUESTPROPSDESCRIPTION_SYN:
                Control.packageManager.GetPropsDes(false, -1, msg);
                break;

            case MessageType.PACUSETREASUREBOX_SYN:
                Control.packageManager.UseTreasureBox(msg);
                break;

            case MessageType.PACUSEDOUBLEEXPCARD_SYN:
                Control.packageManager.UseDoubleExp(msg);
                break;

            case MessageType.PACUSECARD_SYN:
                Control.packageManager.UseDaZuoExp(false, msg);
                break;

            case MessageType.PACTIMEOVER_SYN:
                Control.packageManager.PropsTimeOut(false, -1, msg);
                break;

            case MessageType.PACDAZUOINIT_SYN:
                Control.packageManager.InitDaZuoExp(msg);
                break;

            case MessageType.PACREFRESHPACKAGE_SYN:
                Control.packageManager.UpdatePackageData(false, -1, msg);
                break;

            case MessageType.PACEXPANDPACKAGE_SYN:
                Control.packageManager.ExpandPackage(false, -1, -1, msg);
                break;

            case MessageType.PACSPLITPROPS_SYN:
                Control.packageManager.SplitProps(false, -1, -1, -1, msg);
                break;

            case MessageType.PACSTACKPROPS_SYN:
                Control.packageManager.StackProps(false, -1, -1, -1, msg);
                break;

            case MessageType.PACAUTOARRANGE_SYN:
                Control.packageManager.AutoArrangePackage(false, -1, msg);
                break;

            case MessageType.PACWAREHOUSEPROPMOVE_SYN:
                Control.packageManager.MoveStorePropsToPackage(false, -1, msg);
                break;

            case MessageType.PACCHANGE_SYN:
                Control.packageManager.PackageChange(msg);
                break;

            case MessageType.PACTAKEXTRACELLBACK_SYN:
                Control.packageManager.MoveStorePropsToPackageOneKey(false, msg);
                break;

            case MessageType.PACEXPANDWAREDIR_SYN:
                Control.packageManager.OpenWareHouseDir(false, msg);
                break;

            // Daily answer, officer and VIP replies each go to their own Control manager, using
            // the same false-and-filler call shape.
            case MessageType.ANSWERREQUESTDATA_SYN:
                Control.dailyAnswerManager.InitPlayerAnswer(false, msg);
                break;

            case MessageType.ANSWERQUESTION_SYN:
                Control.dailyAnswerManager.GetQuestion(false, msg);
                break;

            case MessageType.ANSWERPLAYERANSWER_SYN:
                Control.dailyAnswerManager.AnswerQuestion(false, -1, -1, msg);
                break;

            case MessageType.OFFICERINIT_SYN:
                Control.officerManager.InitOfficerData(false, msg);
                break;

            case MessageType.OFFICERGETSALARY_SYN:
                Control.officerManager.GetOfficerReward(false, msg);
                break;

            case MessageType.OFFICIALUPGRADE_SYN:
                Control.officerManager.UpgradeOfficial(false, msg);
                break;

            case MessageType.VIPINIT_SYN:
                Control.vipManager.InitVipPermission(false, msg);
                break;

            case MessageType.VIPREWARDINIT_SYN:
                Control.vipManager.InitVipRewardData(false, msg);
                break;

            case MessageType.VIPREWARD_SYN:
                Control.vipManager.GetVipReward(false, -1, msg);
                break;

            // Task replies go to taskManager. SubmitTask gets -1 and then 0 as fillers, and
            // UpdateSubTask takes only the message.
            case MessageType.TASK_TASKINIT_SYN:
                Control.taskManager.InitTask(false, msg);
                break;

            case MessageType.TASK_REGISTER_SYN:
                Control.taskManager.RegisterTask(false, -1, msg);
                break;

            case MessageType.TASK_COMPLETETASK_SYN:
                Control.taskManager.SubmitTask(false, -1, 0, msg);
                break;

            case MessageType.TASK_GAVEUPTASK_SYN:
                Control.taskManager.CancelTask(false, -1, msg);
                break;

            case MessageType.TASK_SYNSUBTASK_SYN:
                Control.taskManager.UpdateSubTask(msg);
                break;

            case MessageType.TASK_EXPLORETASK_SYN:
                Control.taskManager.TansuoZone(false, -1, -1, msg);
                break;

            case MessageType.TASK_TRANSFORMPROP_SYN:
                Control.taskManager.CompleteFixedProp(false, msg);
                break;

            // Drop notices for monsters, mechanisms and tasks all go to playerManager with the
            // message alone.
            case MessageType.DROP_MONSTERDROP_SYN:
                Control.playerManager.HandleMonsterDrop(msg);
                break;

            case MessageType.DROP_MECHANICDROP_SYN:
                Control.playerManager.HandleMechanicDrop(msg);
                break;

            case MessageType.DROP_TASKDROP_SYN:
                Control.playerManager.HandleTaskDrop(msg);
                break;

            // The enhanced level, golden general count, spirit level, guild token and lihua card
            // syncs go to actorManager. The tiliyaoshui case between them goes to playerManager.
            case MessageType.PLAYERENHANCEDLEVELSYNC_SYN:
                Control.actorManager.HandleEnhancedLevelSync(msg);
                break;

            case MessageType.GOLDENGENERALCOUNT_SYN:
                Control.actorManager.HandleGoldenGeneralCountSync(msg);
                break;

            case MessageType.UPDATESPIRIT_SYN:
                Control.actorManager.HandleSpiritLevelSync(msg);
                break;

            case MessageType.USETILIYAOSHUI_SYN:
                Control.playerManager.HandleUseTiliYaoshui(msg);
                break;

            case MessageType.USEGUILDTOKEN_SYN:
                Control.actorManager.HandleGuildSync(msg);
                break;

            case MessageType.USELIHUACARD_SYN:
                Control.actorManager.HandleUseLihua(msg);
                break;

            // Pet birth and capture are reached through the static PlayerManager.petManager, not
            // through a Control field. The other pet types are routed from ProcessMessage2 and
            // ProcessMessage4.
            case MessageType.BORNPET_SYN:
                PlayerManager.petManager.HandleBornPet(msg);
                break;

            case MessageType.CATCHPET_SYN:
                PlayerManager.petManager.HandleCatchPet(false, 1, 1, msg);
                break;

            // Payment notice reply. CheckReceipt below marks this type as sending, and OnPay reads
            // the status, amount and return flag from msg.
            case MessageType.PLAYERNOTIFYPAY_SYN:
                OnPay(msg);
                break;
            // Buying and refreshing elite fuben and trials tower counts, and the tili refresh, all
            // go to playerManager; the count handlers take 1 as their filler.
            case MessageType.PLAYERBUYELITEFUBENCOUNT_SYN:
                Control.playerManager.HandleBuyEliteFubenCount(false, 1, msg);
                break;
            case MessageType.PLAYERBUYTRIALSTOWERCOUNT_SYN:
                Control.playerManager.HandleBuyTrialsTowerCount(false, 1, msg);
                break;
            case MessageType.PLAYERREFRESHELITEFUBENCOUNT_SYN:
                Control.playerManager.HandleRefreshEliteFubenCount(false, 1, msg);
                break;
            case MessageType.PLAYERREFRESHTRIALSTOWERCOUNT_SYN:
                Control.playerManager.HandleRefreshTrialsTowerCount(false, 1, msg);
                break;
            case MessageType.PLAYERREFRESHTILI_SYN:
                Control.playerManager.HandleRefreshTili(false, msg);
                break;
        }
    }

    /// <summary>
    /// Handles 12000 to 12999: scene data, actor movement and combat sync, fuben, team, clan,
    /// athletics, guild fight notices, pet state, arena, mechanisms, collections, ranks, and a few
    /// mount, wing and dig types. Cases written as bare numbers are matched exactly like
    /// MessageType constants, and they too must stay inside this range to be reached.
    /// </summary>
    private void ProcessMessage2(int type, Message msg)
    {
        switch (type)
        {
            // Scene data arrives under two types. This case passes false as the second argument,
            // while case 12237 further down passes true, so that flag is the only difference
            // between them here.
            case MessageType.SCENE_SETSCENEDATA_SYN:
                Control.sceneManager.SetSceneData(msg, false);
                break;

            case MessageType.SCENE_ENTERSCENEBACK_SYN:
                Control.actorManager.HandleEnterSceneBack(msg);
                break;

            // Attack reply. Vector3.zero fills the position slot, so this call gives the handler
            // no position of its own.
            case MessageType.ACTOR_ATTACKONE_SYN:
                Control.playerManager.HandleAttack(false, -1, 1, Vector3.zero, msg);
                break;

            // Two raw type numbers share one move handler by stacking their case labels.
            case 12217:
            case 12103:
                Control.playerManager.HandleMove(false, msg);
                break;

            // This type calls HandleRoleFubenMoveSync with the message alone, while ACTORSYNCDATA
            // below calls the form that takes false and 1 first. They are separate types that
            // reach the same handler name.
            case MessageType.ACTOR_SYNCDATA_SYN:
                Control.actorManager.HandleRoleFubenMoveSync(msg);
                break;

            case MessageType.ACTOR_SYNCDATANEW_SYN:
                Control.actorManager.HandleRoleSceneMoveSync(false, -1, 1, msg);
                break;

            case MessageType.ACTOR_ENTITYLEAVEVIEW_SYN:
                Control.actorManager.HandleRoleExitSceneSync(msg);
                break;

            case MessageType.ACTOR_SYNCREBIRTTH_SYN:
                Control.playerManager.HandleRevival(false, -1, 1, msg);
                break;

            // Attack, hit, interrupt, skill move, data, death, revival and monster creation syncs
            // all go to actorManager. HandleRoleDataSync is the only one among them that takes a
            // flag and a filler.
            case MessageType.ACTORATTACK_SYN:
                Control.actorManager.HandleAttackSync(msg);
                break;

            case MessageType.ACTORHIT_SYN:
                Control.actorManager.HandleHitSync(msg);
                break;

            case MessageType.ACTORINTERRPTATTACK_SYN:
                Control.actorManager.HandleSkillInterruptSync(msg);
                break;

            case MessageType.ACTORSKILLMOVE_SYN:
                Control.actorManager.HandleSkillMoveSync(msg);
                break;

            case MessageType.ACTORDATA_SYN:
                Control.actorManager.HandleRoleDataSync(false, -1, msg);
                break;

            case MessageType.ACTORDIE_SYN:
                Control.actorManager.HandleRoleDeathSync(msg);
                break;

            case MessageType.ACTORSYNCDATA:
                Control.actorManager.HandleRoleFubenMoveSync(false, 1, msg);
                break;

            case MessageType.ACTORREBIRTH_SYN:
                Control.actorManager.HandleRoleRevivalSync(msg);
                break;

            case MessageType.ACTORCREATE_SYN:
                Control.actorManager.HandleMonsterBorn(msg);
                break;

            // Scene init data, fuben effect and chat playback, and basic and real attribute syncs
            // also go to actorManager. The attribute handlers take two -1 fillers.
            case MessageType.SCENE_INITDATA_SYN:
                Control.actorManager.HandleReqSceneRoleData(false, -1, msg);
                break;

            case MessageType.FUBEN_EFFECTSYNC_SYN:
                Control.actorManager.HandleFubenEffectPlay(msg);
                break;

            case MessageType.FUBEN_CHATSYNC_SYN:
                Control.actorManager.HandleFubenChat(msg);
                break;

            case MessageType.ACTOR_BASICATTRSYNC_SYN:
                Control.actorManager.HandleBasicAttrSync(false, -1, -1, msg);
                break;

            case MessageType.ACTOR_REALATTRSYNC_SYN:
                Control.actorManager.HandleRealAttrSync(false, -1, -1, msg);
                break;

            case MessageType.ACTOR_ENTITYINFORMATION_SYN:
                Control.actorManager.HandleEntitySync(false, -1, msg);
                break;

            // This type goes to HandleGetEntityAround rather than to a tower handler. In this run
            // of cases, SCENE_EVENT_SYN is the only one sent to sceneManager.
            case MessageType.RS_TOWERINFO_SYN:
                Control.actorManager.HandleGetEntityAround(false, msg);
                break;

            case MessageType.SCENE_INITTOWER_SYN:
                Control.actorManager.HandleInitTower(msg);
                break;

            case MessageType.SCENE_EVENT_SYN:
                Control.sceneManager.HandleSceneEventStateSync(msg);
                break;

            // Raw-number cases for the portal, monster status, tower status and award, camp and
            // wild entity syncs go to actorManager. The exception is 12237, which reuses
            // SetSceneData with true.
            case 12236:
                Control.actorManager.HandleGateInternalProtal(msg);
                break;

            case 12237:
                Control.sceneManager.SetSceneData(msg, true);
                break;

            case 12240:
                Control.actorManager.HandleMonsterStatusSync(msg);
                break;

            case 12242:
                Control.actorManager.HandleSyncTowerStatus(msg);
                break;

            case 12243:
                Control.actorManager.HandleTowerAward(msg);
                break;

            case 12244:
                Control.actorManager.HandleSyncCamp(msg);
                break;

            case 12247:
                Control.actorManager.HandleWildEntitySync(msg);
                break;

            // Fuben completion, store, stuck and all-info replies go to playerManager.
            // ENTERFUBEN_SYN in the middle goes to sceneManager.
            case MessageType.FUBEN_COMPLETED_SYN:
                Control.playerManager.HandleCompleteFuben(msg);
                break;

            case MessageType.FUBEN_OPENSTORE_SYN:
                Control.playerManager.HandleOpenStroe(false, msg);
                break;

            case MessageType.ENTERFUBEN_SYN:
                Control.sceneManager.HandleLoginFuben(false, 1, msg);
                break;

            case MessageType.FUBEN_STUCK_SYN:
                Control.playerManager.HandleDivorceStuck(false, msg);
                break;

            case MessageType.FUBEN_ALLINFO_SYN:
                Control.playerManager.HandleGetAllFubenInfo(false, msg);
                break;

            case MessageType.TEAMCHANGEFORMATION_SYN:
                break;

            // Team replies go to playerManager, except TEAMAIINFO_SYN, which is handled by the
            // static FriendsManager.
            case MessageType.TEAMCREATE_SYN:
                Control.playerManager.HandleCreateTeam(false, -1, msg);
                break;

            case MessageType.TEAMLEAVE_SYN:
                Control.playerManager.HandleExitTeam(false, msg);
                break;

            case MessageType.TEAMAIINVITE_SYN:
                Control.playerManager.HandleTeamAIInvite(false, 1, 1, 1, msg);
                break;

            case MessageType.TEAMAIINFO_SYN:
                FriendsManager.HandleGetAiTeamInfo(false, msg);
                break;

            case MessageType.TEAMINVITE_SYN:
                Control.playerManager.HandleTeamInvite(false, -1, 1, msg);
                break;

            case MessageType.TEAMINVITESCREEN_SYN:
                Control.playerManager.HandleReplyTeamInvite(false, 1, 1, 1, msg);
                break;

            case MessageType.TEAMJIONRQ_SYN:
                Control.playerManager.HandleJoinTeam(false, -1, 1, msg);
                break;

            case MessageType.TEAMKICK_SYN:
                Control.playerManager.HandleEnforceExitTeam(false, -1, msg);
                break;

            case MessageType.TEAMHURRIED_SYN:
                Control.playerManager.HandleQucikJoinTeam(false, -1, msg);
                break;

            case MessageType.TEAMDATA_SYN:
                Control.playerManager.HandleSyncTeam(msg);
                break;

            case MessageType.PLAYERTEAMINFO:
                Control.playerManager.HandleInitTeamData(msg);
                break;

            // The fight invite passes string.Empty in its text slot, between two 1 fillers.
            case MessageType.TEAMFIGHTINVITE_SYN:
                Control.playerManager.HandleFightInvite(false, 1, string.Empty, 1, msg);
                break;

            case MessageType.TEAMREPLYFIGHTINVITE_SYN:
                Control.playerManager.HandleReplyFightInvite(false, 1, 1, msg);
                break;

            case MessageType.TEAMFIGTHBEGIN_SYN:
                Control.playerManager.HandleSyncFightBegin(msg);
                break;

            case MessageType.TEAMFIGTHEND_SYN:
                Control.playerManager.HandleSyncFightEnd(msg);
                break;

            // Seven star progress and start go to sevenStarManager; clan creation then returns to
            // playerManager.
            case MessageType.SEVENSTARPROGESS_SYN:
                Control.sevenStarManager.HandleInitSevenStar(false, msg);
                break;

            case MessageType.SEVENSTARBEGIN_SYN:
                Control.sevenStarManager.HandleCheckStart(false, msg);
                break;

            case MessageType.CLANCREATE_SYN:
                Control.playerManager.HandleCreateClan(false, string.Empty, msg);
                break;

            // Battlefield entry goes to sceneManager with two 1 fillers. The name, clan name, name
            // list and guide scene replies that follow go to playerManager.
            case MessageType.BATTLEFIELD_SYN:
                Control.sceneManager.HandleLoginField(false, 1, 1, msg);
                break;

            case MessageType.PLAYERMODIFYNAME_SYN:
                Control.playerManager.ModifyRoleName(false, string.Empty, msg);
                break;

            case MessageType.PLAYERMODIFYCLANNAME_SYN:
                Control.playerManager.HandleModifyClanName(false, string.Empty, msg);
                break;

            case MessageType.PLAYERMODIFYNAMELIST_SYN:
                Control.playerManager.RequestModifyNameList(false, msg);
                break;

            case MessageType.PLAYERINITGUIDESCENE_SYN:
                Control.playerManager.InitGuideScenePlayerData(false, msg);
                break;

            // Clan replies. HandleReplyClanInvite gets 1 and then -1, the reverse of the usual
            // -1-then-1 filler order in this switch.
            case MessageType.CLANLEAVE_SYN:
                Control.playerManager.HandleExitClan(false, msg);
                break;
                
            case MessageType.CLANINVITE_SYN:
                Control.playerManager.HandleClanInvite(false, -1, msg);
                break;

            case MessageType.CLANINVITESCREEN_SYN:
                Control.playerManager.HandleReplyClanInvite(false, 1, -1, msg);
                break;

            case MessageType.CLANKICK_SYN:
                Control.playerManager.HandleEnforceExitClan(false, -1, msg);
                break;

            case MessageType.CLANDATA_SYN:
                Control.playerManager.HandleSyncClan(msg);
                break;

            case MessageType.CLANGET_SYN:
                Control.playerManager.HandleGetClanInfo(false, msg);
                break;

            // The athletics flow covers sign-up, entry, begin, result, ready, reset, statistics
            // and ready notice. HandleLoginBattlefield takes msg before a trailing false.
            case MessageType.ATHLETICS_YUYUESYNC_SYN:
                Control.playerManager.HandleApplyAthletics(false, 1, msg);
                break;

            case MessageType.ATHLETICSFUBEN_ENTER_SYN:
                Control.playerManager.HandleLoginBattlefield(false, msg, false);
                break;

            case MessageType.ATHLETICS_BEGINSYNC_SYN:
                Control.playerManager.HandleSyncStartAthletics(msg);
                break;

            case MessageType.ATHLETICS_RESULTSYNC_SYN:
                Control.playerManager.HandleSyncAthleticsResult(msg);
                break;
            case MessageType.ATHLETICS_READYSYNC_SYN:
                Control.playerManager.HandleSyncReadyAthletics(msg);
                break;
            case MessageType.ATHLETICS_READY_SYN:
                Control.playerManager.HandleSyncResetAthletics(msg);
                break;
            case MessageType.ATHLETICS_CONTRIBUTIONSYNC_SYN:
                Control.playerManager.HandleSyncAthleticsStatistics(msg);
                break;
            case MessageType.LEFTFUBEN_SYN:
                Control.playerManager.HandleRefreshFubenState(msg);
                break;
            case MessageType.ATHLETICS_READYNOTIFY_SYN:
                Control.playerManager.HandleInformAthleticsReady(msg);
                break;
            // These guild battle types sit in the 12000 block, so they are routed here rather than
            // through ProcessMessage3 with the other GuildManager cases.
            case MessageType.GUILD_BATTLEREOCORD_SYN:
                GuildManager.GetBattleReport(false, 0, msg);
                break;

            case MessageType.GUILD_FIGHTREADYSYN_SYN:
                GuildManager.HandleFightReadySYN(msg);
                break;

            case MessageType.GUILD_FIGHTSTARTSYN_SYN:
                GuildManager.HandleFightStartSYN(msg);
                break;

            // Pet leave, call, loyalty, fuben info, AI change and boss call replies go through
            // PlayerManager.petManager.
            case MessageType.PET_LEAVE_SYN:
                PlayerManager.petManager.HandleDisband(false, msg);
                break;

            case MessageType.PET_CALL_SYN:
                PlayerManager.petManager.HandleCallPet(false, msg);
                break;

            case MessageType.PET_LOYALTY_SYN:
                PlayerManager.petManager.HandleLoyaltySync(msg);
                break;

            case MessageType.PET_FUBENINFO_SYN:
                PlayerManager.petManager.HandleGetPetFubenInfo(false, msg);
                break;

            case MessageType.PET_CHANGEAI_SYN:
                PlayerManager.petManager.HandleChangeAI(false, 1, msg);
                break;

            case MessageType.PET_CALLBOSS_SYN:
                PlayerManager.petManager.HandleCallBoss(false, msg);
                break;

            // Arena contest replies all go to Control.arenacontestManager, including
            // ARENATESTAPPLY_SYN, which is listed among the COMPETITION types.
            case MessageType.COMPETITIONHANDLEINFO_SYN:
                Control.arenacontestManager.HandleGetArenacontestInfo(false, msg);
                break;

            case MessageType.ARENATESTAPPLY_SYN:
                Control.arenacontestManager.HandleApplyArenacontest(false, msg);
                break;

            case MessageType.COMPETITIONHANDLEEXITPREPARE_SYN:
                Control.arenacontestManager.HandleExitArenacontestGUI(false, msg);
                break;

            case MessageType.COMPETITIONHANDLEEXITQUEUE_SYN:
                Control.arenacontestManager.HandleExitWaitQueue(false, msg);
                break;

            case MessageType.COMPETITIONHANDLEQUEUERANK_SYN:
                Control.arenacontestManager.HandleRefreshQueue(false, msg);
                break;

            case MessageType.COMPETITIONHANDLEROOMTOPLIST_SYN:
                Control.arenacontestManager.HandleTopSync(false, msg);
                break;

            case MessageType.COMPETITIONHANDLECHALLENGE_SYN:
                Control.arenacontestManager.HandleChallengeChampion(false, 1, msg);
                break;

            case MessageType.COMPETITIONHANDLESYNCBATTLELOG_SYN:
                Control.arenacontestManager.HandleBattleLogSync(false, msg);
                break;

            case MessageType.COMPETITIONHANDLEARENATESTSYNC_SYN:
                Control.arenacontestManager.HandleArenatestSync(false, msg);
                break;

            case MessageType.COMPETITIONHANDLERESULTSYNC_SYN:
                Control.arenacontestManager.HandleResultSync(false, msg);
                break;

            // Mechanism init takes only the message, while use and mission checks take the flag
            // form.
            case MessageType.MECHANISM_INIT:
                Control.mechanismManager.HandleInitMessage(msg);
                break;

            case MessageType.USE_MECHANISM_SYN:
                Control.mechanismManager.UseMechanism(false, -1, 1, msg);
                break;

            case MessageType.CHECK_FINISH_MISSION_SYN:
                Control.mechanismManager.CheckFinishMission(false, msg);
                break;

            // Collection replies. Start and stop take two -1 fillers, and completion takes the
            // message alone.
            case MessageType.COLLECTION_INITSENCE_SYN:
                Control.collectionManager.InitSceneCollectionData(msg);
                break;

            case MessageType.COLLECTION_SENCENOTIFY_SYN:
                break;

            case MessageType.COLLECTION_ENTITYDISAPPEAR_SYN:
                break;

            case MessageType.COLLECTION_START_SYN:
                Control.collectionManager.StartCollection(false, -1, -1, msg);
                break;

            case MessageType.COLLECTION_STOP_SYN:
                Control.collectionManager.StopCollection(false, -1, -1, msg);
                break;

            case MessageType.COLLECTION_COMPLETE_SYN:
                Control.collectionManager.CompleteCollection(msg);
                break;

            case MessageType.COLLECTION_RESET_SYN:
                break;

            // Medicine use passes msg before a trailing -1, unlike most handlers, where msg comes
            // last.
            case MessageType.USE_HPMPMEDICINE_SYN:
                Control.packageManager.UseHpMpMedicine(false, -1, -1, msg, -1);
                break;

            // Logout, NPC talk, migration and safe zone init. HandlerMigrate gets null in its
            // middle slot.
            case MessageType.ACTOR_LOGIN_OUT_GAME_SYN:
                Control.playerManager.RoleExitGame(false, msg);
                break;

            case MessageType.NPC_TALK_SYN:
                Control.npcManager.AcceptNPCTalk(msg);
                break;

            case MessageType.MIGRATE_SYN:
                Control.sceneManager.HandlerMigrate(false, null, msg);
                break;

            case MessageType.SCENE_INITSAFEDATA_SYN:
                Control.sceneManager.HandleInitSafeZone(msg);
                break;

            // FieldBossRank and RankManager are called as static classes. Trials, tower and limit
            // tower info go to playerManager.
            case MessageType.FIELD_BOSS_RANK_SYN:
                FieldBossRank.HandleFieldBossRank(false, msg);
                break;

            case MessageType.FUBEN_ALLTRIALSINFO_SYN:
                Control.playerManager.HandleGetAllTrialsInfo(false, -1, msg);
                break;

            case MessageType.FUBEN_ALLTOWERINFO_SYN:
                Control.playerManager.HandleGetAllTowerInfo(false, msg);
                break;

            case MessageType.GETLIMITTOWERINFO_SYN:
                Control.playerManager.HandleGetLimitTowerInfo(false, msg);
                break;

            case MessageType.RANK_BOARD:
                RankManager.GetRankBoard(false, 1, msg);
                break;

            case MessageType.RANK_LIST:
                RankManager.GetRankList(false, 0, 1, msg);
                break;

            case MessageType.RANK_REWARDS:
                RankManager.InitRankRewards(false, 0, msg);
                break;

            case MessageType.RANK_GETREWARDS_SYN:
                RankManager.GetRankRewards(false, 0, msg);
                break;

            case MessageType.RANK_GETMYRANK:
                break;

            // Mount and wing summons are routed from this block, even though the other mount and
            // wing types arrive in ProcessMessage5 and ProcessMessage6.
            case MessageType.MOUNT_SUMMON:
                PlayerManager.mountManager.HandleSummon(false, 1, msg);
                break;

            case MessageType.WINGSUMMONSYN:
                PlayerManager.wingManager.HandleSummon(false, 1, msg);
                break;
                
            case MessageType.WINGCAROUSELFLOP_SYN:
                PlayerManager.wingManager.HandleFlopCard(false, 1, 1, msg);
                break;

            // Relic digging replies go through PlayerManager.relicDiggerManager. HandleGetSelfData
            // takes two false values before msg.
            case MessageType.DIG_PERSONALINFOSYN:
                PlayerManager.relicDiggerManager.HandleGetSelfData(false, false, msg);
                break;

            case MessageType.DIG_EXITSYN:
                PlayerManager.relicDiggerManager.HandleExitDigUI(false, msg);
                break;

            case MessageType.DIG_DIGSYN:
                PlayerManager.relicDiggerManager.HandleDig(false, 1, 1, msg);
                break;
        }
    }

    /// <summary>
    /// Handles 13000 to 13999: chat, activity notices, friends and blessings, mail, guild, NPC and
    /// player trading, store, recommendations, trials and online awards. Chat, friend and guild
    /// handlers are static classes, while mail, business, recommend, daily login and online award
    /// go through Control fields.
    /// </summary>
    private void ProcessMessage3(int type, Message msg)
    {
        switch (type)
        {
            case MessageType.BROADCASTOTHERCS_SYN:
                ChatSystemManager.HandleChatMessage(msg);
                break;

            case MessageType.BROADCASTCS_SYN:
                ChatSystemManager.HandleSystemMessage(msg);
                break;

            // Chat send reply. The slots before msg carry null, ChatMessageChannel.EMSGTYPE_ALL,
            // -1 and null as fillers, and a trailing true follows msg.
            case MessageType.CSMESSAGESEND_SYN:
                ChatSystemManager.SendChatMessage(false, null, ChatMessageChannel.EMSGTYPE_ALL, -1, null, msg, true);
                break;

            case MessageType.CSPRIVATERESEND_SYN:
                ChatSystemManager.SendCSMessage(false, null, msg);
                break;

            case MessageType.CSPRIVATEMESSAGE_SYN:
                ChatSystemManager.HandleCSMessage(msg);
                break;

            case MessageType.CSFREQUENTLYPHRASE_SYN:
                ChatSystemManager.GetPhrases(false, msg);
                break;

            case MessageType.CSEDITEPHRASEPHRASE_SYN:
                ChatSystemManager.EditPhrases(false, 0, null, msg);
                break;

            case MessageType.CSREMOVEPHRASE_SYN:
                break;

            // Chat base parameters and the activity notify, message and resend types also go to
            // ChatSystemManager. SendActivityMsg takes a -1 filler.
            case MessageType.CSCHATSENDPARAM:
                ChatSystemManager.GetChatBaseParam(false, msg);
                break;

            case MessageType.ACTIVITY_NOTIFY:
                ChatSystemManager.HandleActivityNotify(msg);
                break;

            case MessageType.ACTIVITY_MESSAGE:
                ChatSystemManager.SendActivityMsg(false, -1, msg);
                break;

            case MessageType.ACTIVITY_MESSAGE_RESEND:
                ChatSystemManager.HandleActivityMessage(msg);
                break;

            // Friend replies go to FriendsManager with 0 or string.Empty fillers. The login notice
            // and added-by-other notice take the message alone.
            case MessageType.FRIEND_ADD_BY_SELF:
                FriendsManager.AddSociality(false, string.Empty, 0, 0, msg);
                break;

            case MessageType.FRIEND_DELETE:
                FriendsManager.DeleteSociality(false, 0, 0, msg);
                break;

            case MessageType.FRIEND_REQUEST:
                FriendsManager.GetSociality(false, 0, 0, 0, msg);
                break;

            case MessageType.FRIEND_BLACK:
                break;

            case MessageType.FRIEND_UNBLACK:
                break;

            case MessageType.FRIEND_COUNT:
                FriendsManager.GetSocialityCount(false, msg);
                break;

            case MessageType.FRIEND_NOTIFY_LOGIN:
                FriendsManager.HandleLoginNotify(msg);
                break;

            case MessageType.FRIEND_ADD_BY_OTHER:
                FriendsManager.HandleAddByOthers(msg);
                break;

            // Bless send, list, receive and feedback replies. FEED_BLESS_NOTIFY is the only one of
            // them without a flag.
            case MessageType.SEND_BLESS:
                FriendsManager.SendBless(false, -1, msg);
                break;

            case MessageType.GET_BLESS_LIST:
                FriendsManager.GetBlessList(false, msg);
                break;

            case MessageType.RECEIVE_BLESS:
                FriendsManager.ReceiveBless(false, msg);
                break;

            case MessageType.FEED_BLESS_BACK:
                FriendsManager.FeedbackBless(false, -1, msg);
                break;

            case MessageType.FEED_BLESS_NOTIFY:
                FriendsManager.FeedBackNotify(msg);
                break;

            // Mail post, count, list, content, attachment and removal replies go through
            // Control.mailManager, with null or 0 as fillers.
            case MessageType.MAIL_POST_SYN:
                Control.mailManager.PostMail(false, null, msg);
                break;

            case MessageType.MAIL_DEL_SYN:
                break;

            case MessageType.MAIL_COUNT_SYN:
                Control.mailManager.GetMailCount(false, msg);
                break;

            case MessageType.MAIL_LST_SYN:
                Control.mailManager.GetMailList(false, 0, msg);
                break;

            case MessageType.MAIL_CONTENT_SYN:
                Control.mailManager.GetMailContent(false, 0, msg);
                break;

            case MessageType.MAIL_ALL_SYN:
                break;

            case MessageType.MAIL_FETCH_SYN:
                Control.mailManager.PickAttachMent(false, 0, msg);
                break;

            case MessageType.MAIL_REMOVE_SYN:
                Control.mailManager.DelMail(false, null, msg);
                break;

            case MessageType.MAIL_EDIT_NEWMAIL_SYN:
                break;

            case MessageType.MAIL_HAS_NEWMAIL_SYN:
                break;

            case MessageType.MAIL_AUTOFECTH_SYN:
                break;

            // Guild replies keep the leading false and filler values used elsewhere. Notices such
            // as approve, invited, answer-invite, battle dispatch, team notify, fight result and
            // scene sync take the message alone.
            case MessageType.GUILD_BASEPARA_SYN:
                GuildManager.GetGuildBaseParam(false, msg);
                break;

            case MessageType.GUILD_CREATE_SYN:
                GuildManager.CreateGuild(false, null, msg);
                break;

            case MessageType.GUILD_GET_SYN:
                GuildManager.GetGuildInfo(false, -1, msg);
                break;

            case MessageType.GUILD_JOIN_SYN:
                GuildManager.JoinGuild(false, -1, msg);
                break;

            case MessageType.GUILD_QUIT_SYN:
                GuildManager.QuitGuild(false, msg);
                break;

            case MessageType.GUILD_UPDATE_SYN:
                GuildManager.ChangeGuildInfo(false, null, msg);
                break;

            case MessageType.GUILD_MANAGE_SYN:
                GuildManager.ManageMember(false, 0, -1, msg);
                break;

            case MessageType.GUILD_APPROVE_NOTIFY:
                GuildManager.ApproveNotify(msg);
                break;

            case MessageType.GUILD_INVITE_SYN:
                GuildManager.InvitePlayer(false, -1, null, msg);
                break;

            case MessageType.GUILD_INVITED_NOTIFY:
                GuildManager.InvitedNotify(msg);
                break;

            case MessageType.GUILD_ANSWER_INVITE_SYN:
                GuildManager.AnswerInvite(false, -1, -1, -1, msg);
                break;

            case MessageType.GUILD_ANSWER_INVITE_NOTIFY:
                GuildManager.AnswerInviteNotify(msg);
                break;

            case MessageType.GUILD_GETMEMBERS_SYN:
                GuildManager.GetGuildMembers(false, -1, msg);
                break;

            case MessageType.GUILD_GETAPPROVERS_SYN:
                GuildManager.GetGuildApprovers(false, msg);
                break;

            case MessageType.GUILD_GETRANK_SYN:
                GuildManager.GetGuildRank(false, msg);
                break;

            case MessageType.INITGUILDINITSALARY_SYN:
                GuildManager.InitGuildSalary(false, msg);
                break;

            case MessageType.GUILD_GETSALARY_SYN:
                GuildManager.PickGuildSalary(false, msg);
                break;

            case MessageType.GUILD_UPGRADE_SYN:
                GuildManager.UpgradeGuild(false, 0, -1, msg);
                break;

            case MessageType.GUILD_ROUTINE_SYN:
                GuildManager.RoutineGuild(false, 0, 0, 0, msg);
                break;

            case MessageType.GUILD_GETFLAG_SYN:
                GuildManager.GetGuildFlags(false, msg);
                break;

            case MessageType.GUILD_GRABFLAG_SYN:
                GuildManager.GrabGuildFlag(false, -1, msg);
                break;

            case MessageType.GUILD_CHANGEFLAG_SYN:
                GuildManager.ChangeGuildFlag(msg);
                break;

            case MessageType.GUILD_USURPLEADER_SYN:
                GuildManager.UsurpLeader(false, msg);
                break;

            case MessageType.GUILD_ACTIVITYSTATUS_SYN:
                GuildManager.GetActivityStates(false, msg);
                break;

            case MessageType.GUILD_ACTIVITYLAUNCH_SYN:
                GuildManager.LaunchActivity(false, 0, -1, msg);
                break;

            case MessageType.GUILD_ACTIVITYANSWER_SYN:
                GuildManager.AnswerActivity(false, -1, 0, msg);
                break;

            case MessageType.GUILD_BATTLEINFO_SYN:
                GuildManager.GetBattleFieldInfo(false, 0, msg);
                break;

            case MessageType.GUILD_BATTLESTOP_SYN:
                GuildManager.StopBattleInfo(false, 0, msg);
                break;

            case MessageType.GUILD_BATTLEDISPATCH_SYN:
                GuildManager.HandleBattlaDispose(msg);
                break;

            case MessageType.GUILD_BATLLEJOIN_SYN:
                GuildManager.JoinGuildTeam(false, 0, -1, msg);
                break;

            case MessageType.GUILD_BATTLEQUIT_SYN:
                GuildManager.LeaveGuildTeam(false, 0, msg);
                break;

            case MessageType.GUILD_BATTLEKICK_SYN:
                GuildManager.KickGuildTeam(false, 0, -1, msg);
                break;

            case MessageType.GUILD_BATTLEENTER_SYN:
                GuildManager.EnterBattle(false, 0, msg);
                break;

            case MessageType.GUILD_BATTLETEAMNOTIFY_SYN:
                GuildManager.HandleBattleTeamNotify(msg);
                break;

            case MessageType.GUILD_FIGHTRESULT_SYN:
                GuildManager.HandleFightResult(msg);
                break;

            case MessageType.GUILD_SCENESYN_SYN:
                GuildManager.HandleSceneSyn(msg);
                break;

            case MessageType.GUILD_MODIFYGUILDNAME_SYN:
                GuildManager.ModifyGuildName(false, string.Empty, msg);
                break;

            case MessageType.GUILD_GETMATCHINFO_SYN:
                GuildManager.GetGuildMatchInfo(false, msg);
                break;

            case MessageType.GUILD_GETWEEKCONTRIBUTIONRANK_SYN:
                GuildManager.GetGuildWeekContributionRank(false, msg);
                break;

            case MessageType.GUILD_BETMATCH_SYN:
                GuildManager.BetGuildMatch(false, -1, 0, msg);
                break;

            case MessageType.GUILD_GETBETREWARD_SYN:
                GuildManager.GetBetReward(false, msg);
                break;

            // BuyActivityCount passes 3 where the other guild calls here pass 0, -1, null or
            // string.Empty.
            case MessageType.GUILD_BUYACTIVITYCOUNT_SYN:
                GuildManager.BuyActivityCount(false, 3, msg);
                break;

            case MessageType.GUILD_MEMBERDUTYSET_SYN:
                GuildManager.SetMemberDuty(false, -1, 0, msg);
                break;

            // Demesne data, bidding, giving up, fight data, war launch, entry and rewards use -1
            // fillers. The war result notice takes the message alone.
            case MessageType.GUILD_GETDEMESNEDATA_SYN:
                GuildManager.GetDemesneData(false, msg);
                break;

            case MessageType.GUILD_GETBINDINGDEMESNEDATA_SYN:
                GuildManager.GetDemesneBidingData(false, -1, msg);
                break;

            case MessageType.GUILD_BINDINGDEMESNE_SYN:
                GuildManager.BidGuildDemesne(false, -1, -1, msg);
                break;

            case MessageType.GUILD_GIVEUPDEMESNE_SYN:
                GuildManager.GiveUpDemesne(false, -1, msg);
                break;

            case MessageType.GUILD_GETDEMESNESFIGHTDATA_SYN:
                GuildManager.GetDemesnesFightData(false, msg);
                break;

            case MessageType.GUILD_LAUNCHDEMESNEWAR_SYN:
                GuildManager.LaunchGuildDemesneWar(false, -1, msg);
                break;

            case MessageType.GUILD_ENTERDEMESNE_SYN:
                GuildManager.EnterGuildDemesne(false, -1, msg);
                break;

            case MessageType.GUILD_GETDEMESNEREWARD_SYN:
                GuildManager.GetDemesneRewards(false, -1, msg);
                break;

            case MessageType.GUILD_DEMESNEWARRESULT_SYN:
                GuildManager.HandleDemesneWarResult(msg);
                break;

            // NPC shop lists, purchases and player sales go to businessManager. SoldToNPC gets
            // EnumFromWhere.UnKnown as its source filler.
            case MessageType.NPCSELLITEMLIST_SYN:
                Control.businessManager.RequestNPCSellList(false, 0, msg);
                break;

            case MessageType.NPCSELLITEM_SYN:
                Control.businessManager.BuyFromNPC(false, 0, 0, 0, msg);
                break;

            case MessageType.PLAYERSELLITEM_SYN:
                Control.businessManager.SoldToNPC(false, 0, EnumFromWhere.UnKnown, msg);
                break;

            case MessageType.MARKET_REQUEST:
                Control.businessManager.RequestBusinessToOther(false, 0, msg);
                break;

            // The trade flow between players covers request, incoming request, answer, answer
            // notice, locking, lock notice, confirm, result and cancel. The notice and result
            // types take only the message.
            case MessageType.MARKET_SEND:
                Control.businessManager.ReceiveBusinessFromOther(msg);
                break;

            case MessageType.MARKET_ANSWER:
                Control.businessManager.AcceptOrRefuseBusiness(false, 0, msg);
                break;

            case MessageType.MARKET_ANSWER_NOTIFY:
                Control.businessManager.BuildBusinessSuccessOrFailed(msg);
                break;

            case MessageType.MARKET_DEAL_SEND:
                Control.businessManager.SendBusinessLocking(false, 0, null, msg);
                break;

            case MessageType.MARKET_DEAL_NOTIFY:
                Control.businessManager.ReceiveBusinessLocking(msg);
                break;

            case MessageType.MARKET_SURE:
                Control.businessManager.SendBusinessConfirm(false, msg);
                break;

            case MessageType.MARKET_DEAL_RESULT:
                Control.businessManager.ReceiveBusinessResult(msg);
                break;

            case MessageType.MARKET_BACK:
                Control.businessManager.GiveUpBusiness(false, msg);
                break;

            // Store lists, purchases and the one-key buy also go to businessManager.
            case MessageType.STORE_ITEM_REQUEST:
                Control.businessManager.RequestStoreSellList(false, 0, 0, msg);
                break;

            case MessageType.STORE_ITEM_BUY:
                Control.businessManager.BuyFromStore(false, -1, -1, msg);
                break;

            case MessageType.STORE_BUYONEKEY_SYN:
                Control.businessManager.SellEquipBuyOnekey(false, msg);
                break;

            // Recommendation replies go through recommendManager with -1 fillers; the one-key sell
            // and buy take the flag alone.
            case MessageType.RECOMMENDINIT_SYN:
                Control.recommendManager.InitRecommendData(false, msg);
                break;

            case MessageType.RECOMMENDREQUEST_SYN:
                Control.recommendManager.RequestRecommend(false, -1, msg);
                break;

            case MessageType.RECOMMENDNPC_SYN:
                Control.recommendManager.CallRecommendNPC(false, -1, msg);
                break;

            case MessageType.RECOMMENDGETPROPS_SYN:
                Control.recommendManager.GetRecommendProps(false, -1, msg);
                break;

            case MessageType.RECOMMENDEXTENDNPC_SYN:
                Control.recommendManager.ExtendRecommendFence(false, -1, msg);
                break;

            case MessageType.RECOMMENDALLSELL_SYN:
                Control.recommendManager.SellRecommendPropsOnekey(false, msg);
                break;

            case MessageType.RECOMMENDBATBUY_SYN:
                Control.recommendManager.GetRecommendPropsOnekey(false, msg);
                break;

            // Trials replies go to dailyLoginManager. The online award init takes the message
            // alone, and the bonus claim takes a -1 filler.
            case MessageType.TRIALSINIT_SYN:
                Control.dailyLoginManager.InitTrials(false, msg);
                break;

            case MessageType.TRIALSSTARTSYN:
                Control.dailyLoginManager.StartTrials(false, -1, msg);
                break;

            case MessageType.TRIALSWORSHIP_SYN:
                Control.dailyLoginManager.WorshipTheSupperMan(false, -1, msg);
                break;

            case MessageType.ONLINEINIT_SYN:
                Control.onLineAwardManager.InitAward(msg);
                break;

            case MessageType.ONLINEGETBONUS_SYN:
                Control.onLineAwardManager.GetOnLineAward(false, -1, msg);
                break;
        }
    }

    /// <summary>
    /// Handles 14000 to 14999: spirit, the pay order reply, feedback, pets, lottery, challenge,
    /// blessing, sign-in, on-hook, CD key, daily login and recharge awards. This is the only switch
    /// with a default. Any type in this range that matches no case goes to
    /// gmSystemManager.ProcessMessage along with its type.
    /// </summary>
    private void ProcessMessage4(int type, Message msg)
    {
        switch (type)
        {
            // Spirit replies go to spiritManager with 0 fillers. SPIRITEXTRACTLEVELUP_SYN goes to
            // CoolDown.
            case MessageType.SPIRITINIT_SYN:
                Control.spiritManager.Init(false, msg);
                break;

            case MessageType.SPIRITTRAIN_SYN:
                Control.spiritManager.Training(false, 0, 0, msg);
                break;

            case MessageType.SPIRITLEVELUP_SYN:
                Control.spiritManager.LevelUp(false, 0, msg);
                break;

            case MessageType.SPIRITSTRENGTHEN_SYN:
                Control.spiritManager.Strengthen(false, 0, 0, msg);
                break;

            case MessageType.SPIRITEXTRACTLEVELUP_SYN:
                Control.spiritManager.CoolDown(false, msg);
                break;

            case MessageType.SPIRITOTHERLVLSYN:
                Control.spiritManager.GetOtherSpirits(false, 0, msg);
                break;

            // Pay order reply. It calls PayOrder in this class with isreq false, so PayOrder reads
            // the order data from msg and starts the channel payment; the three 0 arguments are
            // not read on that branch.
            case MessageType.PAYORDER_SYN:
                PayOrder(false, 0, 0, 0, msg);
                break;

            // The feedback reply goes to mailManager, with 0 and string.Empty as fillers.
            case MessageType.CONFIDE_SYN:
                Control.mailManager.SendFeedback(false, 0, string.Empty, msg);
                break;

            // Pet replies go through PlayerManager.petManager. HandleSaveAttribute takes ten 1
            // fillers, and level-up, egg and exp use take the message alone.
            case MessageType.PET_ALL_SYN:
                PlayerManager.petManager.HandleGetAllPet(false, msg);
                break;

            case MessageType.PET_RENAME_SYN:
                PlayerManager.petManager.HandleChangeName(false, 1, string.Empty, msg);
                break;

            case MessageType.PET_LEVELUP_SYN:
                PlayerManager.petManager.HandleLevelUp(msg);
                break;

            case MessageType.PET_RESETGROWTH_SYN:
                PlayerManager.petManager.HandleBackZero(false, 1, msg);
                break;

            case MessageType.PET_GETDROP_SYN:
                PlayerManager.petManager.HandleGetExpe(false, msg);
                break;

            case MessageType.PET_IMPROVE_SYN:
                PlayerManager.petManager.HandleImproveLoyalty(false, 1, msg);
                break;

            case MessageType.PET_SAVEATTRIBUTE_SYN:
                PlayerManager.petManager.HandleSaveAttribute(false, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, msg);
                break;

            case MessageType.PET_EATFOOD_SYN:
                PlayerManager.petManager.HandleFeed(false, 1, 1, msg);
                break;

            case MessageType.PET_GROUP_SYN:
                PlayerManager.petManager.HandleGrowUp(false, 1, msg);
                break;

            case MessageType.PET_GIFTZERO_SYN:
                PlayerManager.petManager.HandleResetAptitude(false, 1, msg);
                break;

            case MessageType.PET_SETSTATE_SYN:
                PlayerManager.petManager.HandleSetState(false, 1, 1, msg);
                break;

            case MessageType.PET_RELEASE_SYN:
                PlayerManager.petManager.HandleRealesePet(false, 1, msg);
                break;

            case MessageType.PET_USEEGG_SYN:
                PlayerManager.petManager.HandleUseEgg(msg);
                break;

            case MessageType.PET_USEEXP_SYN:
                PlayerManager.petManager.HandleUseEx(msg);
                break;

            case MessageType.PET_SHOW_SYN:
                PlayerManager.petManager.HandleCheckPet(false, 1, 1, msg);
                break;

            case MessageType.PET_LOCK_SYN:
                PlayerManager.petManager.HandleLockPet(false, 1, 1, msg);
                break;

            case MessageType.PET_SKILLZERO_SYN:
                PlayerManager.petManager.HandleResetSkill(false, 1, 1, msg);
                break;

            case MessageType.PET_INHER_SYN:
                PlayerManager.petManager.HandleInherit(false, 1, 1, 1, msg);
                break;

            // Lottery, challenge and blessing replies. ChallengeManager and BlessManager are
            // static classes, while lotteryManager is a Control field.
            case MessageType.LOTTERYINITDATA_SYN:
                Control.lotteryManager.GetLotteriesData(false, msg);
                break;

            case MessageType.LOTTERYOPERATE_SYN:
                Control.lotteryManager.OperateLottery(false, 0, 0, msg);
                break;

            case MessageType.LOTTERYSPEEDUP_SYN:
                Control.lotteryManager.SpeedUPLottery(false, 0, msg);
                break;

            case MessageType.CHALLENGEDATA_SYN:
                ChallengeManager.GetChallengeData(false, msg);
                break;

            case MessageType.CHALLENGESTART_SYN:
                ChallengeManager.StartChallenge(false, 0, msg);
                break;

            case MessageType.CHALLENGEREADY_SYN:
                ChallengeManager.ChallengeReadySyn(msg);
                break;

            case MessageType.CHALLENGERESULT_SYN:
                ChallengeManager.ChallengeResultReport(msg);
                break;

            case MessageType.CHALLENGEBUY_SYN:
                ChallengeManager.BuyChallengeNum(false, 0, msg);
                break;

            case MessageType.CHALLENGEINITAWARDS_SYN:
                ChallengeManager.InitChallengeAwards(false, msg);
                break;

            case MessageType.CHALLENGEGETAWARDS_SYN:
                ChallengeManager.GetChallengeAwards(false, msg);
                break;

            case MessageType.BLESSINIT_SYN:
                BlessManager.InitBless(false, msg);
                break;

            case MessageType.BLESSPRAY_SYN:
                BlessManager.Pray(false, 0, msg);
                break;

            case MessageType.BLESSGETBLESS_SYN:
                BlessManager.GetBlessing(false, msg);
                break;

            // This friend type is handled in this block and goes to
            // FriendsManager.EnableBlessView, apart from the friend types in ProcessMessage3.
            case MessageType.FRIEND_UPDATE_SELF:
                FriendsManager.EnableBlessView(false, msg);
                break;

            case MessageType.BLESSBUYCOUNT_SYN:
                BlessManager.BuyPrayCount(false, msg);
                break;

            case MessageType.BLESSONEKEYPRAY_SYN:
                BlessManager.OneKeyPray(false, 0, msg);
                break;

            // Sign-in replies go to signInManager; AllSignIn takes string.Empty as its filler.
            case MessageType.SIGNINSINIT_SYN:
                Control.signInManager.InitSignIn(false, msg);
                break;

            case MessageType.SIGNINSSIGN_SYN:
                Control.signInManager.SignIn(false, 0, msg);
                break;

            case MessageType.SIGNINSAWARDS_SYN:
                Control.signInManager.GetAward(false, 0, msg);
                break;

            case MessageType.SIGNINSALLSIGN_SYN:
                Control.signInManager.AllSignIn(false, string.Empty, msg);
                break;

            // This catch-all covers only this range. Types outside 14000 to 14999 never reach this
            // default.
            default:
                Control.gmSystemManager.ProcessMessage(type, msg);
                break;

            // On-hook init, start and award come after the default label but still match normally,
            // because C# picks the matching case label regardless of where it is written.
            case MessageType.PLAYERONHOOKINIT_SYN:
                Control.playerManager.HandleOnHookInit(false, -1, msg);
                break;

            case MessageType.PLAYERONHOOKSTART_SYN:
                Control.playerManager.HandleOnHookStart(false, -1, 1, 1, 1, msg);
                break;

            case MessageType.PLAYERONHOOKAWARD_SYN:
                Control.playerManager.HandleOnHookAward(false, 1, msg);
                break;

            // CD key and daily login replies go to dailyLoginManager. The recharge award replies
            // below go to rechargeAwardsManager, which OnPay also notifies after a successful
            // recharge.
            case MessageType.CDKEYGETREWARDS_SYN:
                Control.dailyLoginManager.SendCDKeyGetRewards(false, null, msg);
                break;

            case MessageType.DAILYLOGIN_INIT_DATA:
                Control.dailyLoginManager.InitDailyLoginData(false, msg);
                break;

            case MessageType.DAILYLOGIN_HANDLESIGN:
                Control.dailyLoginManager.HandleSign(false, msg);
                break;

            case MessageType.DAILYLOGIN_GETMONTHLOGINREWARD:
                Control.dailyLoginManager.GetMonthLoginReward(false, 0, msg);
                break;

            case MessageType.DAILYLOGIN_GETDAILYLOGINREWARD_SYN:
                Control.dailyLoginManager.GetDailyLoginReward(false, 0, msg);
                break;

            case MessageType.DAILYLOGIN_GETSEVENDAYREWARD:
                Control.dailyLoginManager.GetSevenDayReward(false, 0, msg);
                break;

            case MessageType.PAYREWARD_INIT:
                Control.rechargeAwardsManager.Init(false, 0, 0, msg);
                break;

            case MessageType.PAYREWARD_GETREWARD:
                Control.rechargeAwardsManager.GetAwards(false, 0, 0, 0, msg);
                break;

            case MessageType.PAYREWARD_NOTIFY:
                Control.rechargeAwardsManager.Notify(false, msg);
                break;

            case MessageType.PAYREWARD_RANKING:
                Control.rechargeAwardsManager.Ranking(false, 0, msg);
                break;

            case MessageType.REWARD_CONSUME:
                Control.rechargeAwardsManager.Consume(false, msg);
                break;
        }
    }

    /// <summary>
    /// Handles 15000 to 15999: money tree, auction, fortune, lucky lottery, tutor, schedule, holy
    /// beast, mount, homeland and cross-server battle replies.
    /// </summary>
    private void ProcessMessage5(int type, Message msg)
    {
        switch (type)
        {
            case MessageType.MONEYTREE_INIT:
                Control.playerManager.HandleInitMoneyTree(false, msg);
                break;

            case MessageType.MONEYTREE_SHAKE:
                Control.playerManager.HandleShakeMoneyTree(false, msg);
                break;

            // Auction list reply. RequestAuctionList takes eight fillers, one of them
            // string.Empty, between the flag and msg.
            case MessageType.REQUESTAUCTIONLIST_SYN:
                Control.businessManager.RequestAuctionList(false, 0, 0, 0, 0, 0, string.Empty, 0, 0, msg);
                break;

            case MessageType.PUTSHELF_SYN:
                Control.businessManager.PutOnTheShelf(false, 0, 0, string.Empty, 0, msg);
                break;

            case MessageType.REMOVEDBSHELF_SYN:
                Control.businessManager.RemovedFromTheShelf(false, 0, msg);
                break;

            case MessageType.BUYAUCTION_SYN:
                Control.businessManager.BuyFromAuction(false, 0, msg);
                break;

            case MessageType.REQUESTMYAUCTION_SYN:
                Control.businessManager.RequestMyAuctionList(false, msg);
                break;

            // Fortune replies go to feteManager; GrabLibao takes two 0 fillers.
            case MessageType.FORTUNE_INIT:
                Control.feteManager.Init(false, msg);
                break;

            case MessageType.FORTUNE_ACTIVITEINFO:
                Control.feteManager.GetActiviteInfo(false, msg);
                break;

            case MessageType.FORTUNE_INHERIT:
                Control.feteManager.JieTask(false, msg);
                break;

            case MessageType.FORTUNE_SUBMIT:
                Control.feteManager.JiaoTask(false, 0, msg);
                break;

            case MessageType.FORTUNE_SELFINFO:
                Control.feteManager.CheckShengtanInfo(false, msg);
                break;

            case MessageType.FORTUNE_GIFTINIT:
                Control.feteManager.GetLibaoInfo(false, msg);
                break;

            case MessageType.FORTUNE_GETGIFT:
                Control.feteManager.GrabLibao(false, 0, 0, msg);
                break;

            // Lucky lottery init and result go to businessManager, not to lotteryManager.
            case MessageType.BROADCASTLOTTERY_INIT:
                Control.businessManager.InitLuckyLotteryData(false, msg);
                break;

            case MessageType.BROADCASTLOTTERY_RETURN:
                Control.businessManager.StartLuckyLottery(false, -1, 0, msg);
                break;

            // Tutor replies go through PlayerManager.mentorshipManager; the register calls take
            // string.Empty fillers.
            case MessageType.TUTOR_INIT:
                PlayerManager.mentorshipManager.HandleInitData(false, msg);
                break;

            case MessageType.TUTOR_MYDATA:
                PlayerManager.mentorshipManager.HandleGetSelfData(false, msg);
                break;

            case MessageType.TUTOR_TREASURES:
                PlayerManager.mentorshipManager.HandleInherit(false, 1, msg);
                break;

            case MessageType.TUTOR_ASSIGN:
                PlayerManager.mentorshipManager.HandleExercise(false, msg);
                break;

            case MessageType.TUTOR_INITIATIVEEXIT:
                PlayerManager.mentorshipManager.HandleInitiativeExit(false, msg);
                break;

            case MessageType.TUTOR_ENFORCEEXIT:
                PlayerManager.mentorshipManager.HandleEnforceExit(false, 1, msg);
                break;

            case MessageType.TUTOR_UP:
                PlayerManager.mentorshipManager.HandleGraduate(false, 1, msg);
                break;

            case MessageType.TUTOR_ROUNDUP:
                PlayerManager.mentorshipManager.HandleGetRoundupData(false, msg);
                break;

            case MessageType.TUTOR_RESGISTERMASTER:
                PlayerManager.mentorshipManager.HandleRegisterMaster(false, string.Empty, msg);
                break;

            case MessageType.TUTOR_RESGISTERPRENTICE:
                PlayerManager.mentorshipManager.HandleRegisterPrentice(false, string.Empty, msg);
                break;

            case MessageType.TUTOR_CANCELRESGISTERPRENTICE:
                PlayerManager.mentorshipManager.HandleCancelRegisterPrentice(false, 1, msg);
                break;

            case MessageType.TUTOR_APPRENTICE:
                PlayerManager.mentorshipManager.HandleApprentice(false, 1, msg);
                break;

            case MessageType.TUTOR_REPLYAPPRENTICE:
                PlayerManager.mentorshipManager.HandleReplyApprentice(false, 1, 1, msg);
                break;

            case MessageType.TUTOR_RECRUIT:
                PlayerManager.mentorshipManager.HandleRecruit(false, 1, msg);
                break;

            case MessageType.TUTOR_REPLYRECRUIT:
                PlayerManager.mentorshipManager.HandleReplyRecruit(false, 1, 1, msg);
                break;

            // Schedule init and activity notify go to scheduleHelperManager in the flag form.
            case MessageType.SCHEDULE_INIT:
                Control.scheduleHelperManager.Init(false, msg);
                break;

            case MessageType.SCHEDULE_ACTIVITY_NOTIFY:
                Control.scheduleHelperManager.ActivityNotify(false, msg);
                break;

            // Holy beast and wuxing replies all go to alphardSystemManager. The number of -1
            // fillers varies per handler, from none to four.
            case MessageType.HOLYBEAST_INIT:
                Control.alphardSystemManager.InitAlphardData(false, msg);
                break;

            case MessageType.HOLYBEAST_ATTRUPDATE_SYN:
                Control.alphardSystemManager.UpdateHolyBeastAttr(false, -1, msg);
                break;

            case MessageType.HOLYBEAST_ALLBOTTOMBOX_SYN:
                Control.alphardSystemManager.UpdateAllSpiritData(false, -1, msg);
                break;

            case MessageType.HOLYBEAST_UNPICKSPRIT_SYN:
                Control.alphardSystemManager.UpdateUnPickSpiritData(false, -1, msg);
                break;

            case MessageType.HOLYBEAST_CALLSPRIT_SYN:
                Control.alphardSystemManager.CallSpirit(false, -1, msg);
                break;

            case MessageType.HOLYBEAST_CLEARCALLCOOLING_SYN:
                Control.alphardSystemManager.ClearCallCooling(false, -1, msg);
                break;

            case MessageType.HOLYBEAST_SWALLOWING_SYN:
                Control.alphardSystemManager.SwallowSpiritOneByOne(false, -1, -1, -1, msg);
                break;

            case MessageType.HOLYBEAST_SWALLOWONEKEY_SYN:
                Control.alphardSystemManager.SwallowSpiritOnkey(false, -1, msg);
                break;

            case MessageType.HOLYBEAST_EQUIPPED_SYN:
                Control.alphardSystemManager.ChangeEquipSpirit(false, -1, -1, -1, -1, msg);
                break;

            case MessageType.HOLYBEAST_UNEQUIPPED_SYN:
                Control.alphardSystemManager.MoveEquipSpirit(false, -1, -1, -1, msg);
                break;

            case MessageType.HOLYBEAST_FEED_SYN:
                Control.alphardSystemManager.FeedSpirit(false, -1, -1, -1, -1, msg);
                break;

            case MessageType.HOLYBEAST_PICKSPIRIT_SYN:
                Control.alphardSystemManager.PickSpirit(false, -1, -1, msg);
                break;

            case MessageType.FEED_HOLYBEAST_SYN:
                Control.alphardSystemManager.FeedHolyBeast(false, -1, -1, -1, msg);
                break;

            case MessageType.WUXING_GROW_SYN:
                Control.alphardSystemManager.WuXingGrow(false, -1, msg);
                break;

            case MessageType.WUXING_SAVEGROW_SYN:
                Control.alphardSystemManager.SaveGrow(false, msg);
                break;

            case MessageType.HOLYBEAST_LEVELUP_SYN:
                Control.alphardSystemManager.SpiritLevelUp(false, -1, -1, -1, msg);
                break;

            case MessageType.REQUESTHOLYBEASTWINGDATA_SYN:
                Control.alphardSystemManager.RequestOtherPlayerAlphardData(false, -1, msg);
                break;

            // Mount replies go through PlayerManager.mountManager. Attribute sync, appearance sync
            // and card use take the message alone.
            case MessageType.MOUNT_INIT:
                PlayerManager.mountManager.HandleInitMountInfo(false, msg);
                break;

            case MessageType.MOUNT_TRAINING:
                PlayerManager.mountManager.HandleMountTraining(false, msg);
                break;

            case MessageType.MOUNT_INCREASESPEED:
                PlayerManager.mountManager.HandleIncreaseSpeed(false, msg);
                break;

            case MessageType.MOUNT_SETSTATE:
                PlayerManager.mountManager.HandleSetState(false, 1, 1, msg);
                break;

            case MessageType.MOUNT_RIDINGATTRSYNC:
                PlayerManager.mountManager.HandleRidingAttrSync(msg);
                break;

            case MessageType.MOUNT_RIDINGSYNC:
                PlayerManager.mountManager.HandleTrainingRiding(false, 1, 1, msg);
                break;

            case MessageType.MOUNT_APPEARANCESYNC:
                PlayerManager.mountManager.HandleAppearanceSync(msg);
                break;
                
            case MessageType.MOUNT_USECARD:
                PlayerManager.mountManager.HandleUseCard(msg);
                break;

            case MessageType.MOUNT_ILLUSION:
                PlayerManager.mountManager.HandleMountIllusion(false, 1, 1, msg);
                break;

            case MessageType.MOUNT_DISCARD:
                PlayerManager.mountManager.HandleDiscardMount(false, 1, msg);
                break;

            // Homeland replies. The plant, harvest, fish culture and fish harvest handlers take
            // msg before a trailing false, and facility positioning takes two Vector3.zero
            // fillers.
            case MessageType.HOMELAND_GETHOMELANDINFO:
                Control.homelandManager.HandleGetHomelandInfo(false, 1, msg);
                break;

            case MessageType.HOMELAND_CREATEHOMELAND:
                Control.homelandManager.HandleCreateHomeland(false, 1, msg);
                break;

            case MessageType.HOMELAND_ENTERHOMELAND:
                Control.homelandManager.HandleEnterHomeland(false, 1, 1, msg);
                break;

            case MessageType.HOMELAND_ADDCROPLAND:
                Control.homelandManager.HandleAddCropland(false, 1, msg);
                break;

            case MessageType.HOMELAND_UPCROPLAND:
                Control.homelandManager.HandleUpCropland(false, 1, 1, msg);
                break;

            case MessageType.HOMELAND_GETCROP:
                Control.homelandManager.HandleGetCropInfo(false, msg);
                break;

            case MessageType.HOMELAND_PLANTCROP:
                Control.homelandManager.HandlePlantCrop(false, 1, 1, 1, msg, false);
                break;

            case MessageType.HOMELAND_HARVESTCROP:
                Control.homelandManager.HandleHarvestCrop(false, 1, 1, 1, 1, msg, false);
                break;

            case MessageType.HOMELAND_SHOWWAREHOUSE:
                Control.homelandManager.HandleInitWarehouse(false, msg);
                break;

            case MessageType.HOMELAND_GETSHOP:
                Control.homelandManager.HandleInitShop(false, msg);
                break;

            case MessageType.HOMELAND_BUYFACILITY:
                Control.homelandManager.HandleBuyFacility(false, 1, msg);
                break;

            case MessageType.HOMELAND_SETFACILITYPOS:
                Control.homelandManager.HandleSetFacilityPos(false, 1, 1, Vector3.zero, Vector3.zero, msg);
                break;

            case MessageType.HOMELAND_LEVELUPFACILITY:
                Control.homelandManager.HandleLevelUpFacility(false, 1, 1, msg);
                break;

            case MessageType.HOMELAND_MODIFY:
                Control.homelandManager.HandleModify(msg);
                break;

            case MessageType.HOMELAND_STARTSTEALCROP:
                Control.homelandManager.HandleBeginStealCrop(false, 1, 1, 1, msg);
                break;

            case MessageType.HOMELAND_STOPSTEALCROP:
                Control.homelandManager.HandleFinishStealCrop(false, 1, 1, 1, msg);
                break;

            case MessageType.HOMELAND_GETFISHPONDINFO:
                Control.homelandManager.HandleGetFishpondInfo(false, msg);
                break;

            case MessageType.HOMELAND_UPFISHPOND:
                Control.homelandManager.HandleUpFishpond(false, 1, msg);
                break;

            case MessageType.HOMELAND_FISHCULTURE:
                Control.homelandManager.HandleFishCulture(false, 1, 1, 1, msg, false);
                break;

            case MessageType.HOMELAND_HARVESTFISH:
                Control.homelandManager.HandleHarvestFish(false, 1, 1, 1, 1, msg, false);
                break;

            case MessageType.HOMELAND_STARTFISHING:
                Control.homelandManager.HandleBeginFishing(false, 1, msg);
                break;

            case MessageType.HOMELAND_STOPFISHING:
                Control.homelandManager.HandleFinishFishing(false, msg);
                break;

            case MessageType.HOMELAND_GETBAITINFO:
                Control.homelandManager.HandleGetBaitInfo(false, msg);
                break;

            // Cross-server battle replies go through the static CSBattleManager. The affirm,
            // ready, start and result syncs take the message alone.
            case MessageType.BATTLE_INIT:
                CSBattleManager.InitActivitiesList(false, msg);
                break;

            case MessageType.BATTLE_REPORT:
                CSBattleManager.GetBattleReports(false, 0, msg);
                break;

            case MessageType.BATTLE_INVITATION_SCREEN:
                CSBattleManager.GetBattleInvitations(false, msg);
                break;

            case MessageType.BATTLE_COUNTDATA:
                CSBattleManager.GetBattleRanks(false, 1, msg);
                break;

            case MessageType.BATTLE_INVITATION_CREATE:
                CSBattleManager.CreateInvivationRoom(false, msg);
                break;

            case MessageType.BATTLE_INVITATION_JOIN:
                CSBattleManager.JoinInvitationRoom(false, -1, msg);
                break;

            case MessageType.BATTLE_INVITATION_QUIT:
                CSBattleManager.LeaveInvitationRoom(false, msg);
                break;

            case MessageType.BATTLE_TEAM_CREATE:
                CSBattleManager.CreateTeam(false, 0, msg);
                break;

            case MessageType.BATTLE_TEAM_INVITE:
                CSBattleManager.InviteTeam(false, -1, msg);
                break;

            case MessageType.BATTLE_TEAM_JOIN:
                CSBattleManager.JoinTeam(false, -1, msg);
                break;

            case MessageType.BATTLE_TEAM_QUIT:
                CSBattleManager.LeaveTeam(false, msg);
                break;

            case MessageType.BATTLE_TEAM_KICK:
                CSBattleManager.KickPlayer(false, -1, msg);
                break;

            case MessageType.BATTLE_TEAM_MATCH_BEGIN:
                CSBattleManager.StartMatch(false, msg);
                break;

            case MessageType.BATTLE_TEAM_MATCH_END:
                CSBattleManager.LeaveMatchingList(false, msg);
                break;

            case MessageType.BATTLE_TEAM_AFFIRM_SYN:
                CSBattleManager.HandleBattleConfirm(msg);
                break;

            case MessageType.BATTLE_TEAM_READY_SYN:
                CSBattleManager.HandleBattleReady(msg);
                break;

            case MessageType.BATTLE_TEAM_START_SYN:
                CSBattleManager.HandleBattleStart(msg);
                break;

            case MessageType.BATTLE_TEAM_RESULT_SYN:
                CSBattleManager.HandleBattleResult(msg);
                break;

            case MessageType.CSBATTLE_GETREWARD:
                CSBattleManager.GetActivityRewards(false, 0, msg);
                break;

            case MessageType.CSBATTLE_GETRULE:
                CSBattleManager.GetActivityRule(false, 0, msg);
                break;

            case MessageType.GET_MATCH_BET_DATA:
                CSBattleManager.GetMatchBetData(false, 0, msg);
                break;

            case MessageType.GET_MATCH_STATUS:
                CSBattleManager.GetMatchState(false, 0, msg);
                break;

            case MessageType.CSMATCHTREE:
                CSBattleManager.GetCSMatchTree(false, 0, msg);
                break;

            case MessageType.BET_MATCH_INFO:
                CSBattleManager.BetMatch(false, 0, 0, 0, 0, msg);
                break;

            case MessageType.GET_BET_REWARD_CSMATCH:
                CSBattleManager.GetBetAwards(false, 0, msg);
                break;
        }
    }

    /// <summary>
    /// Handles 16000 to 16999: wings, invite rewards, fest events, weapon forging, grab gifts and
    /// the mystery shop.
    /// </summary>
    private void ProcessMessage6(int type, Message msg)
    {
        switch (type)
        {
            case MessageType.WINGINITWINGINFO_SYN:
                PlayerManager.wingManager.HandleInitWingInfo(false, msg);
                break;

            case MessageType.WING_INLAYCRYSTAL_SYN:
                PlayerManager.wingManager.HandleInlayCrystal(false, 1, 1, msg);
                break;

            case MessageType.WING_UNWIELDCRYSTAL_SYN:
                PlayerManager.wingManager.HandleUnwieldCrystal(false, 1, msg);
                break;

            // Crystal composing is sent to packageManager, although the surrounding wing types go
            // to wingManager.
            case MessageType.WING_COMPOSECRYSTAL_SYN:
                Control.packageManager.ComposeCrystal(false, -1, -1, msg);
                break;

            case MessageType.WING_ATTRSYNC_SYN:
                PlayerManager.wingManager.HandleAttrSync(msg);
                break;

            case MessageType.WING_USECARD_SYN:
                PlayerManager.wingManager.HandleUseCard(msg);
                break;

            case MessageType.WING_CHANGEWING_SYN:
                PlayerManager.wingManager.HandleChangeCurrWing(false, 1, 1, msg);
                break;

            case MessageType.WING_OPENCRYSTALHOLE_SYN:
                PlayerManager.wingManager.HandleOpenCrystalHole(msg);
                break;

            case MessageType.WING_ENTITYSYN_SYN:
                PlayerManager.wingManager.HandleEntitySyn(msg);
                break;

            case MessageType.WING_COMPLETED_SYN:
                PlayerManager.wingManager.HandleCompleteFuben(msg);
                break;

            case MessageType.WING_DISCARD_SYN:
                PlayerManager.wingManager.HandleDiscardWing(false, 1, msg);
                break;

            case MessageType.WING_VIEWATTRS_SYN:
                PlayerManager.wingManager.HandleViewWingAttrs(false, 1, msg);
                break;

            // Invite rewards go to dailyLoginManager; InputInviteCode takes string.Empty as its
            // filler.
            case MessageType.INVITEINIT_SYN:
                Control.dailyLoginManager.InitInviteReward(false, msg);
                break;

            case MessageType.GETINVITEREWARD_SYN:
                Control.dailyLoginManager.GetInviteReward(false, -1, msg);
                break;

            case MessageType.INPUTINVITECODE_SYN:
                Control.dailyLoginManager.InputInviteCode(false, string.Empty, msg);
                break;

            case MessageType.FESTEVENTS_INIT:
                Control.festEventsManger.Init(false, msg);
                break;

            // Weapon forge replies go through the static WeaponForgeManager, which OnSelectServer
            // also asks to load its static data after a server login.
            case MessageType.WEAPONFORGE_INITWEAPONS:
                WeaponForgeManager.GetWeaponsData(false, msg);
                break;

            case MessageType.WEAPONFORGE_UNLOCKWEAPON:
                WeaponForgeManager.UnlockWeapon(false, -1, msg);
                break;

            case MessageType.WEAPONFORGE_INTENSIFIWEAPON:
                WeaponForgeManager.ForgeIntensifyWeapon(false, -1, msg);
                break;

            case MessageType.WEAPONFORGE_UPGRADEWEAPON:
                WeaponForgeManager.UpgradeWeaponStar(false, -1, -1, 0, msg);
                break;

            case MessageType.WEAPONFORGE_EQUIPWEAPON:
                WeaponForgeManager.EquipWeapon(false, -1, msg);
                break;

            case MessageType.WEAPONFORGE_PLAYERWEAPON:
                WeaponForgeManager.HandlePlayerWeaponSyn(msg);
                break;

            case MessageType.WEAPONFORGE_VIEWWEAPONS:
                WeaponForgeManager.ViewPlayerWeapons(false, -1, msg);
                break;

            // Grab gift and mystery shop replies. GrabBag receives false both as its flag and as
            // its last filler before msg.
            case MessageType.GRABGIFT_INIT:
                GrabBagManager.InitGrabBags(false, msg);
                break;

            case MessageType.GRABGIFT:
                GrabBagManager.GrabBag(false, -1, 0, false, msg);
                break;

            case MessageType.MYSTERYSHOP_INIT:
                Control.mysteryShopManager.Init(false, msg);
                break;

            case MessageType.MYSTERYSHOPREFRESH:
                Control.mysteryShopManager.Refresh(false, 0, msg);
                break;

            case MessageType.MYSTERYITEMBUY:
                Control.mysteryShopManager.BuyItem(false, 0, msg);
                break;
        }
    }

    private void ProcessMessage7(int type, Message msg)
    {
    }

    /// <summary>
    /// Handles 28000 to 28999. One type is matched here; any other type in the range is ignored.
    /// </summary>
    private void ProcessMessage28(int type, Message msg)
    {
        switch (type)
        {
            case MessageType.PLAYERSYNATTRSCOST_SYN:
                Control.playerManager.HandleSynAttrsCost(msg);
                break;
        }
    }

    /// <summary>
    /// On success, asks the message handler to select the last server recorded in the server list.
    /// On failure, opens an info dialog with a connection-failure text and no GUI event attached.
    /// </summary>
    public void OnConnected(bool ok)
    {
        if (ok)
        {
            Control.messageHandler.SelectServer(MessageHandler.serverList.LastServerID());
        }
        else
        {
            Control.guiManager.OpenGUI(new ShowInfoGUI(false, "连接服务器失败！"));
        }
    }

    /// <summary>
    /// Opens a disconnect info dialog. No timers, input or flags are changed here.
    /// </summary>
    public void OnDisconnected()
    {
        Control.guiManager.OpenGUI(new ShowInfoGUI(false, "断开连接！"));
    }

    /// <summary>
    /// Picks between the game-server-closed and login-server-closed texts by comparing type with
    /// NetManager.GAME_SERVER, so any other value is treated as the login server. Both dialogs
    /// carry a QuitGame event. The network request indicator flag is cleared afterwards in either
    /// case.
    /// </summary>
    public void OnSocketError(int type)
    {
        ShowInfoGUI showInfoGUI = null;

        if (type == NetManager.GAME_SERVER)
        {
            showInfoGUI = new ShowInfoGUI(false, "游戏服务器处于关闭状态！");
            showInfoGUI.SetGUIEvent(new QuitGame());
            Control.guiManager.OpenGUI(showInfoGUI);
        }
        else
        {
            showInfoGUI = new ShowInfoGUI(false, "登录服务器处于关闭状态！");
            showInfoGUI.SetGUIEvent(new QuitGame());
            Control.guiManager.OpenGUI(showInfoGUI);
        }

        NetworkReqGUI.isShow = false;
    }

    /// <summary>
    /// Returns true without side effects while the login or register-success screen is current, or
    /// while gameStatus is still logo or login. Otherwise it pauses event timers, raises
    /// NetworkReqGUI.isShow, disables input and the guide, and returns false. OnReconnect later
    /// restores the indicator and input.
    /// </summary>
    public bool OnNetworkError()
    {
        IGUI gui = Control.guiManager.GetCurrentGUI();

        if (gui != null)
        {
            if (gui.GetGUIData().id == GUIMainID.USERLOGIN_GUI || gui.GetGUIData().id == GUIMainID.REGISTERSUCCESS_GUI)
            {
                return true;
            }
        }

        if (Control.gameStatus == Control.STATUS_LOGO || Control.gameStatus == Control.STATUS_LOGIN)
        {
            return true;
        }

        Control.eventTimerManager.EnableTimer(false);
        NetworkReqGUI.isShow = true;
        Control.inputManager.SetEnable(false);
        Control.guideManager.Disable();

        return false;
    }

    /// <summary>
    /// Restores the network indicator flag and input whatever the outcome, undoing part of what
    /// OnNetworkError changed.
    /// </summary>
    public void OnReconnect(bool ok)
    {
        NetworkReqGUI.isShow = false;
        Control.inputManager.SetEnable(true);

        if (ok)
        {
            // On success, timers resume and the first message is resent from the saved ip and port
            // before HeardPacket is called on the message handler. Time scale is then switched
            // back on and the network request GUI closes before a short success tip.
            Control.eventTimerManager.EnableTimer(true);
            SendFirstMsg();
            Control.messageHandler.HeardPacket();
            Control.sceneManager.isTimeScale = true;
            Control.guiManager.CloseGUI(GUIMainID.NETWORKREQ_GUI);
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME_SHORT, "网络重连成功！"));
        }
        else
        {
            // A failed reconnect during the version check or update statuses shows nothing. At any
            // other status, the failure dialog carries a JumpToUserLogin event.
            if (Control.gameStatus != Control.STATUS_UPDATEVER && Control.gameStatus != Control.STATUS_CHECKVER)
            {
                ShowInfoGUI gui = new ShowInfoGUI(false, "网络重连失败！");
                IShowInfoGUIEvent guiEvent = new JumpToUserLogin();
                gui.SetGUIEvent(guiEvent);

                Control.guiManager.OpenGUI(gui);
            }
        }
    }

    /// <summary>
    /// Reads one status short. 0 switches gameStatus to STATUS_LOGIN and opens a confirm dialog
    /// carrying RegisterSuccessInfo. -1 to -5 each pick a timed tip text, and any other value
    /// leaves ret null and shows nothing. A null message is ignored entirely.
    /// </summary>
    public void OnRegister(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short state = msg.GetShort();

            switch (state)
            {
                case 0:
                    Control.gameStatus = Control.STATUS_LOGIN;
                    ShowInfoGUI gui = new ShowInfoGUI(true, "恭喜您！注册成功！");
                    IShowInfoGUIEvent guiEvent = new RegisterSuccessInfo();
                    gui.SetGUIEvent(guiEvent);

                    Control.guiManager.OpenGUI(gui);
                    break;
                case -1:
                    ret = "很遗憾，注册失败了！";
                    break;
                case -2:
                    ret = "服务器连接错误,请稍后再试！";
                    break;
                case -3:
                    ret = "账号已存在，请重新输入！";
                    break;
                case -4:
                    ret = "账号不合法，请重新输入！";
                    break;
                case -5:
                    ret = "密码不合法，请重新输入！";
                    break;
            }

            if (ret != null)
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret));
            }
        }
    }

    /// <summary>
    /// Clears isLoginReturn first for every state. 0 only turns off quick login mode, and -1 and -2
    /// return gameStatus to STATUS_LOGO. States without a case, such as -4, leave ret null and show
    /// no tip.
    /// </summary>
    public void OnLogin(int state)
    {
        Control.isLoginReturn = false;
        string ret = null;

        switch (state)
        {
            case 0:
                PlayerManager.isQuickLogin = false;
                break;
            case -1:
                ret = "登录失败！";
                Control.gameStatus = Control.STATUS_LOGO;
                break;
            case -2:
                ret = "服务器连接错误，请稍后再试！";
                Control.gameStatus = Control.STATUS_LOGO;
                break;
            case -3:
                // With the login screen open, only its password field is blanked and the status
                // stays as it was. Without that screen, the game also falls back to STATUS_LOGO.
                ret = "账号或密码错误，请重新输入！";

                if (Control.guiManager.FindGUI(GUIMainID.USERLOGIN_GUI) != null)
                {
                    UserLoginGUI loginGUI = (UserLoginGUI)Control.guiManager.FindGUI(GUIMainID.USERLOGIN_GUI);
                    loginGUI.SetPassWord("");
                }
                else
                {
                    Control.gameStatus = Control.STATUS_LOGO;
                }
                break;
            case -8:
                // An iLimitLoginTime of -1 selects the permanent-ban text. Any other value is
                // formatted by Utils.TimeFormateToSMHch into the remaining-time text. Every ban
                // case returns to STATUS_LOGO.
                if (MessageHandler.iLimitLoginTime == -1)
                {
                    ret = "您的账号已被永久封停！";
                }
                else
                {
                    ret = "您的账号已被封停，解封时间剩余：" + Utils.TimeFormateToSMHch(MessageHandler.iLimitLoginTime) + "！";
                }
                Control.gameStatus = Control.STATUS_LOGO;
                break;
        }

        if (ret != null)
        {
            // Login failure tips use TIME_LONG and text color index 9, unlike the TIME tips of the
            // other account handlers.
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME_LONG, ret, CommonText.textColors[9]));
        }
    }

    public void OnVerCheck(Message msg)
    {
    }

    /// <summary>
    /// Status 0 and 1 are successes that say where the reset password was sent, so they open a
    /// confirm dialog. Negative codes become timed tips, and unknown codes show nothing.
    /// </summary>
    public void OnFindPassword(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short type = msg.GetShort();

            switch (type)
            {
                case 0:
                    ret = "重置的密码已发至您的手机，请注意查收，并立即更换密码，祝您游戏愉快！";
                    break;
                case 1:
                    ret = "重置的密码已发至您的邮箱，请注意查收，并立即更换密码，祝您游戏愉快！";
                    break;
                case -1:
                    ret = "手机号码与账号不匹配！";
                    break;
                case -2:
                    ret = "邮箱与账号不匹配！";
                    break;
                case -3:
                    ret = "账号不存在！";
                    break;
                case -4:
                    ret = "服务器错误！";
                    break;
                case -5:
                    ret = "该账号未绑定邮箱！";
                    break;
                case -6:
                    ret = "今日的密码找回次数已用完，请您明天再试！";
                    break;
            }

            if (ret != null)
            {
                if (type == 0 || type == 1)
                {
                    Control.guiManager.OpenGUI(new ShowInfoGUI(true, ret));
                }
                else
                {
                    Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret));
                }
            }
        }
    }

    /// <summary>
    /// Stores the bound phone and email, then replaces the current GUI with the server choice
    /// screen. After that it either tips that no server is available, for a null or empty array, or
    /// initialises story info. The choice screen opens in both cases, so the tip appears over it.
    /// </summary>
    public void OnServerList(ServerInfo[] serverInfo, int lastServer, String bindingphone, String bindingemail)
    {
        PlayerManager.strBindingPhone = bindingphone;
        PlayerManager.strBindingEmail = bindingemail;
        Control.guiManager.CloseCurrentGUI();
        ServerFirstChoiceGUI gui = new ServerFirstChoiceGUI(true);
        Control.guiManager.OpenGUI(gui);

        if (serverInfo == null || serverInfo.Length == 0)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "...当前无可用服务器，请留意系统公告...", CommonText.textColors[9]));
        }
        else
        {
            Control.gameStoryManager.InitStoryInfo(true);
        }
    }

    /// <summary>
    /// On 0, takes the account pair from the modify-password screen if it is open, and otherwise
    /// keeps the empty pair. Only the name at index 0 goes into SaveAccountAndPwd, with mode 1.
    /// Negative codes become timed tips.
    /// </summary>
    public void OnModifyPassword(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short state = msg.GetShort();

            switch (state)
            {
                case 0:
                    string[] account = { "", "" };

                    if (Control.guiManager.FindGUI(GUIMainID.MODIFYPASSWORD_GUI) != null)
                    {
                        ModifyPasswordGUI modifyPasswordGUI = (ModifyPasswordGUI)Control.guiManager.FindGUI(GUIMainID.MODIFYPASSWORD_GUI);
                        account = modifyPasswordGUI.GetUserAndPwd();
                    }

                    ShowInfoGUI gui = new ShowInfoGUI(true, "恭喜您更改密码成功！");
                    IShowInfoGUIEvent guiEvent = new SaveAccountAndPwd(1, account[0], string.Empty);
                    gui.SetGUIEvent(guiEvent);

                    Control.guiManager.OpenGUI(gui);
                    break;
                case -1:
                    ret = "账号或密码错误！";
                    break;
                case -2:
                    ret = "修改密码，服务器错误！";
                    break;
                case -3:
                    ret = "密码格式不正确！";
                    break;
                case -4:
                    ret = "再次输入密码要和密码一致！";
                    break;
                case -5:
                    ret = "未绑定账号不能更改密码！";
                    break;
            }

            if (ret != null)
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret));
            }
        }
    }

    /// <summary>
    /// Status 0 and 1 both give a success tip and, if the binding screen is open, refresh it to the
    /// phone-bound or email-bound view respectively. Negative codes only tip.
    /// </summary>
    public void OnBindingAccount(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short state = msg.GetShort();

            switch (state)
            {
                case 0:
                    ret = "手机绑定成功！";

                    if (Control.guiManager.FindGUI(GUIMainID.BINDINGACCOUNT_GUI) != null)
                    {
                        BindingAccountGUI bindingGUI = (BindingAccountGUI)Control.guiManager.FindGUI(GUIMainID.BINDINGACCOUNT_GUI);
                        bindingGUI.UpdateToShow((int)BindingInfoType.PHONE_BIND);
                    }
                    break;
                case 1:
                    ret = "邮箱绑定成功！";

                    if (Control.guiManager.FindGUI(GUIMainID.BINDINGACCOUNT_GUI) != null)
                    {
                        BindingAccountGUI bindingGUI = (BindingAccountGUI)Control.guiManager.FindGUI(GUIMainID.BINDINGACCOUNT_GUI);
                        bindingGUI.UpdateToShow((int)BindingInfoType.EMAIL_BIND);
                    }
                    break;
                case -1:
                    ret = "账号绑定失败！";
                    break;
                case -2:
                    ret = "服务器错误！";
                    break;
                case -3:
                    ret = "手机号码不合法，绑定失败！";
                    break;
                case -4:
                    ret = "邮箱不合法，绑定失败！";
                    break;
                case -5:
                    ret = "该手机已绑定其他账号！";
                    break;
                case -6:
                    ret = "该邮箱已绑定其他账号！";
                    break;
                case -7:
                    ret = "该账号已绑定邮箱，不可再次绑定！";
                    break;
            }

            if (ret != null)
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret));
            }
        }
    }

    /// <summary>
    /// On 0, reads in this exact order: account, password, channel int, ip string, port short, then
    /// the server info block and the bound phone and email. Reads must follow the server's write
    /// order, so inserting one shifts every later field. The method then connects to the ip and
    /// port it read.
    /// </summary>
    public void OnQuickLogin(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short state = msg.GetShort();

            switch (state)
            {
                case 0:
                    PlayerManager.isQuickLogin = true;
                    PlayerManager.strQuickLoginAccount = msg.GetString();
                    PlayerManager.strQuickLoginPwd = msg.GetString();
                    int channel = msg.GetInt();
                    // This local ip hides the ip field, so the field is left unchanged here; it is
                    // set later by OnSendFirstMsg.
                    string ip = msg.GetString();
                    short port = msg.GetShort();
                    MessageHandler.serverList.GetServerInfoFromMsg(msg, channel);
                    PlayerManager.strBindingPhone = msg.GetString();
                    PlayerManager.strBindingEmail = msg.GetString();
                    Control.netManager.ConnectServer(ip, port);
                    break;
                case -1:
                    ret = "快速登录失败！";
                    break;
                case -2:
                    ret = "快速登录，服务器错误！";
                    break;
                case -3:
                    ret = "...服务器处于关闭状态...";
                    break;
            }

            if (ret != null)
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret));
            }
        }
    }

    /// <summary>
    /// On 0, reads the new account and password and shows a dialog that saves both with mode 2. It
    /// then clears the register screen if open and leaves quick login mode; negative codes only
    /// tip.
    /// </summary>
    public void OnModifyQuickAccount(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short state = msg.GetShort();

            switch (state)
            {
                case 0:
                    string account = msg.GetString();
                    string pwd = msg.GetString();

                    ShowInfoGUI gui = new ShowInfoGUI(true, "恭喜更改账号密码成功！");
                    IShowInfoGUIEvent guiEvent = new SaveAccountAndPwd(2, account, pwd);
                    gui.SetGUIEvent(guiEvent);
                    Control.guiManager.OpenGUI(gui);

                    if (Control.guiManager.FindGUI(GUIMainID.USERREGISTER_GUI) != null)
                    {
                        UserRegisterGUI registerGUI = (UserRegisterGUI)Control.guiManager.FindGUI(GUIMainID.USERREGISTER_GUI);
                        registerGUI.ClearEditContent();
                    }

                    PlayerManager.isQuickLogin = false;
                    break;
                case -1:
                    ret = "修改账号密码失败！";
                    break;
                case -2:
                    ret = "修改账号密码,服务器错误！";
                    break;
                case -3:
                    ret = "账号已存在,请重新输入！";
                    break;
                case -4:
                    ret = "账号格式不对,请重新输入！";
                    break;
                case -5:
                    ret = "密码格式不对,请重新输入！";
                    break;
                case -6:
                    ret = "非快速登录账号不可修改！";
                    break;
            }

            if (ret != null)
            {
                Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret));
            }
        }
    }

    public void OnSelectServer(Message msg)
    {
        if (msg != null)
        {
            string ret = null;
            short type = msg.GetShort();
            // The server start screen is closed before the status is examined, so it disappears on
            // every outcome, including unknown codes.
            Control.guiManager.CloseGUI(GUIMainID.SERVERSTART_GUI);

            switch (type)
            {
                // Success path. The message carries a scene name, three position floats, three
                // direction floats and one more float, read in that order; the last one is read
                // and discarded.
                case 0:
                    MessageHandler.serverList.SaveCurLoginServer();
                    Control.eventTimerManager.EnableTimer(true);
                    string sceneName = msg.GetString();
                    Control.sceneManager.selectRoleSceneName = sceneName;
                    float x = msg.GetFloat();
                    float y = msg.GetFloat();
                    float z = msg.GetFloat();
                    PlayerManager.vectPos = new Vector3(x, y, z);
                    float xDir = msg.GetFloat();
                    float yDir = msg.GetFloat();
                    float zDir = msg.GetFloat();
                    PlayerManager.vectDir = new Vector3(xDir, yDir, zDir);
                    msg.GetFloat();
                    // After the data is stored, the camera is fetched, all GUIs close and role
                    // creation starts with 1. Quick login credentials are saved only when the
                    // session came from quick login, and the channel server request and statistics
                    // account follow.
                    Control.sceneManager.GetCamera();
                    Control.guiManager.CloseAllGUI();
                    Control.sceneManager.HandleCreateRole(1);
                    WeaponForgeManager.LoadStaticData();

                    if (PlayerManager.isQuickLogin)
                    {
                        Config.SaveQuickLoginAccountInfo(PlayerManager.strQuickLoginAccount, PlayerManager.strQuickLoginPwd);
                    }

                    Control.messageHandler.GetChannelServer();
                    Statistics.SetAccount(NetManager.userid.ToString(), MessageHandler.serverList.GetCurLoginSever().name, PlayerManager.strLoginAccount);
                    break;
                case -1:
                    ret = "登录服务器失败！";
                    break;
                case -2:
                    ret = "登录服务器，服务器错误！";
                    break;
                case -3:
                    ret = "服务器爆满，暂时无法进入！";
                    break;
                case -4:
                    ret = "服务器维护中，请稍后再试！";
                    break;
                // A timeout opens a dialog that jumps back to user login, rather than showing a
                // tip.
                case -5:
                    ShowInfoGUI gui = new ShowInfoGUI(false, "连接超时！");
                    IShowInfoGUIEvent guiEvent = new JumpToUserLogin();
                    gui.SetGUIEvent(guiEvent);
                    Control.guiManager.OpenGUI(gui);
                    break;
            }

            if (ret != null)
            {
                // Remaining failure codes become a timed tip in Color.red.
                Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, ret, Color.red));
            }
        }
    }

    /// <summary>
    /// Stores id even when it is null. Only a non-null id is forwarded to
    /// DeviceInterface.SetServer, with string.Empty as the second argument.
    /// </summary>
    public void OnChannelServer(String id)
    {
        serverID = id;

        if (id != null)
        {
            DeviceInterface.SetServer(id, string.Empty);
        }
    }

    /// <summary>
    /// Sets loadType on the Control instance to the player load type before raising
    /// STATUS_START_LOAD. OnCreateActor below does the same with the actor load type.
    /// </summary>
    public void OnBorn()
    {
        control.loadType = Control.LOADTYPE_PLAYER;
        Control.gameStatus = Control.STATUS_START_LOAD;
    }

    public void OnCreateActor(SyncState syncState)
    {
        control.loadType = Control.LOADTYPE_ACTOR;
        Control.gameStatus = Control.STATUS_START_LOAD;
    }

    /// <summary>
    /// 0 does nothing, and 2 closes all GUIs and frees account data without a dialog. 1 and 3 stop
    /// event timers, and they, like -1 and -2, show a dialog carrying a QuitAccount event.
    /// </summary>
    public void OnLoginOut(int result)
    {
        string ret = null;

        switch (result)
        {
            case 0:
                break;
            case 1:
                ret = "您的账号已在别处登录！";
                Control.eventTimerManager.EnableTimer(false);
                break;
            case 2:
                Control.guiManager.CloseAllGUI();
                Control.actorManager.QuitAccountFreeData();
                break;
            case 3:
                ret = "您已被踢下线！";
                Control.eventTimerManager.EnableTimer(false);
                break;
            case -1:
                ret = "退出游戏失败！";
                break;
            case -2:
                ret = "退出游戏，服务器错误！";
                break;
        }

        if (ret != null)
        {
            ShowInfoGUI gui = new ShowInfoGUI(false, ret);
            IShowInfoGUIEvent guiEvent = new QuitAccount();
            gui.SetGUIEvent(guiEvent);
            Control.guiManager.OpenGUI(gui);
        }
    }

    /// <summary>
    /// Handles activation results -4 to -7 and returns true exactly for that range. -4 opens the
    /// reward activity screen, -5 to -7 show tips in color 9, and -7 also resets gameStatus to
    /// STATUS_LOGO. Example: state -3 opens nothing and returns false.
    /// </summary>
    public bool OnLoginActive(int state)
    {
        if (state == -4)
        {
            Control.guiManager.OpenGUI(new RewardActivityGUI(true));
        }
        else if (state == -5)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "激活码错误", CommonText.textColors[9]));
        }
        else if (state == -6)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "激活码已被使用", CommonText.textColors[9]));
        }
        else if (state == -7)
        {
            Control.guiManager.OpenGUI(new TipsInfoGUI(EnumTipsType.M, EnumTipsCloseType.TIME, "激活码已激活", CommonText.textColors[9]));
            Control.gameStatus = Control.STATUS_LOGO;
        }

        return state <= -4 && state >= -7;
    }

    /// <summary>
    /// Works in two phases. With isreq true it sends an order request and remembers count; with
    /// false it reads the server's reply from msg. isReviceMsg is cleared in both phases.
    /// </summary>
    public void PayOrder(bool isreq, int channel, int count, float amount, Message msg)
    {
        isReviceMsg = false;

        if (isreq)
        {
            // Non-QQ channels send request 4106, while QQ sends 4110 with the same leading fields
            // plus pf, pfKey and payToken. The platform travels as its enum number in string form,
            // and the channel is narrowed to a short.
            if (Config.CHANNEL_PAY != Config.CHANNEL_QQ)
            {
                Message req = new Message(4106);
                req.PutShort(1);
                req.PutString(Config.cpID);
                req.PutFloat(amount);
                req.PutString(((int)Application.platform).ToString());
                req.PutShort((short)channel);
                req.Send();
                req = null;

                MessageHandler.EnableSendingStatus(MessageType.PAYORDER_SYN);
            }
            else
            {
                Message req = new Message(4110);
                req.PutShort(1);
                req.PutString(Config.cpID);
                req.PutFloat(amount);
                req.PutString(((int)Application.platform).ToString());
                req.PutShort((short)channel);
                req.PutString(pf);
                req.PutString(pfKey);
                req.PutString(payToken);
                req.Send();
                req = null;

                // Both request paths mark PAYORDER_SYN as sending, which is the reply type that
                // ProcessMessage4 routes back into this method.
                MessageHandler.EnableSendingStatus(MessageType.PAYORDER_SYN);
            }

            // Example: PayOrder(true, 2, 60, 6f, null) sends amount 6 and channel 2, and keeps 60
            // in yuanbao for the reply.
            yuanbao = count;
        }
        else
        {
            // In the reply, state 0 carries five fields read in order. -3 reports a card number or
            // password error, and any other state is a generic failure.
            int state = msg.GetShort();

            if (state == 0)
            {
                string pCode = msg.GetString();
                float PSprice = msg.GetFloat();
                string payId = msg.GetString();
                string arg = msg.GetString();
                string arg2 = msg.GetString();

                // CHANNEL_ANZHUOYI hands pCode and arg to payManager. App Store and the Kunlun
                // channels call AppStorePay with arg first and pCode second.
                if (Config.CHANNEL_PAY == Config.CHANNEL_ANZHUOYI)
                {
                    Control.payManager.HandlerPay(pCode, arg);
                }
                else if (Config.CHANNEL_PAY == Config.CHANNEL_APPSTORE || Config.CHANNEL_PAY == Config.CHANNEL_KUNLUN
                        || Config.CHANNEL_PAY == Config.CHANNEL_KUNLUN_FT || Config.CHANNEL_PAY == Config.CHANNEL_KUNLUN_KOREA)
                {
                    DeviceInterface.AppStorePay(arg, pCode);
                }
                else
                {
                    // Other channels build buyParams. The 91 channels append the remembered
                    // yuanbao, so pCode A with 60 gives A:60. QQ joins pCode, payId, arg and arg2.
                    // The rest send pCode alone when arg is "0", and pCode:payId:arg otherwise.
                    string buyParams = null;

                    if (Config.CHANNEL_PAY == Config.CHANNEL_91 || Config.CHANNEL_PAY == Config.CHANNEL_IOS_91)
                    {
                        buyParams = pCode + ":" + yuanbao;
                    }
                    else if (Config.CHANNEL_PAY == Config.CHANNEL_QQ)
                    {
                        buyParams = pCode + ":" + payId + ":" + arg + ":" + arg2;
                    }
                    else
                    {
                        buyParams = arg.Equals("0") ? pCode : pCode + ":" + payId + ":" + arg;
                    }

                    // The user id is passed twice, followed by the player level, the built
                    // parameters and the price, all as text.
                    DeviceInterface.ShowPayActivity(NetManager.userid.ToString(), NetManager.userid.ToString(),
                                                    PlayerManager.player.iLevel.ToString(), buyParams, PSprice.ToString());
                }
            }
            else if (state == -3)
            {
                Control.guiManager.OpenGUI(new ShowPayInfoGUI("充值卡卡号或者密码错误！"));
            }
            else
            {
                // The failure dialog depends on the channel: ShowPayInfoGUI for ANZHUOYI and
                // ShowInfoGUI for the rest.
                if (Config.CHANNEL_PAY == Config.CHANNEL_ANZHUOYI)
                {
                    Control.guiManager.OpenGUI(new ShowPayInfoGUI("支付失败！请重试一次！"));
                }
                else
                {
                    Control.guiManager.OpenGUI(new ShowInfoGUI(false, "充值失败！请重试一次！"));
                }
            }
        }
    }

    /// <summary>
    /// Reached through PLAYERNOTIFYPAY_SYN in ProcessMessage1. On 0 it reads payType, the amount
    /// into index, and isReturn, with payType read so that the later fields line up.
    /// </summary>
    public void OnPay(Message msg)
    {
        int state = msg.GetShort();

        if (state == 0)
        {
            int payType = msg.GetShort();
            int index = msg.GetInt();
            short isReturn = msg.GetShort();

            // An isReturn of 1 marks the recharge as received, adds the amount through
            // AddOrReducePlayerValue and continues to the success dialog. Any other value adds the
            // amount straight to iIngot and returns, with no dialog, notify or statistics.
            if (isReturn == 1)
            {
                isReviceMsg = true;
                Control.playerManager.AddOrReducePlayerValue(PlayerManager.EnumPlayerValue.JinYuanBao, index, 1);
            }
            else
            {
                PlayerManager.player.iIngot += index;
                return;
            }

            if (Config.CHANNEL_PAY == Config.CHANNEL_ANZHUOYI)
            {
                Control.guiManager.CloseGUI(GUIMainID.FIVEBAI_CARD_PAY_GUI);
            }

            // The success dialog shows the amount. rechargeAwardsManager.Notify is then called
            // with true and null, and Statistics records the amount as a recharge.
            Control.guiManager.OpenGUI(new ShowInfoGUI(false, "充值成功！获得金元宝 X " + index));
            Control.rechargeAwardsManager.Notify(true, null);
            Statistics.UseCoins("充值", 1, "金元宝", index);
        }
        else
        {
            Control.guiManager.OpenGUI(new ShowInfoGUI(false, "充值失败！请重试一次！"));
        }
    }

    /// <summary>
    /// Sends request 4109 with the receipt and then the order id, and marks PLAYERNOTIFYPAY_SYN as
    /// sending. The reply arrives through ProcessMessage1 at OnPay.
    /// </summary>
    public void CheckReceipt(string receipt, string orderid)
    {
        Message req = new Message(4109);
        req.PutString(receipt);
        req.PutString(orderid);
        req.Send();
        req = null;

        MessageHandler.EnableSendingStatus(MessageType.PLAYERNOTIFYPAY_SYN);
    }

    /// <summary>
    /// Saves ip and port for SendFirstMsg on every call. Only on CHANNEL_QQ does it send a message
    /// built with no type id, whose body is a forwarding header naming the host as ip:port and
    /// ending with a blank line. With host h and port 8001, the host line reads Host:h:8001.
    /// </summary>
    public void OnSendFirstMsg(string ip, int port)
    {
        this.ip = ip;
        this.port = port;

        if (Config.CHANNEL_PAY == Config.CHANNEL_QQ)
        {
            Message msg = new Message();
            string host = ip + ":" + port.ToString();
            string header = "tgw_l7_forward\r\nHost:" + host + "\r\n\r\n";
            msg.PutString(header);
            msg.Send();
            msg = null;
            host = null;
            header = null;
        }
    }

    /// <summary>
    /// Replays OnSendFirstMsg with the saved values. OnReconnect calls it after a successful
    /// reconnect, so on CHANNEL_QQ the header is sent again after reconnecting.
    /// </summary>
    private void SendFirstMsg()
    {
        OnSendFirstMsg(ip, port);
    }
}
